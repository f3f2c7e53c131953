/*
 * Updates the picture boxes of three panels, PAL, BF and OC, whenever one of their selector
 * buttons is clicked. Each panel has a pair of handlers: the side handler picks the category and
 * sets the quality, 4K, bottom and main images, and the bottom handler picks the 1 or 2 variant of
 * the main image. Each handler reads the Checked state of the other button group, so the main
 * image always depends on both selections. The PAL and OC side handlers also read branding.xml on
 * every call to get the captions for their comparison view.
 */
using System;
using System.Windows.Forms;
using Core;
using CoreLib.Controls;
using DCR;
using DCR.Properties;
using System.IO;
using Newtonsoft.Json;
using System.Management;
using System.Linq;
using System.Drawing.Drawing2D;

namespace RalroNo
{
	public partial class MainForm : Form
	{
		#region Side Button Events
		/// <summary>
		/// Sets all four PAL picture boxes for the clicked side button, picking the A images when
		/// pal1Button is checked and the B images when pal2Button is checked. For example, with
		/// pal2 checked and palEcoButton clicked, it shows Perf_01, _4K, PAL_Ecoline and then
		/// PAL_01_B_Eco with a transition.
		/// </summary>
		private void PALSideButtons(Control ctl)
		{
            // The branding file is read again on every click, so edits to branding.xml take effect
            // without a restart.
            var brandData = new BrandingDataSource(Path.Combine(MyApp.StorageFolder, "Data", "branding.xml"));
            // If the branding data has no marketing types list, the method returns without
            // changing any picture, even for buttons that do not use the captions.
            if (brandData.MarketingTypesList != null)
            {
                // The ID is matched case-insensitively by upper-casing it. If no entry matches,
                // marketingType is null and is still passed on to GetCustomizedTitle.
                var marketingType = brandData.MarketingTypesList.FirstOrDefault(r => r.ID.ToUpper() == "CATPAL");

                // The two captions produced here are used only in the pal1 comparison view below.
                GetCustomizedTitle(marketingType, "NOVARVSOTHERS", out var pal_Title1 , out var pal_Title2);

                // If neither pal1Button nor pal2Button is checked, no branch runs and the pictures
                // keep their previous content.
                if (pal1Button.Checked)
                {
                    // The comparison view clears the quality image and shows two pictures stacked
                    // vertically: the conventional image above the eLF image.
                    if (ctl == palBramelinVsOthersButton)
                    {
                        palQualityPictureBox.ClearPicture();
                        pal4KPictureBox.ShowPicture(Resources._4K);
                        palBottomPictureBox.ShowPicture(Resources.PAL_Comp);
                        // The branding captions label the two stacked pictures. Their order
                        // matches the image order, the first caption going with PAL_00_A_Conv.
                        palPictureBox.ShowPictures(Resources.PAL_00_A_Conv, Resources.PAL_01_A_eLF, Orientation.Vertical, pal_Title1, pal_Title2);
                    }
                    else if (ctl == palEcoButton)
                    {
                        palQualityPictureBox.ShowPicture(Resources.Perf_01);
                        pal4KPictureBox.ShowPicture(Resources._4K);
                        palBottomPictureBox.ShowPicture(Resources.PAL_Ecoline);
                        palPictureBox.ShowPictureWithTransition(Resources.PAL_01_A_Eco);                    
                    }
                    else if (ctl == palPrecisaButton)
                    {
                        palQualityPictureBox.ShowPicture(Resources.Perf_02);
                        pal4KPictureBox.ShowPicture(Resources._4K);
                        palBottomPictureBox.ShowPicture(Resources.PAL_Precisa);
                        palPictureBox.ShowPictureWithTransition(Resources.PAL_01_A_Pre);
                    }
                    else if (ctl == palEvolutionButton)
                    {
                        palQualityPictureBox.ShowPicture(Resources.Perf_03);
                        pal4KPictureBox.ShowPicture(Resources._4K);
                        palBottomPictureBox.ShowPicture(Resources.PAL_Evolution);
                        palPictureBox.ShowPictureWithTransition(Resources.PAL_01_A_Evo);
                    }
                    else if (ctl == paleLifeButton)
                    {
                        palBottomPictureBox.ShowPicture(Resources.PAL_eLife);
                        palQualityPictureBox.ShowPicture(Resources.Perf_03);
                        pal4KPictureBox.ShowPicture(Resources._4K);
                        palPictureBox.ShowPictureWithTransition(Resources.PAL_01_A_eLF);
                    }
                    else if (ctl == palFirButton)
                    {
                        palQualityPictureBox.ShowPicture(Resources.Perf_01);
                        pal4KPictureBox.ShowPicture(Resources._4K);
                        palBottomPictureBox.ShowPicture(Resources.PAL_First);
                        palPictureBox.ShowPictureWithTransition(Resources.PAL_01_A_Fir);
                    }
                }
                else if (pal2Button.Checked)
                {
                    // The pal2 branch mirrors the pal1 branch image for image, switching only the
                    // main picture from the A set to the B set.
                    if (ctl == palBramelinVsOthersButton)
                    {
                        palQualityPictureBox.ClearPicture();
                        pal4KPictureBox.ShowPicture(Resources._4K);
                        palBottomPictureBox.ShowPicture(Resources.PAL_Comp);
                        // Unlike the pal1 branch, the B comparison labels its pictures with the
                        // fixed MfgBramelin and MfgOthers resource strings, not the branding
                        // captions.
                        palPictureBox.ShowPictures(Resources.PAL_00_B_Conv, Resources.PAL_01_B_eLF, Orientation.Vertical, Properties.Resources.MfgBramelin, Properties.Resources.MfgOthers);
                    }
                    else if (ctl == palEcoButton)
                    {
                        palQualityPictureBox.ShowPicture(Resources.Perf_01);
                        pal4KPictureBox.ShowPicture(Resources._4K);
                        palBottomPictureBox.ShowPicture(Resources.PAL_Ecoline);
                        palPictureBox.ShowPictureWithTransition(Resources.PAL_01_B_Eco);
                    }
                    else if (ctl == palPrecisaButton)
                    {
                        palQualityPictureBox.ShowPicture(Resources.Perf_02);
                        pal4KPictureBox.ShowPicture(Resources._4K);
                        palBottomPictureBox.ShowPicture(Resources.PAL_Precisa);
                        palPictureBox.ShowPictureWithTransition(Resources.PAL_01_B_Pre);
                    }
                    else if (ctl == palEvolutionButton)
                    {
                        palQualityPictureBox.ShowPicture(Resources.Perf_03);
                        pal4KPictureBox.ShowPicture(Resources._4K);
                        palBottomPictureBox.ShowPicture(Resources.PAL_Evolution);
                        palPictureBox.ShowPictureWithTransition(Resources.PAL_01_B_Evo);
                    }
                    else if (ctl == paleLifeButton)
                    {
                        palQualityPictureBox.ShowPicture(Resources.Perf_03);
                        pal4KPictureBox.ShowPicture(Resources._4K);
                        palBottomPictureBox.ShowPicture(Resources.PAL_eLife);
                        palPictureBox.ShowPictureWithTransition(Resources.PAL_01_B_eLF);
                    }
                    else if (ctl == palFirButton)
                    {
                        palQualityPictureBox.ShowPicture(Resources.Perf_01);
                        pal4KPictureBox.ShowPicture(Resources._4K);
                        palBottomPictureBox.ShowPicture(Resources.PAL_First);
                        palPictureBox.ShowPictureWithTransition(Resources.PAL_01_B_Fir);
                    }
                }
            }
        }

		/// <summary>
		/// Swaps only the main PAL picture between the A and B sets when pal1Button or pal2Button
		/// is clicked, and leaves the other three boxes as the side handler set them. The first
		/// checked side button in the order tested decides the image. If no side button is checked,
		/// nothing changes.
		/// </summary>
		private void PALBottomButtons(Control ctl)
		{
			if (ctl == pal1Button)
			{
				// The comparison view is tested first, and it uses the fixed manufacturer captions
				// here even for the A set.
				if (palBramelinVsOthersButton.Checked)
					palPictureBox.ShowPictures(Resources.PAL_00_A_Conv, Resources.PAL_01_A_eLF, Orientation.Vertical, Properties.Resources.MfgBramelin, Properties.Resources.MfgOthers);
				else if (paleLifeButton.Checked)
					palPictureBox.ShowPictureWithTransition(Resources.PAL_01_A_eLF);
				else if (palEvolutionButton.Checked)
					palPictureBox.ShowPictureWithTransition(Resources.PAL_01_A_Evo);
				else if (palPrecisaButton.Checked)
					palPictureBox.ShowPictureWithTransition(Resources.PAL_01_A_Pre);
				else if (palEcoButton.Checked)
					palPictureBox.ShowPictureWithTransition(Resources.PAL_01_A_Eco);
				else if (palFirButton.Checked)
					palPictureBox.ShowPictureWithTransition(Resources.PAL_01_A_Fir);
			}
			else if (ctl == pal2Button)
			{
				if (palBramelinVsOthersButton.Checked)
					palPictureBox.ShowPictures(Resources.PAL_00_B_Conv, Resources.PAL_01_B_eLF, Orientation.Vertical, Properties.Resources.MfgBramelin, Properties.Resources.MfgOthers);
				else if (paleLifeButton.Checked)
					palPictureBox.ShowPictureWithTransition(Resources.PAL_01_B_eLF);
				else if (palEvolutionButton.Checked)
					palPictureBox.ShowPictureWithTransition(Resources.PAL_01_B_Evo);
				else if (palPrecisaButton.Checked)
					palPictureBox.ShowPictureWithTransition(Resources.PAL_01_B_Pre);
				else if (palEcoButton.Checked)
					palPictureBox.ShowPictureWithTransition(Resources.PAL_01_B_Eco);
				else if (palFirButton.Checked)
					palPictureBox.ShowPictureWithTransition(Resources.PAL_01_B_Fir);
			}
		}

		/// <summary>
		/// Sets the BF pictures for the clicked side button. It also shows or hides bf1Button and
		/// bf2Button, because only Kriptok and Ultex have 1 and 2 variants. It reads no branding
		/// data, so its comparison captions always come from fixed resources.
		/// </summary>
		private void BFSideButtons(Control ctl)
		{
			// The comparison and flat-top views hide the variant buttons and clear the 4K image.
			if (ctl == bfvsPALButton)
			{
				bf1Button.Visible = false;
				bf2Button.Visible = false;
				bfQualityPictureBox.ClearPicture();
				bf4KPictureBox.ClearPicture();
				bfBottomPictureBox.ShowPicture(Resources.BF_Comp);
				// The comparison stacks the PAL eLF B image above BF_01_A, captioned DesignBF then
				// DesignPAL.
				bfPictureBox.ShowPictures(Resources.PAL_01_B_eLF, Resources.BF_01_A, Orientation.Vertical, Properties.Resources.DesignBF, Properties.Resources.DesignPAL);
			}
			else if (ctl == bfFlatTopButton)
			{
				bf1Button.Visible = false;
				bf2Button.Visible = false;
				bfQualityPictureBox.ShowPicture(Resources.Perf_01);
				bf4KPictureBox.ClearPicture();
				bfBottomPictureBox.ShowPicture(Resources.BF_Comp);
				// This is the second bottom image set in a row in this branch. Only the last call
				// decides what remains displayed.
				bfBottomPictureBox.ShowPicture(Resources.BF_FlatTop);
				bfPictureBox.ShowPictureWithTransition(Resources.BF_01_A);
			}
			else if (ctl == bfKriptokButton)
			{
				// Kriptok shows the variant buttons again so the user can switch between its A and
				// B images.
				bf1Button.Visible = true;
				bf2Button.Visible = true;
				bfQualityPictureBox.ShowPicture(Resources.Perf_02);
				bf4KPictureBox.ShowPicture(Resources._4K);
				bfBottomPictureBox.ShowPicture(Resources.BF_Kriptok);
				// If neither variant button is checked, the quality, 4K and bottom images are
				// updated but the main picture keeps its previous image.
				if (bf1Button.Checked)
					bfPictureBox.ShowPictureWithTransition(Resources.BF_02_A_Kri);
				else if (bf2Button.Checked)
					bfPictureBox.ShowPictureWithTransition(Resources.BF_02_B_Kri);
			}
			else if (ctl == bfUltexButton)
			{
				bf1Button.Visible = true;
				bf2Button.Visible = true;
				bfQualityPictureBox.ShowPicture(Resources.Perf_02);
				bf4KPictureBox.ShowPicture(Resources._4K);
				bfBottomPictureBox.ShowPicture(Resources.BF_Ultex);
				if (bf1Button.Checked)
					bfPictureBox.ShowPictureWithTransition(Resources.BF_03_A_Ult);
				else if (bf2Button.Checked)
					bfPictureBox.ShowPictureWithTransition(Resources.BF_03_B_Ult);
			}
		}

		/// <summary>
		/// Swaps the main BF picture between the A and B images of Kriptok or Ultex. When any other
		/// side button is checked, nothing changes; bf1 and bf2 are hidden in that state.
		/// </summary>
		private void BFBottomButtons(Control ctl)
		{
			if (ctl == bf1Button)
			{
				if (bfKriptokButton.Checked)
					bfPictureBox.ShowPictureWithTransition(Resources.BF_02_A_Kri);
				else if (bfUltexButton.Checked)
					bfPictureBox.ShowPictureWithTransition(Resources.BF_03_A_Ult);
			}
			else if (ctl == bf2Button)
			{
				if (bfKriptokButton.Checked)
					bfPictureBox.ShowPictureWithTransition(Resources.BF_02_B_Kri);
				else if (bfUltexButton.Checked)
					bfPictureBox.ShowPictureWithTransition(Resources.BF_03_B_Ult);
			}
		}

		/// <summary>
		/// Sets the OC pictures for the clicked side button and shows the variant buttons only for
		/// Desktop, Meeting and Room, which have A and B images. The comparison captions come from
		/// the branding entry with ID CATOC.
		/// </summary>
		private void OCSideButtons(Control ctl)
		{
            // As in the PAL handler, branding.xml is read on each click, and a missing marketing
            // types list leaves every OC picture unchanged.
            var brandData = new BrandingDataSource(Path.Combine(MyApp.StorageFolder, "Data", "branding.xml"));
            if (brandData.MarketingTypesList != null)
            {
                var marketingType = brandData.MarketingTypesList.FirstOrDefault(r => r.ID.ToUpper() == "CATOC");

                // OC_Title1 labels the OC_SV image and OC_Title2 labels the OC_Computer image in
                // the comparison view.
                GetCustomizedTitle(marketingType, "OCVSSV", out var OC_Title1, out var OC_Title2);

                // The comparison and computer views have a single main image, so the variant
                // buttons are hidden for them.
                if (ctl == ocSvVsOcButton)
				{
					oc1Button.Visible = false;
					oc2Button.Visible = false;
					ocQualityPictureBox.ClearPicture();
					oc4KPictureBox.ClearPicture();
					ocBottomPictureBox.ShowPicture(Resources.OC_Comp);
					ocPictureBox.ShowPictures(Resources.OC_SV, Resources.OC_Computer, Orientation.Vertical, OC_Title1, OC_Title2);
				}
				else if (ctl == ocOfficeComputerButton)
				{
					oc1Button.Visible = false;
					oc2Button.Visible = false;
					ocQualityPictureBox.ShowPicture(Resources.Perf_02);
					oc4KPictureBox.ShowPicture(Resources._4K);
					ocBottomPictureBox.ShowPicture(Resources.OC_OFC);
					ocPictureBox.ShowPictureWithTransition(Resources.OC_Computer);
				}
				else if (ctl == ocOfficeDesktopButton)
				{
					// For Desktop, Meeting and Room the main image follows oc1Button or oc2Button.
					// If neither is checked, the main picture stays as it was.
					oc1Button.Visible = true;
					oc2Button.Visible = true;
					ocQualityPictureBox.ShowPicture(Resources.Perf_02);
					oc4KPictureBox.ShowPicture(Resources._4K);
					ocBottomPictureBox.ShowPicture(Resources.OC_OFD);
					if (oc1Button.Checked)
						ocPictureBox.ShowPictureWithTransition(Resources.OC_Desktop_A);
					else if (oc2Button.Checked)
						ocPictureBox.ShowPictureWithTransition(Resources.OC_Desktop_B);
				}
				else if (ctl == ocOfficeMeetingButton)
				{
					oc1Button.Visible = true;
					oc2Button.Visible = true;
					ocQualityPictureBox.ShowPicture(Resources.Perf_02);
					oc4KPictureBox.ShowPicture(Resources._4K);
					ocBottomPictureBox.ShowPicture(Resources.OC_OFM);
					if (oc1Button.Checked)
						ocPictureBox.ShowPictureWithTransition(Resources.OC_Meeting_A);
					else if (oc2Button.Checked)
						ocPictureBox.ShowPictureWithTransition(Resources.OC_Meeting_B);
				}
				else if (ctl == ocOfficeRoomButton)
				{
					oc1Button.Visible = true;
					oc2Button.Visible = true;
					ocQualityPictureBox.ShowPicture(Resources.Perf_02);
					oc4KPictureBox.ShowPicture(Resources._4K);
					ocBottomPictureBox.ShowPicture(Resources.OC_OFR);
					if (oc1Button.Checked)
						ocPictureBox.ShowPictureWithTransition(Resources.OC_Room_A);
					else if (oc2Button.Checked)
						ocPictureBox.ShowPictureWithTransition(Resources.OC_Room_B);
				}
			}
        }

		/// <summary>
		/// Swaps the main OC picture between the A and B images of the checked room type. For the
		/// comparison and computer views, where the variant buttons are hidden, no branch matches
		/// and nothing changes.
		/// </summary>
		private void OCBottomButtons(Control ctl)
		{
			if (ctl == oc1Button)
			{
				if (ocOfficeDesktopButton.Checked)
					ocPictureBox.ShowPictureWithTransition(Resources.OC_Desktop_A);
				else if (ocOfficeMeetingButton.Checked)
					ocPictureBox.ShowPictureWithTransition(Resources.OC_Meeting_A);
				else if (ocOfficeRoomButton.Checked)
					ocPictureBox.ShowPictureWithTransition(Resources.OC_Room_A);
			}
			else if (ctl == oc2Button)
			{
				if (ocOfficeDesktopButton.Checked)
					ocPictureBox.ShowPictureWithTransition(Resources.OC_Desktop_B);
				else if (ocOfficeMeetingButton.Checked)
					ocPictureBox.ShowPictureWithTransition(Resources.OC_Meeting_B);
				else if (ocOfficeRoomButton.Checked)
					ocPictureBox.ShowPictureWithTransition(Resources.OC_Room_B);
			}
		}
		#endregion
	}
}
