/*
 * Swaps the preview images on the main form's treatments and materials panes according to which
 * button the user picked. TreatmentsSideButtons handles a treatment choice: it decides how many of
 * the twelve bottom variant buttons stay available, refreshes their images and shows that
 * treatment's first picture. TreatmentsBottomButtons handles a variant choice and reads the side
 * buttons' Checked state to tell which treatment it belongs to. The two methods share state only
 * through those Checked flags, so the side handler must have run for the bottom buttons to show
 * matching images. MaterialsSideButtons is separate and maps each material button to one picture.
 */
using CoreLib.Controls;
using static CoreLib.Utils;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Imaging;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using DCR.Properties;

using Newtonsoft.Json;

using CoreLib;

namespace RalroNo {
    public partial class MainForm : Form {

        /// <summary>
        /// Takes the clicked side control and runs at most one branch, chosen by reference equality
        /// with a known treatment button. Each branch sets the visibility flag of all twelve bottom
        /// buttons, sets the images of the ones left in use, then shows a picture. For example, the
        /// polarized button passes true for buttons 1 to 4 and false for 5 to 12, gives those four
        /// buttons thumbnails from the Pola_01_A to Pola_04_A resources, and then shows the Pola_01
        /// pair.
        /// </summary>
        private void TreatmentsSideButtons(Control ctl) {
            // The wait cursor stays up through all the image work below and is reset as the last
            // step of the method.
            Cursor = Cursors.WaitCursor;
            // Checking the first bottom button resets the variant to the first one each time the
            // treatment changes. The Checked tests further down therefore always take their first
            // branch on this path.
            treatments1Button.Checked = true;
            // Each branch also requires the side control to be Visible, so a click that reaches
            // here from a hidden button matches nothing and only the cursor and the first-button
            // check change.
            if(ctl == treatmentARButton && ctl.Visible) {
                // Anti-reflection keeps four bottom variants: buttons 1 to 4 get true and the
                // remaining eight get false.
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments1Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments2Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments3Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments4Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments5Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments6Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments7Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments8Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments9Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments10Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments11Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments12Button, false);
                // Thumbnails come from the A image of each variant, so every bottom button
                // previews the same picture that is passed second to ShowPictures when that
                // variant is shown.
                CreateThumbnail(treatments1Button, Resources.AReflex_01_A);
                CreateThumbnail(treatments2Button, Resources.AReflex_02_A);
                CreateThumbnail(treatments3Button, Resources.AReflex_03_A);
                CreateThumbnail(treatments4Button, Resources.AReflex_04_A);
                // The picture pane receives a pair, the B image first and the A image second,
                // taken from the variant whose bottom button is checked.
                if(treatments1Button.Checked) {
                    treatmentsPictureBox.ShowPictures(Resources.AReflex_01_B, Resources.AReflex_01_A);
                } else if(treatments2Button.Checked) {
                    treatmentsPictureBox.ShowPictures(Resources.AReflex_02_B, Resources.AReflex_02_A);
                } else if(treatments3Button.Checked) {
                    treatmentsPictureBox.ShowPictures(Resources.AReflex_03_B, Resources.AReflex_03_A);
                } else if(treatments4Button.Checked) {
                    treatmentsPictureBox.ClearPicture();
                }
            } else if(ctl == treatmentASButton && ctl.Visible) {
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments1Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments2Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments3Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments4Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments5Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments6Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments7Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments8Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments9Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments10Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments11Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments12Button, false);
                treatmentsPictureBox.ShowPictures(Resources.AScratch_01_B, Resources.AScratch_01_A);
            } else if(ctl == treatmentHydrophobicButton && ctl.Visible) {
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments1Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments2Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments3Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments4Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments5Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments6Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments7Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments8Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments9Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments10Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments11Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments12Button, false);
                treatmentsPictureBox.ShowPictures(Resources.Hydro_01_B, Resources.Hydro_01_A);
            } else if(ctl == treatmentAntiStaticButton && ctl.Visible) {
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments1Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments2Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments3Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments4Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments5Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments6Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments7Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments8Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments9Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments10Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments11Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments12Button, false);
                treatmentsPictureBox.ShowPictures(Resources.AStatic_01_B, Resources.AStatic_01_A);
            } else if(ctl == treatmentUVProtectButton && ctl.Visible) {
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments1Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments2Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments3Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments4Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments5Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments6Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments7Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments8Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments9Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments10Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments11Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments12Button, false);
                // Both visible buttons receive thumbnails, but the pane always opens on variant 1
                // whatever is checked, because there is no Checked test in this branch.
                CreateThumbnail(treatments1Button, Resources.PUV_01_A);
                CreateThumbnail(treatments2Button, Resources.PUV_02_A);
                treatmentsPictureBox.ShowPictures(Resources.PUV_01_B, Resources.PUV_01_A);
            } else if(ctl == treatmentBlueProtectionButton && ctl.Visible) {
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments1Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments2Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments3Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments4Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments5Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments6Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments7Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments8Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments9Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments10Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments11Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments12Button, false);
                treatmentsPictureBox.ShowPictures(Resources.PUV_03_B, Resources.PUV_03_A);
            } else if(ctl == treatmentPhotoSensitiveButton && ctl.Visible) {
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments1Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments2Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments3Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments4Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments5Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments6Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments7Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments8Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments9Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments10Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments11Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments12Button, false);
                CreateThumbnail(treatments1Button, Resources.PSens_01_A);
                CreateThumbnail(treatments2Button, Resources.PSens_02_A);
                treatmentsPictureBox.ShowPictures(Resources.PSens_01_B, Resources.PSens_01_A);
            } else if(ctl == treatmentPolarizedButton && ctl.Visible) {
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments1Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments2Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments3Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments4Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments5Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments6Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments7Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments8Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments9Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments10Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments11Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments12Button, false);
                CreateThumbnail(treatments1Button, Resources.Pola_01_A);
                CreateThumbnail(treatments2Button, Resources.Pola_02_A);
                CreateThumbnail(treatments3Button, Resources.Pola_03_A);
                CreateThumbnail(treatments4Button, Resources.Pola_04_A);
                if(treatments1Button.Checked) {
                    treatmentsPictureBox.ShowPictures(Resources.Pola_01_B, Resources.Pola_01_A);
                } else if(treatments2Button.Checked) {
                    treatmentsPictureBox.ShowPictures(Resources.Pola_02_B, Resources.Pola_02_A);
                } else if(treatments3Button.Checked) {
                    treatmentsPictureBox.ShowPictures(Resources.Pola_03_B, Resources.Pola_03_A);
                } else if(treatments4Button.Checked) {
                    treatmentsPictureBox.ClearPicture();
                }
            } else if(ctl == treatmentTintColorsButton && ctl.Visible) {
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments1Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments2Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments3Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments4Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments5Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments6Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments7Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments8Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments9Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments10Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments11Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments12Button, true);
                // Tint buttons show a colour swatch set straight as the background image instead
                // of going through CreateThumbnail. Each TintB swatch shares its suffix with the
                // Tint picture of the same colour, for example TintB_01_A3 for button 1 and
                // Tint_01_A3 for the picture.
                treatments1Button.BackgroundImage = Resources.TintB_01_A3;
                treatments2Button.BackgroundImage = Resources.TintB_01_G3;
                treatments3Button.BackgroundImage = Resources.TintB_01_M3;
                treatments4Button.BackgroundImage = Resources.TintB_01_R3;
                treatments5Button.BackgroundImage = Resources.TintB_01_V3;
                treatments6Button.BackgroundImage = Resources.TintB_01_Z3;
                treatments7Button.BackgroundImage = Resources.TintB_01_DA3;
                treatments8Button.BackgroundImage = Resources.TintB_01_DG3;
                treatments9Button.BackgroundImage = Resources.TintB_01_DM3;
                treatments10Button.BackgroundImage = Resources.TintB_01_DR3;
                treatments11Button.BackgroundImage = Resources.TintB_01_DV3;
                treatments12Button.BackgroundImage = Resources.TintB_01_DZ3;
                // Tint colours use ShowPictureWithTransition with one image, not a before/after
                // pair. With the first bottom button checked at the top of the method, Tint_01_A3
                // is the picture shown here.
                if(treatments1Button.Checked) {
                    treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_A3);
                } else if(treatments2Button.Checked) {
                    treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_G3);
                } else if(treatments3Button.Checked) {
                    treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_M3);
                } else if(treatments4Button.Checked) {
                    treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_R3);
                } else if(ctl == treatments5Button) {
                    treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_V3);
                } else if(ctl == treatments6Button) {
                    treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_Z3);
                } else if(ctl == treatments7Button) {
                    treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_DG3);
                } else if(ctl == treatments8Button) {
                    treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_DM3);
                } else if(ctl == treatments9Button) {
                    treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_DR3);
                } else if(ctl == treatments10Button) {
                    treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_DV3);
                } else if(ctl == treatments11Button) {
                    treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_DY3);
                } else if(ctl == treatments12Button) {
                    treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_DZ3);
                }
            }
            // Reached after every branch, and also when nothing matched, so the cursor is reset on
            // each normal return.
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Takes the clicked bottom control and picks a picture from two things: which bottom
        /// button it is and which side treatment is checked. For each of buttons 1 to 4 the side
        /// buttons are tested in a fixed order and the first checked one wins. Treatments not
        /// listed for a button leave the picture unchanged. For example, button 3 with polarized
        /// checked shows the Pola_03 pair, while button 3 with UV protection checked shows nothing
        /// new.
        /// </summary>
        private void TreatmentsBottomButtons(Control ctl) {
            // As in the side handler, the wait cursor covers the image swap and is reset at the
            // end.
            Cursor = Cursors.WaitCursor;
            // Button 1 is visible for every treatment that shows bottom buttons, so its chain
            // covers all nine side buttons and gives the same first picture the side handler shows
            // for each.
            if(ctl == treatments1Button) {
                if(treatmentARButton.Checked) {
                    treatmentsPictureBox.ShowPictures(Resources.AReflex_01_B, Resources.AReflex_01_A);
                } else if(treatmentASButton.Checked) {
                    treatmentsPictureBox.ShowPictures(Resources.AScratch_01_B, Resources.AScratch_01_A);
                } else if(treatmentHydrophobicButton.Checked) {
                    treatmentsPictureBox.ShowPictures(Resources.Hydro_01_B, Resources.Hydro_01_A);
                } else if(treatmentAntiStaticButton.Checked) {
                    treatmentsPictureBox.ShowPictures(Resources.AStatic_01_B, Resources.AStatic_01_A);
                } else if(treatmentUVProtectButton.Checked) {
                    treatmentsPictureBox.ShowPictures(Resources.PUV_01_B, Resources.PUV_01_A);
                } else if(treatmentBlueProtectionButton.Checked) {
                    treatmentsPictureBox.ShowPictures(Resources.PUV_03_B, Resources.PUV_03_A);
                } else if(treatmentPhotoSensitiveButton.Checked) {
                    treatmentsPictureBox.ShowPictures(Resources.PSens_01_B, Resources.PSens_01_A);
                } else if(treatmentPolarizedButton.Checked) {
                    treatmentsPictureBox.ShowPictures(Resources.Pola_01_B, Resources.Pola_01_A);
                } else if(treatmentTintColorsButton.Checked) {
                    treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_A3);
                }
            } else if(ctl == treatments2Button) {
                if(treatmentARButton.Checked) {
                    treatmentsPictureBox.ShowPictures(Resources.AReflex_02_B, Resources.AReflex_02_A);
                } else if(treatmentUVProtectButton.Checked) {
                    treatmentsPictureBox.ShowPictures(Resources.PUV_02_B, Resources.PUV_02_A);
                } else if(treatmentPhotoSensitiveButton.Checked) {
                    treatmentsPictureBox.ShowPictures(Resources.PSens_02_B, Resources.PSens_02_A);
                } else if(treatmentPolarizedButton.Checked) {
                    treatmentsPictureBox.ShowPictures(Resources.Pola_02_B, Resources.Pola_02_A);
                } else if(treatmentTintColorsButton.Checked) {
                    treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_G3);
                }
            } else if(ctl == treatments3Button) {
                if(treatmentARButton.Checked) {
                    treatmentsPictureBox.ShowPictures(Resources.AReflex_03_B, Resources.AReflex_03_A);
                } else if(treatmentPolarizedButton.Checked) {
                    treatmentsPictureBox.ShowPictures(Resources.Pola_03_B, Resources.Pola_03_A);
                } else if(treatmentTintColorsButton.Checked) {
                    treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_M3);
                }
            } else if(ctl == treatments4Button) {
                if(treatmentARButton.Checked) {
                    treatmentsPictureBox.ShowPictures(Resources.AReflex_04_B, Resources.AReflex_04_A);
                } else if(treatmentTintColorsButton.Checked) {
                    treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_R3);
                } else if(treatmentPolarizedButton.Checked) {
                    treatmentsPictureBox.ShowPictures(Resources.Pola_04_B, Resources.Pola_04_A);
                }
            } else if(ctl == treatments5Button) {
                treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_V3);
            } else if(ctl == treatments6Button) {
                treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_Z3);
            } else if(ctl == treatments7Button) {
                treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_DY3);
            } else if(ctl == treatments8Button) {
                treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_DG3);
            } else if(ctl == treatments9Button) {
                treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_DM3);
            } else if(ctl == treatments10Button) {
                treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_DR3);
            } else if(ctl == treatments11Button) {
                treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_DV3);
            } else if(ctl == treatments12Button) {
                treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_DZ3);
            }
            // Reached whichever branch ran, including when ctl matched no bottom button.
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Maps each material side button to its own picture through a chain of reference
        /// comparisons. Unlike the treatment handlers it changes no cursor and reads no Checked
        /// state, and a control that matches none of the nine buttons leaves the pane unchanged.
        /// </summary>
        private void MaterialsSideButtons(Control ctl) {
            // Each button shows exactly one material image with a transition. The material image
            // is looked up by the button alone, so the order of these tests does not change the
            // result.
            if(ctl == matOrganic150Button) {
                matPictureBox.ShowPictureWithTransition(Resources.Mat_Organic_150);
            } else if(ctl == matGlass152Button) {
                matPictureBox.ShowPictureWithTransition(Resources.Mat_Glass_152);
            } else if(ctl == matOrganic153Button) {
                matPictureBox.ShowPictureWithTransition(Resources.Mat_Organic_153);
            } else if(ctl == matOrganic156Button) {
                matPictureBox.ShowPictureWithTransition(Resources.Mat_Organic_156);
            } else if(ctl == matPoly159Button) {
                matPictureBox.ShowPictureWithTransition(Resources.Mat_Poly_159);
            } else if(ctl == matOrganic161Button) {
                matPictureBox.ShowPictureWithTransition(Resources.Mat_Organic_161);
            } else if(ctl == matGlass170Button) {
                matPictureBox.ShowPictureWithTransition(Resources.Mat_Glass_170);
            } else if(ctl == matOrganic167Button) {
                matPictureBox.ShowPictureWithTransition(Resources.Mat_Organic_167);
            } else if(ctl == matOrganic174Button) {
                // The last comparison; a control that gets this far without a match does nothing.
                matPictureBox.ShowPictureWithTransition(Resources.Mat_Organic_174);
            }
        }
    }
}
