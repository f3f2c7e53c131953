/*
 * Edits a branding data set loaded from the Data folder under MyApp.StorageFolder, in four tabs:
 * lens categories with their models, marketing types with their items, social networks, and
 * customizations made of a partner logo and colour rows. Form_Load binds the combo boxes and grids
 * to lists exposed by a BrandingDataSource. Each grid that shares a list with a combo box shows
 * the child list of the combo's current item. Edits go through modal dialogs that write back into
 * the bound objects and set the changed flag. Save clears the flag, and closing with unsaved edits
 * asks the user to confirm; Import rebinds the lists and Export writes them to a chosen file.
 */
using CoreLib.Controls;
using CoreLib.Dialogs;
using CoreLib.Drawing;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace RalroNo
{
	public class BrandingForm : Form
	{
		/// <summary>
		/// Mask size, in pixels, handed to ImageForm when a partner logo is chosen; here 300 wide
		/// by 65 high.
		/// </summary>
		private const int PARTNER_MASK_WIDTH = 300;
		private const int PARTNER_MASK_HEIGHT = 65;
		
		/// <summary>
		/// Set by renames, model and item edits, drag reordering, logo changes, colour edits and
		/// colour restores. It is cleared only by a successful Save and is read in
		/// Form_FormClosing.
		/// </summary>
		private bool changed = false;
		private BrandingDataSource ds;
		/// <summary>
		/// Area around the mouse-down point, the size of the system drag threshold. It is
		/// Rectangle.Empty when the press missed every row, and that blocks a drag from starting.
		/// </summary>
		private Rectangle dragBoxFromMouseDown;
		/// <summary>
		/// Row hit on mouse down, or -1 when the press was outside the rows. DragDrop reads it as
		/// the source index of the moved model.
		/// </summary>
		private int rowIndexFromMouseDown;
		/// <summary>
		/// Row under the pointer at drop time, used as the insert index.
		/// </summary>
		private int rowIndexOfItemUnderMouseToDrop;

		#region Public members

		public BrandingForm()
		{
			// The controls must exist before EnableTabletModeKeyBoard is called on the form.
			this.InitializeComponent();
			this.EnableTabletModeKeyBoard();
		}

		#endregion
		#region Private members

		private void Form_Load(object sender, EventArgs e)
		{
			// A new data source is built on every load, from Data\branding.xml under the storage
			// folder.
			this.ds = new BrandingDataSource(Path.Combine(MyApp.StorageFolder, "Data", "branding.xml"));

			this.lensTypeComboBox.DisplayMember = "Name";
			this.lensTypeComboBox.ValueMember = "Types";
			// The DataSource is set last, after DisplayMember and ValueMember, so the items are
			// shown by Name from the start.
			this.lensTypeComboBox.DataSource = this.ds.CategoriesList;

			this.lensBrandsDataGridView.AutoGenerateColumns = false;
			this.lensBrandsDataGridView.DataSource = this.ds.CategoriesList;
			// The grid is bound to the same list as lensTypeComboBox, with DataMember "Models", in
			// the form's shared BindingContext. It therefore lists the Models of whichever
			// category the combo has selected. The marketing grid below pairs with
			// mktTypesComboBox in the same way.
			this.lensBrandsDataGridView.DataMember = "Models";

			this.mktTypesComboBox.DisplayMember = "Name";
			this.mktTypesComboBox.ValueMember = "Types";
			this.mktTypesComboBox.DataSource = this.ds.MarketingTypesList;

			this.mktItemsDataGridView.AutoGenerateColumns = false;
			this.mktItemsDataGridView.DataSource = this.ds.MarketingTypesList;
			this.mktItemsDataGridView.DataMember = "Items";
			// A separate BindingContext gives this grid its own position in SocialNetworksList, so
			// no other control on the form moves it.
			this.socialNetworksDataGridView.BindingContext = new BindingContext();

			this.socialNetworksDataGridView.AutoGenerateColumns = false;
			this.socialNetworksDataGridView.DataSource = this.ds.SocialNetworksList;

			// The logo image is built from the stored bytes only when they exist; otherwise the
			// picture box stays empty.
			if (this.ds.Customizations != null && this.ds.Customizations.Logo != null)
				this.partnerLogoPictureBox.Image = this.ds.Customizations.Logo.ConvertByteArrayToImage();

			// Like the social networks grid, this grid gets its own BindingContext and so keeps
			// its own current row.
			this.customizationsDataGridView.BindingContext = new BindingContext();
			this.customizationsDataGridView.AutoGenerateColumns = false;
			// A file without a customizations section gets an empty one, as Pair makes it.
			if (this.ds.Customizations == null)
				this.ds.Customizations = new Customizations { List = new BindingList<Customization>() };
			this.customizationsDataGridView.DataSource = this.ds.Customizations.List;

			// Both file dialogs start at mybrand.xml in the user's Personal folder and show only
			// .xml files.
			this.importFileDialog.FileName = "mybrand.xml";
			this.importFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			this.importFileDialog.Filter = "XML Files|*.xml";
			this.importFileDialog.FilterIndex = 1;

			this.exportFileDialog.FileName = "mybrand.xml";
			this.exportFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			this.exportFileDialog.Filter = "XML Files|*.xml";
			this.exportFileDialog.FilterIndex = 1;
		}

		/// <summary>
		/// The Close button (DialogResult Cancel, and also the form's CancelButton), Escape and the
		/// title bar all pass through here. The user is asked only when there are unsaved edits;
		/// answering No cancels the close.
		/// </summary>
		private void Form_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.changed)
			{
				if (MessageDlg.Show(Properties.Resources.MsgQuestionQuit, Properties.Resources.MsgQuestion, MessageBoxButtons.YesNo) == DialogResult.Yes)
					e.Cancel = false;
				else
					e.Cancel = true;
			}
		}

		/// <summary>
		/// Renames the selected category. A null, empty or whitespace-only answer from InputDlg
		/// leaves the name unchanged.
		/// </summary>
		private void EditLensTypeButton_Click(object sender, EventArgs e)
		{
			Categories category = this.lensTypeComboBox.SelectedItem as Categories;
			if (category != null)
			{
				var name = InputDlg.Show(category.Name, Properties.Resources.TitleChangeName, this.Text);
				if (!string.IsNullOrWhiteSpace(name))
					category.Name = name;
			}
		}

		/// <summary>
		/// F2 in the category combo runs the same rename as the edit button.
		/// </summary>
		private void LensTypeComboBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F2)
			{
				Categories category = this.lensTypeComboBox.SelectedItem as Categories;
				if (category != null)
				{
					var name = InputDlg.Show(category.Name, Properties.Resources.TitleChangeName, this.Text);
					if (!string.IsNullOrWhiteSpace(name))
						category.Name = name;
				}
			}
		}

		/// <summary>
		/// CurrentRow is null when the grid has no rows; the exception from reading DataBoundItem
		/// then lands in the catch, which disables the button. The button is enabled only for a
		/// model whose ReadOnly is false.
		/// </summary>
		private void LensBrandsDataGridView_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				DesignModel m = this.lensBrandsDataGridView.CurrentRow.DataBoundItem as DesignModel;
				if (m != null)
					this.editLensBrandButton.Enabled = !m.ReadOnly;
				else
					this.editLensBrandButton.Enabled = false;
			}
			catch
			{
				this.editLensBrandButton.Enabled = false;
			}
		}

		private void EditLensBrandButton_Click(object sender, EventArgs e)
		{
			LensBrandsEditRow();
		}

		private void MKTItemsDataGridView_SelectionChanged(object sender, EventArgs e)
		{
			// Enabled only when a marketing type is selected and the grid has a current row.
			this.editMKTItemButton.Enabled = this.mktTypesComboBox.SelectedIndex > -1 && this.mktItemsDataGridView.CurrentRow != null && this.mktItemsDataGridView.CurrentRow.Index > -1;
		}

		private void EditMKTItemButton_Click(object sender, EventArgs e)
		{
			MKTItemEditRow();
		}

		/// <summary>
		/// ImageForm gets the 300 by 65 mask and, if one exists, the current logo as its starting
		/// image. On OK the chosen bitmap is stored as PNG bytes, and a clone is put on screen
		/// because the using block disposes the original. Customizations is created first when it
		/// is null. Any exception in these steps is swallowed, and changed then stays as it was.
		/// </summary>
		private void PartnerButton_Click(object sender, EventArgs e)
		{
			using (ImageForm f = new ImageForm())
			{
				f.MaskSize = new Size(PARTNER_MASK_WIDTH, PARTNER_MASK_HEIGHT);
				if (this.ds.Customizations != null && this.ds.Customizations.Logo != null)
					f.InitialImage = this.ds.Customizations.Logo.ConvertByteArrayToImage();

				if (f.ShowDialog() == DialogResult.OK)
				{
					using (Bitmap bitmap = f.SelectedImage)
					{
						try
						{
							if (this.ds.Customizations == null)
								this.ds.Customizations = new Customizations();

							this.ds.Customizations.Logo = bitmap.ConvertImageToByteArray(ImageFormat.Png);
							this.partnerLogoPictureBox.Image = bitmap.Clone() as Bitmap;
							this.changed = true;
						}
						catch { }
					}
				}
			}
		}

		/// <summary>
		/// Marks the form changed even when no logo was stored, then clears both the stored bytes
		/// and the picture box.
		/// </summary>
		private void PartnerRemoveButton_Click(object sender, EventArgs e)
		{
			this.changed = true;
			if (this.ds.Customizations != null)
				this.ds.Customizations.Logo = null;
			this.partnerLogoPictureBox.ClearPicture();
		}

		private void SocialNetworksDataGridView_SelectionChanged(object sender, EventArgs e)
		{
			// The null-conditional yields false when there is no current row, so the button is
			// disabled.
			this.socialNetworksEditButton.Enabled = this.socialNetworksDataGridView.CurrentRow?.DataBoundItem is SocialNetwork;
		}

		private void CustomizationsDataGridView_SelectionChanged(object sender, EventArgs e)
		{
			this.customizationsEditButton.Enabled = this.customizationsDataGridView.CurrentRow?.DataBoundItem is Customization;
		}

		private void SocialNetworksEditButton_Click(object sender, EventArgs e)
		{
			SocialNetworksEditRow();
		}

		private void CustomizationsEditButton_Click(object sender, EventArgs e)
		{
			CustomizationsEditRow();
		}

		private void CustomizationsRestoreButton_Click(object sender, EventArgs e)
		{
			CustomizationsRestore();
		}

		/// <summary>
		/// If the chosen file fails to import, a failure message is shown and the bindings stay as
		/// they were. On success the category, marketing and social network controls are assigned
		/// the lists ds exposes after the import, with the Models and Items DataMembers set again.
		/// </summary>
		private void ImportButton_Click(object sender, EventArgs e)
		{
			if (this.importFileDialog.ShowDialog() == DialogResult.OK)
			{
				if (this.ds.Import(this.importFileDialog.FileName))
				{
					this.lensTypeComboBox.DataSource = this.ds.CategoriesList;
					this.lensBrandsDataGridView.DataSource = this.ds.CategoriesList;
					this.lensBrandsDataGridView.DataMember = "Models";
					this.mktTypesComboBox.DataSource = this.ds.MarketingTypesList;
					this.mktItemsDataGridView.DataSource = this.ds.MarketingTypesList;
					this.mktItemsDataGridView.DataMember = "Items";
					this.socialNetworksDataGridView.DataSource = this.ds.SocialNetworksList;
					MessageDlg.Show(Properties.Resources.MsgSuccessImport, Properties.Resources.MsgInformation, MessageBoxButtons.OK);
				}
				else
				{
					MessageDlg.Show(Properties.Resources.MsgFailedImport, Properties.Resources.MsgInformation, MessageBoxButtons.OK);
				}
			}
		}

		/// <summary>
		/// A failed export shows no message.
		/// </summary>
		private void ExportButton_Click(object sender, EventArgs e)
		{
			if (this.exportFileDialog.ShowDialog() == DialogResult.OK)
			{
				if (this.ds.Export(this.exportFileDialog.FileName))
					MessageDlg.Show(Properties.Resources.MsgSuccessExport, Properties.Resources.MsgInformation, MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// The changed flag is cleared only when Save reports success, so a failed save still
		/// triggers the prompt on close.
		/// </summary>
		private void SaveButton_Click(object sender, EventArgs e)
		{
			if (this.ds.Save())
			{
				this.changed = false;
				MessageDlg.Show(Properties.Resources.MsgSuccessSaved, Properties.Resources.MsgInformation, MessageBoxButtons.OK);
			}
		}

		private void LensBrandsDataGridView_MouseDown(object sender, MouseEventArgs e)
		{
			// HitTest returns -1 for RowIndex when the point is on no data row, for example on a
			// header or empty space.
			this.rowIndexFromMouseDown = this.lensBrandsDataGridView.HitTest(e.X, e.Y).RowIndex;
			if (this.rowIndexFromMouseDown != -1)
			{
				Size dragSize = SystemInformation.DragSize;
				// The box is centred on the press. For a 4 by 4 drag size and a press at (100,
				// 50), it spans from (98, 48) to (102, 52).
				this.dragBoxFromMouseDown = new Rectangle(
				new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
			}
			else
				this.dragBoxFromMouseDown = Rectangle.Empty;
		}

		private void LensBrandsDataGridView_MouseMove(object sender, MouseEventArgs e)
		{
			// A drag starts only while the left button is held and only once the pointer leaves
			// the box. A click or a small jitter therefore never starts a drag.
			if ((e.Button == MouseButtons.Left) && (this.dragBoxFromMouseDown != Rectangle.Empty) && (!this.dragBoxFromMouseDown.Contains(e.X, e.Y)))
			{
				// Guards against a stale index when the row count dropped after the press.
				if (this.rowIndexFromMouseDown < this.lensBrandsDataGridView.Rows.Count)
				{
					this.lensBrandsDataGridView.DoDragDrop(this.lensBrandsDataGridView.Rows[this.rowIndexFromMouseDown], DragDropEffects.Move);
				}
			}
		}

		private void LensBrandsDataGridView_DragDrop(object sender, DragEventArgs e)
		{
			// DragEventArgs gives screen coordinates; they are converted to grid client
			// coordinates before the hit test.
			Point p = this.lensBrandsDataGridView.PointToClient(new Point(e.X, e.Y));
			this.rowIndexOfItemUnderMouseToDrop = this.lensBrandsDataGridView.HitTest(p.X, p.Y).RowIndex;

			// A drop outside the data rows gives -1 and is ignored.
			if (e.Effect == DragDropEffects.Move && this.rowIndexOfItemUnderMouseToDrop >= 0)
			{
				Categories category = this.lensTypeComboBox.SelectedItem as Categories;
				if (category != null)
				{
					// The selected category's Models list is the one the grid shows. Because the
					// item is removed before it is inserted, the target index refers to the
					// shortened list. For example, in five rows, dragging row 1 onto row 3 removes
					// it, leaving four rows, then inserts it at index 3, so it ends up fourth.
					DesignModel item = category.Models[this.rowIndexFromMouseDown];
					category.Models.RemoveAt(this.rowIndexFromMouseDown);
					category.Models.Insert(this.rowIndexOfItemUnderMouseToDrop, item);

					this.lensBrandsDataGridView.Rows[this.rowIndexOfItemUnderMouseToDrop].Selected = true;
					this.changed = true;
				}
			}
		}

		private void LensBrandsDataGridView_DragOver(object sender, DragEventArgs e)
		{
			// Every drag over the grid is accepted as a move; DragDrop decides whether a row is
			// actually there.
			e.Effect = DragDropEffects.Move;
		}

		private void LensBrandsDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			LensBrandsEditRow();
		}

		private void MKTItemsDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			MKTItemEditRow();
		}

		private void SocialNetworksDataGridView_DoubleClick(object sender, EventArgs e)
		{
			SocialNetworksEditRow();
		}

		private void CustomizationsDataGridView_DoubleClick(object sender, EventArgs e)
		{
			CustomizationsEditRow();
		}

		/// <summary>
		/// Custom painting applies to data rows (RowIndex -1 is the header) in every column after
		/// index 0. The cell value is taken as an XmlColor. The cell is inset by 4 pixels on each
		/// side, so a 100 by 30 cell paints a 92 by 22 swatch, and the swatch gets a 2-pixel black
		/// border and an ARGB fill. Handled stops the default text painting.
		/// </summary>
		private void CustomizationsDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.ColumnIndex > 0 && e.RowIndex >= 0)
			{
				XmlColor color = e.Value as XmlColor;

				Rectangle bounds = e.CellBounds;

				bounds.Inflate(-4, -4);

				e.PaintBackground(bounds, true);

				e.Graphics.DrawRectangle(new Pen(Color.Black, 2), bounds);

				e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(color.A, color.R, color.G, color.B)), bounds);

				e.Handled = true;
			}
		}
		#endregion
		#region Utils

		/// <summary>
		/// Only Name is copied back from the dialog's Model, and only on OK.
		/// </summary>
		private void LensBrandsEditRow()
		{
			DesignModel model = this.lensBrandsDataGridView.CurrentRow.DataBoundItem as DesignModel;
			if (model != null)
			{
				using (EditModelForm f = new EditModelForm(model))
				{
					if (f.ShowDialog(this) == DialogResult.OK)
					{
						model.Name = f.Model.Name;
						this.changed = true;
					}
				}
			}
		}

		/// <summary>
		/// Only Name is copied back from the dialog's Item, and only on OK.
		/// </summary>
		private void MKTItemEditRow()
		{
			MKTItem item = this.mktItemsDataGridView.CurrentRow.DataBoundItem as MKTItem;
			if (item != null)
			{
				using (EditMKTForm f = new EditMKTForm(item))
				{
					if (f.ShowDialog(this) == DialogResult.OK)
					{
						item.Name = f.Item.Name;
						this.changed = true;
					}
				}
			}
		}

		/// <summary>
		/// On OK the form is marked changed.
		/// </summary>
		private void SocialNetworksEditRow()
		{
			SocialNetwork item = this.socialNetworksDataGridView.CurrentRow.DataBoundItem as SocialNetwork;
			if (item != null)
			{
				using (EditSocialNetworkForm f = new EditSocialNetworkForm(item))
				{
					if (f.ShowDialog(this) == DialogResult.OK)
					{
						item = f.SocialNetwork;
						this.changed = true;
					}
				}
			}
		}

		/// <summary>
		/// The stored XmlColor channels become Color values for the dialog. On OK, new XmlColor
		/// instances replace both colours instead of the old ones being changed in place.
		/// </summary>
		private void CustomizationsEditRow()
		{
			Customization item = this.customizationsDataGridView.CurrentRow?.DataBoundItem as Customization;
			if (item != null)
			{
				using (EditColorsForm f = new EditColorsForm())
				{
					f.ForegroundColor = Color.FromArgb(item.Foreground.A, item.Foreground.R, item.Foreground.G, item.Foreground.B);
					f.BackgroundColor = Color.FromArgb(item.Background.A, item.Background.R, item.Background.G, item.Background.B);

					if (f.ShowDialog(this) == DialogResult.OK)
					{
						item.Foreground = new XmlColor { A = f.ForegroundColor.A, R = f.ForegroundColor.R, G = f.ForegroundColor.G, B = f.ForegroundColor.B };
						item.Background = new XmlColor { A = f.BackgroundColor.A, R = f.BackgroundColor.R, G = f.BackgroundColor.G, B = f.BackgroundColor.B };
						this.changed = true;
					}
				}
			}
		}

		/// <summary>
		/// Defaults come from ds.GetFromResource(). Each default is matched to a current row by a
		/// case-insensitive ID comparison, and only its Foreground and Background are copied; the
		/// inner loop stops at the first match. Default IDs with no current row are skipped, and
		/// current rows with no default keep their colours. The form is marked changed even when
		/// nothing matched.
		/// </summary>
		private void CustomizationsRestore()
		{
			Customizations cust = ds.GetFromResource().Customizations;

			foreach (Customization item in cust.List)
			{
				foreach (Customization item2 in ds.Customizations.List)
				{
					if (String.Compare(item.ID, item2.ID, true) == 0)
					{
						item2.Foreground = item.Foreground;
						item2.Background = item.Background;
						break;
					}
				}
			}

			this.changed = true;
		}


		#endregion
		#region Designer

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel bottomPanel;
		private System.Windows.Forms.Button saveButton;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage modelsTabPage;
		private System.Windows.Forms.TabPage mktTabPage;
		private System.Windows.Forms.TabPage socialNetworksTabPage;
		private System.Windows.Forms.Button editLensBrandButton;
		private System.Windows.Forms.Button editLensTypeButton;
		private System.Windows.Forms.Label lensTypeLabel;
		private System.Windows.Forms.ComboBox lensTypeComboBox;
		private System.Windows.Forms.Label lensBrandsLabel;
		private System.Windows.Forms.DataGridView lensBrandsDataGridView;
		private System.Windows.Forms.Button editMKTItemButton;
		private System.Windows.Forms.Label itemsLabel;
		private System.Windows.Forms.Label typesLabel;
		private System.Windows.Forms.ComboBox mktTypesComboBox;
		private System.Windows.Forms.DataGridView mktItemsDataGridView;
		private System.Windows.Forms.Button socialNetworksEditButton;
		private System.Windows.Forms.Label socialNetworksLabel;
		private System.Windows.Forms.DataGridView socialNetworksDataGridView;
		private System.Windows.Forms.OpenFileDialog importFileDialog;
		private System.Windows.Forms.SaveFileDialog exportFileDialog;
		private System.Windows.Forms.Button exportButton;
		private System.Windows.Forms.Button importButton;
		private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn activeColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn lensBrandNameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn lensBrandDisplayNameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn lensBrandActiveDataGridViewTextBoxColumn;
		private System.Windows.Forms.TabPage customizationTabPage;
		private System.Windows.Forms.PictureBox partnerLogoPictureBox;
		private System.Windows.Forms.Button partnerEditButton;
		private System.Windows.Forms.Button partnerRemoveButton;
		private System.Windows.Forms.Label colorsLabel;
		private System.Windows.Forms.Label partnerLogoLabel;
		private System.Windows.Forms.DataGridView customizationsDataGridView;
		private System.Windows.Forms.DataGridViewTextBoxColumn snNameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn urlColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn snActiveColumn;
		private System.Windows.Forms.Button customizationsEditButton;
		private System.Windows.Forms.DataGridViewTextBoxColumn custNameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn foregroundColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn backgroundColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn custActiveColumn;
		private System.Windows.Forms.Button customizationsRestoreButton;

		/// <summary>
		/// Disposes the component container when called from Dispose rather than from a finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Layout is suspended while the controls are created, placed and styled from the form's
		/// resources. Every event handler above is attached here, which is how the form's methods
		/// get called.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrandingForm));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.exportButton = new System.Windows.Forms.Button();
			this.importButton = new System.Windows.Forms.Button();
			this.saveButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.modelsTabPage = new System.Windows.Forms.TabPage();
			this.editLensBrandButton = new System.Windows.Forms.Button();
			this.editLensTypeButton = new System.Windows.Forms.Button();
			this.lensTypeLabel = new System.Windows.Forms.Label();
			this.lensTypeComboBox = new System.Windows.Forms.ComboBox();
			this.lensBrandsLabel = new System.Windows.Forms.Label();
			this.lensBrandsDataGridView = new System.Windows.Forms.DataGridView();
			this.lensBrandNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lensBrandDisplayNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lensBrandActiveDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.mktTabPage = new System.Windows.Forms.TabPage();
			this.editMKTItemButton = new System.Windows.Forms.Button();
			this.itemsLabel = new System.Windows.Forms.Label();
			this.typesLabel = new System.Windows.Forms.Label();
			this.mktTypesComboBox = new System.Windows.Forms.ComboBox();
			this.mktItemsDataGridView = new System.Windows.Forms.DataGridView();
			this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.activeColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.socialNetworksTabPage = new System.Windows.Forms.TabPage();
			this.socialNetworksEditButton = new System.Windows.Forms.Button();
			this.socialNetworksLabel = new System.Windows.Forms.Label();
			this.socialNetworksDataGridView = new System.Windows.Forms.DataGridView();
			this.snNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.urlColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.snActiveColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.customizationTabPage = new System.Windows.Forms.TabPage();
			this.customizationsRestoreButton = new System.Windows.Forms.Button();
			this.customizationsEditButton = new System.Windows.Forms.Button();
			this.customizationsDataGridView = new System.Windows.Forms.DataGridView();
			this.custNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.foregroundColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.backgroundColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.custActiveColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.colorsLabel = new System.Windows.Forms.Label();
			this.partnerRemoveButton = new System.Windows.Forms.Button();
			this.partnerEditButton = new System.Windows.Forms.Button();
			this.partnerLogoPictureBox = new System.Windows.Forms.PictureBox();
			this.partnerLogoLabel = new System.Windows.Forms.Label();
			this.importFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.exportFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.bottomPanel.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.modelsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lensBrandsDataGridView)).BeginInit();
			this.mktTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mktItemsDataGridView)).BeginInit();
			this.socialNetworksTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.socialNetworksDataGridView)).BeginInit();
			this.customizationTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.customizationsDataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.partnerLogoPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// bottomPanel
			// 
			this.bottomPanel.Controls.Add(this.exportButton);
			this.bottomPanel.Controls.Add(this.importButton);
			this.bottomPanel.Controls.Add(this.saveButton);
			this.bottomPanel.Controls.Add(this.closeButton);
			resources.ApplyResources(this.bottomPanel, "bottomPanel");
			this.bottomPanel.Name = "bottomPanel";
			// 
			// exportButton
			// 
			resources.ApplyResources(this.exportButton, "exportButton");
			this.exportButton.Image = global::RalroNo.Properties.Resources.Export;
			this.exportButton.Name = "exportButton";
			this.exportButton.UseVisualStyleBackColor = true;
			this.exportButton.Click += new System.EventHandler(this.ExportButton_Click);
			// 
			// importButton
			// 
			resources.ApplyResources(this.importButton, "importButton");
			this.importButton.Image = global::RalroNo.Properties.Resources.Import;
			this.importButton.Name = "importButton";
			this.importButton.UseVisualStyleBackColor = true;
			this.importButton.Click += new System.EventHandler(this.ImportButton_Click);
			// 
			// saveButton
			// 
			resources.ApplyResources(this.saveButton, "saveButton");
			this.saveButton.Image = global::RalroNo.Properties.Resources.Save;
			this.saveButton.Name = "saveButton";
			this.saveButton.UseVisualStyleBackColor = true;
			this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
			// 
			// closeButton
			// 
			resources.ApplyResources(this.closeButton, "closeButton");
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Image = global::RalroNo.Properties.Resources.Close2;
			this.closeButton.Name = "closeButton";
			this.closeButton.UseVisualStyleBackColor = true;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.modelsTabPage);
			this.tabControl.Controls.Add(this.mktTabPage);
			this.tabControl.Controls.Add(this.socialNetworksTabPage);
			this.tabControl.Controls.Add(this.customizationTabPage);
			resources.ApplyResources(this.tabControl, "tabControl");
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			// 
			// modelsTabPage
			// 
			this.modelsTabPage.BackColor = System.Drawing.SystemColors.Control;
			this.modelsTabPage.Controls.Add(this.editLensBrandButton);
			this.modelsTabPage.Controls.Add(this.editLensTypeButton);
			this.modelsTabPage.Controls.Add(this.lensTypeLabel);
			this.modelsTabPage.Controls.Add(this.lensTypeComboBox);
			this.modelsTabPage.Controls.Add(this.lensBrandsLabel);
			this.modelsTabPage.Controls.Add(this.lensBrandsDataGridView);
			resources.ApplyResources(this.modelsTabPage, "modelsTabPage");
			this.modelsTabPage.Name = "modelsTabPage";
			// 
			// editLensBrandButton
			// 
			resources.ApplyResources(this.editLensBrandButton, "editLensBrandButton");
			this.editLensBrandButton.Image = global::RalroNo.Properties.Resources.Edit;
			this.editLensBrandButton.Name = "editLensBrandButton";
			this.editLensBrandButton.UseVisualStyleBackColor = true;
			this.editLensBrandButton.Click += new System.EventHandler(this.EditLensBrandButton_Click);
			// 
			// editLensTypeButton
			// 
			this.editLensTypeButton.Image = global::RalroNo.Properties.Resources.Edit;
			resources.ApplyResources(this.editLensTypeButton, "editLensTypeButton");
			this.editLensTypeButton.Name = "editLensTypeButton";
			this.editLensTypeButton.UseVisualStyleBackColor = true;
			this.editLensTypeButton.Click += new System.EventHandler(this.EditLensTypeButton_Click);
			// 
			// lensTypeLabel
			// 
			resources.ApplyResources(this.lensTypeLabel, "lensTypeLabel");
			this.lensTypeLabel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lensTypeLabel.Name = "lensTypeLabel";
			// 
			// lensTypeComboBox
			// 
			this.lensTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.lensTypeComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.lensTypeComboBox, "lensTypeComboBox");
			this.lensTypeComboBox.Name = "lensTypeComboBox";
			this.lensTypeComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LensTypeComboBox_KeyDown);
			// 
			// lensBrandsLabel
			// 
			resources.ApplyResources(this.lensBrandsLabel, "lensBrandsLabel");
			this.lensBrandsLabel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lensBrandsLabel.Name = "lensBrandsLabel";
			// 
			// lensBrandsDataGridView
			// 
			this.lensBrandsDataGridView.AllowDrop = true;
			this.lensBrandsDataGridView.AllowUserToAddRows = false;
			this.lensBrandsDataGridView.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lensBrandsDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.lensBrandsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 12F);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.lensBrandsDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			resources.ApplyResources(this.lensBrandsDataGridView, "lensBrandsDataGridView");
			this.lensBrandsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lensBrandNameDataGridViewTextBoxColumn,
            this.lensBrandDisplayNameDataGridViewTextBoxColumn,
            this.lensBrandActiveDataGridViewTextBoxColumn});
			this.lensBrandsDataGridView.MultiSelect = false;
			this.lensBrandsDataGridView.Name = "lensBrandsDataGridView";
			this.lensBrandsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.lensBrandsDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.LensBrandsDataGridView_CellDoubleClick);
			this.lensBrandsDataGridView.SelectionChanged += new System.EventHandler(this.LensBrandsDataGridView_SelectionChanged);
			this.lensBrandsDataGridView.DragDrop += new System.Windows.Forms.DragEventHandler(this.LensBrandsDataGridView_DragDrop);
			this.lensBrandsDataGridView.DragOver += new System.Windows.Forms.DragEventHandler(this.LensBrandsDataGridView_DragOver);
			this.lensBrandsDataGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LensBrandsDataGridView_MouseDown);
			this.lensBrandsDataGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LensBrandsDataGridView_MouseMove);
			// 
			// lensBrandNameDataGridViewTextBoxColumn
			// 
			this.lensBrandNameDataGridViewTextBoxColumn.DataPropertyName = "Name";
			resources.ApplyResources(this.lensBrandNameDataGridViewTextBoxColumn, "lensBrandNameDataGridViewTextBoxColumn");
			this.lensBrandNameDataGridViewTextBoxColumn.Name = "lensBrandNameDataGridViewTextBoxColumn";
			this.lensBrandNameDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// lensBrandDisplayNameDataGridViewTextBoxColumn
			// 
			this.lensBrandDisplayNameDataGridViewTextBoxColumn.DataPropertyName = "DisplayName";
			resources.ApplyResources(this.lensBrandDisplayNameDataGridViewTextBoxColumn, "lensBrandDisplayNameDataGridViewTextBoxColumn");
			this.lensBrandDisplayNameDataGridViewTextBoxColumn.Name = "lensBrandDisplayNameDataGridViewTextBoxColumn";
			this.lensBrandDisplayNameDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// lensBrandActiveDataGridViewTextBoxColumn
			// 
			this.lensBrandActiveDataGridViewTextBoxColumn.DataPropertyName = "Active";
			this.lensBrandActiveDataGridViewTextBoxColumn.FalseValue = "false";
			this.lensBrandActiveDataGridViewTextBoxColumn.FillWeight = 60F;
			resources.ApplyResources(this.lensBrandActiveDataGridViewTextBoxColumn, "lensBrandActiveDataGridViewTextBoxColumn");
			this.lensBrandActiveDataGridViewTextBoxColumn.Name = "lensBrandActiveDataGridViewTextBoxColumn";
			this.lensBrandActiveDataGridViewTextBoxColumn.ReadOnly = true;
			this.lensBrandActiveDataGridViewTextBoxColumn.TrueValue = "true";
			// 
			// mktTabPage
			// 
			this.mktTabPage.BackColor = System.Drawing.SystemColors.Control;
			this.mktTabPage.Controls.Add(this.editMKTItemButton);
			this.mktTabPage.Controls.Add(this.itemsLabel);
			this.mktTabPage.Controls.Add(this.typesLabel);
			this.mktTabPage.Controls.Add(this.mktTypesComboBox);
			this.mktTabPage.Controls.Add(this.mktItemsDataGridView);
			resources.ApplyResources(this.mktTabPage, "mktTabPage");
			this.mktTabPage.Name = "mktTabPage";
			// 
			// editMKTItemButton
			// 
			resources.ApplyResources(this.editMKTItemButton, "editMKTItemButton");
			this.editMKTItemButton.Image = global::RalroNo.Properties.Resources.Edit;
			this.editMKTItemButton.Name = "editMKTItemButton";
			this.editMKTItemButton.UseVisualStyleBackColor = true;
			this.editMKTItemButton.Click += new System.EventHandler(this.EditMKTItemButton_Click);
			// 
			// itemsLabel
			// 
			resources.ApplyResources(this.itemsLabel, "itemsLabel");
			this.itemsLabel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.itemsLabel.Name = "itemsLabel";
			// 
			// typesLabel
			// 
			resources.ApplyResources(this.typesLabel, "typesLabel");
			this.typesLabel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.typesLabel.Name = "typesLabel";
			// 
			// mktTypesComboBox
			// 
			this.mktTypesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mktTypesComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.mktTypesComboBox, "mktTypesComboBox");
			this.mktTypesComboBox.Name = "mktTypesComboBox";
			// 
			// mktItemsDataGridView
			// 
			this.mktItemsDataGridView.AllowUserToAddRows = false;
			this.mktItemsDataGridView.AllowUserToDeleteRows = false;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
			this.mktItemsDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
			this.mktItemsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 12F);
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.mktItemsDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
			resources.ApplyResources(this.mktItemsDataGridView, "mktItemsDataGridView");
			this.mktItemsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumn,
            this.activeColumn});
			this.mktItemsDataGridView.MultiSelect = false;
			this.mktItemsDataGridView.Name = "mktItemsDataGridView";
			this.mktItemsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.mktItemsDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.MKTItemsDataGridView_CellDoubleClick);
			this.mktItemsDataGridView.SelectionChanged += new System.EventHandler(this.MKTItemsDataGridView_SelectionChanged);
			// 
			// nameColumn
			// 
			this.nameColumn.DataPropertyName = "Name";
			this.nameColumn.FillWeight = 200F;
			resources.ApplyResources(this.nameColumn, "nameColumn");
			this.nameColumn.Name = "nameColumn";
			this.nameColumn.ReadOnly = true;
			// 
			// activeColumn
			// 
			this.activeColumn.DataPropertyName = "Active";
			this.activeColumn.FillWeight = 60F;
			resources.ApplyResources(this.activeColumn, "activeColumn");
			this.activeColumn.Name = "activeColumn";
			this.activeColumn.ReadOnly = true;
			// 
			// socialNetworksTabPage
			// 
			this.socialNetworksTabPage.BackColor = System.Drawing.SystemColors.Control;
			this.socialNetworksTabPage.Controls.Add(this.socialNetworksEditButton);
			this.socialNetworksTabPage.Controls.Add(this.socialNetworksLabel);
			this.socialNetworksTabPage.Controls.Add(this.socialNetworksDataGridView);
			resources.ApplyResources(this.socialNetworksTabPage, "socialNetworksTabPage");
			this.socialNetworksTabPage.Name = "socialNetworksTabPage";
			// 
			// socialNetworksEditButton
			// 
			resources.ApplyResources(this.socialNetworksEditButton, "socialNetworksEditButton");
			this.socialNetworksEditButton.Image = global::RalroNo.Properties.Resources.Edit;
			this.socialNetworksEditButton.Name = "socialNetworksEditButton";
			this.socialNetworksEditButton.UseVisualStyleBackColor = true;
			this.socialNetworksEditButton.Click += new System.EventHandler(this.SocialNetworksEditButton_Click);
			// 
			// socialNetworksLabel
			// 
			resources.ApplyResources(this.socialNetworksLabel, "socialNetworksLabel");
			this.socialNetworksLabel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.socialNetworksLabel.Name = "socialNetworksLabel";
			// 
			// socialNetworksDataGridView
			// 
			this.socialNetworksDataGridView.AllowUserToAddRows = false;
			this.socialNetworksDataGridView.AllowUserToDeleteRows = false;
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.WhiteSmoke;
			this.socialNetworksDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
			this.socialNetworksDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 12F);
			dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.socialNetworksDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
			resources.ApplyResources(this.socialNetworksDataGridView, "socialNetworksDataGridView");
			this.socialNetworksDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.snNameColumn,
            this.urlColumn,
            this.snActiveColumn});
			this.socialNetworksDataGridView.MultiSelect = false;
			this.socialNetworksDataGridView.Name = "socialNetworksDataGridView";
			this.socialNetworksDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.socialNetworksDataGridView.SelectionChanged += new System.EventHandler(this.SocialNetworksDataGridView_SelectionChanged);
			this.socialNetworksDataGridView.DoubleClick += new System.EventHandler(this.SocialNetworksDataGridView_DoubleClick);
			// 
			// snNameColumn
			// 
			this.snNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.snNameColumn.DataPropertyName = "Name";
			this.snNameColumn.FillWeight = 150F;
			resources.ApplyResources(this.snNameColumn, "snNameColumn");
			this.snNameColumn.Name = "snNameColumn";
			this.snNameColumn.ReadOnly = true;
			// 
			// urlColumn
			// 
			this.urlColumn.DataPropertyName = "URL";
			this.urlColumn.FillWeight = 150F;
			resources.ApplyResources(this.urlColumn, "urlColumn");
			this.urlColumn.Name = "urlColumn";
			this.urlColumn.ReadOnly = true;
			// 
			// snActiveColumn
			// 
			this.snActiveColumn.DataPropertyName = "Active";
			this.snActiveColumn.FillWeight = 60F;
			resources.ApplyResources(this.snActiveColumn, "snActiveColumn");
			this.snActiveColumn.Name = "snActiveColumn";
			this.snActiveColumn.ReadOnly = true;
			// 
			// customizationTabPage
			// 
			this.customizationTabPage.BackColor = System.Drawing.SystemColors.Control;
			this.customizationTabPage.Controls.Add(this.customizationsRestoreButton);
			this.customizationTabPage.Controls.Add(this.customizationsEditButton);
			this.customizationTabPage.Controls.Add(this.customizationsDataGridView);
			this.customizationTabPage.Controls.Add(this.colorsLabel);
			this.customizationTabPage.Controls.Add(this.partnerRemoveButton);
			this.customizationTabPage.Controls.Add(this.partnerEditButton);
			this.customizationTabPage.Controls.Add(this.partnerLogoPictureBox);
			this.customizationTabPage.Controls.Add(this.partnerLogoLabel);
			resources.ApplyResources(this.customizationTabPage, "customizationTabPage");
			this.customizationTabPage.Name = "customizationTabPage";
			// 
			// customizationsRestoreButton
			// 
			this.customizationsRestoreButton.Image = global::RalroNo.Properties.Resources.Reset;
			resources.ApplyResources(this.customizationsRestoreButton, "customizationsRestoreButton");
			this.customizationsRestoreButton.Name = "customizationsRestoreButton";
			this.customizationsRestoreButton.UseVisualStyleBackColor = true;
			this.customizationsRestoreButton.Click += new System.EventHandler(this.CustomizationsRestoreButton_Click);
			// 
			// customizationsEditButton
			// 
			resources.ApplyResources(this.customizationsEditButton, "customizationsEditButton");
			this.customizationsEditButton.Image = global::RalroNo.Properties.Resources.Edit;
			this.customizationsEditButton.Name = "customizationsEditButton";
			this.customizationsEditButton.UseVisualStyleBackColor = true;
			this.customizationsEditButton.Click += new System.EventHandler(this.CustomizationsEditButton_Click);
			// 
			// customizationsDataGridView
			// 
			this.customizationsDataGridView.AllowUserToAddRows = false;
			this.customizationsDataGridView.AllowUserToDeleteRows = false;
			dataGridViewCellStyle7.BackColor = System.Drawing.Color.WhiteSmoke;
			this.customizationsDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
			this.customizationsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle8.Font = new System.Drawing.Font("Segoe UI", 12F);
			dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.customizationsDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
			resources.ApplyResources(this.customizationsDataGridView, "customizationsDataGridView");
			this.customizationsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.custNameColumn,
            this.foregroundColumn,
            this.backgroundColumn,
            this.custActiveColumn});
			this.customizationsDataGridView.MultiSelect = false;
			this.customizationsDataGridView.Name = "customizationsDataGridView";
			this.customizationsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.customizationsDataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.CustomizationsDataGridView_CellPainting);
			this.customizationsDataGridView.SelectionChanged += new System.EventHandler(this.CustomizationsDataGridView_SelectionChanged);
			this.customizationsDataGridView.DoubleClick += new System.EventHandler(this.CustomizationsDataGridView_DoubleClick);
			// 
			// custNameColumn
			// 
			this.custNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.custNameColumn.DataPropertyName = "Name";
			this.custNameColumn.FillWeight = 150F;
			resources.ApplyResources(this.custNameColumn, "custNameColumn");
			this.custNameColumn.Name = "custNameColumn";
			this.custNameColumn.ReadOnly = true;
			// 
			// foregroundColumn
			// 
			this.foregroundColumn.DataPropertyName = "Foreground";
			resources.ApplyResources(this.foregroundColumn, "foregroundColumn");
			this.foregroundColumn.Name = "foregroundColumn";
			this.foregroundColumn.ReadOnly = true;
			// 
			// backgroundColumn
			// 
			this.backgroundColumn.DataPropertyName = "Background";
			resources.ApplyResources(this.backgroundColumn, "backgroundColumn");
			this.backgroundColumn.Name = "backgroundColumn";
			this.backgroundColumn.ReadOnly = true;
			// 
			// custActiveColumn
			// 
			this.custActiveColumn.DataPropertyName = "Active";
			this.custActiveColumn.FillWeight = 60F;
			resources.ApplyResources(this.custActiveColumn, "custActiveColumn");
			this.custActiveColumn.Name = "custActiveColumn";
			this.custActiveColumn.ReadOnly = true;
			// 
			// colorsLabel
			// 
			resources.ApplyResources(this.colorsLabel, "colorsLabel");
			this.colorsLabel.Name = "colorsLabel";
			// 
			// partnerRemoveButton
			// 
			this.partnerRemoveButton.Image = global::RalroNo.Properties.Resources.Delete;
			resources.ApplyResources(this.partnerRemoveButton, "partnerRemoveButton");
			this.partnerRemoveButton.Name = "partnerRemoveButton";
			this.partnerRemoveButton.UseVisualStyleBackColor = true;
			this.partnerRemoveButton.Click += new System.EventHandler(this.PartnerRemoveButton_Click);
			// 
			// partnerEditButton
			// 
			this.partnerEditButton.Image = global::RalroNo.Properties.Resources.Edit;
			resources.ApplyResources(this.partnerEditButton, "partnerEditButton");
			this.partnerEditButton.Name = "partnerEditButton";
			this.partnerEditButton.UseVisualStyleBackColor = true;
			this.partnerEditButton.Click += new System.EventHandler(this.PartnerButton_Click);
			// 
			// partnerLogoPictureBox
			// 
			this.partnerLogoPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.partnerLogoPictureBox, "partnerLogoPictureBox");
			this.partnerLogoPictureBox.Name = "partnerLogoPictureBox";
			this.partnerLogoPictureBox.TabStop = false;
			// 
			// partnerLogoLabel
			// 
			resources.ApplyResources(this.partnerLogoLabel, "partnerLogoLabel");
			this.partnerLogoLabel.Name = "partnerLogoLabel";
			// 
			// BrandingForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.closeButton;
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.bottomPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BrandingForm";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
			this.Load += new System.EventHandler(this.Form_Load);
			this.bottomPanel.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.modelsTabPage.ResumeLayout(false);
			this.modelsTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lensBrandsDataGridView)).EndInit();
			this.mktTabPage.ResumeLayout(false);
			this.mktTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mktItemsDataGridView)).EndInit();
			this.socialNetworksTabPage.ResumeLayout(false);
			this.socialNetworksTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.socialNetworksDataGridView)).EndInit();
			this.customizationTabPage.ResumeLayout(false);
			this.customizationTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.customizationsDataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.partnerLogoPictureBox)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
