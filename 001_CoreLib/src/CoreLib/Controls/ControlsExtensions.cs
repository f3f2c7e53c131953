/*
 * Extension methods that put bitmaps into WinForms picture boxes in several ways: a letterboxed
 * copy, a vertically centred fit, a side-by-side comparison through a PictureBoxSlider, or an
 * animated fade driven by a Windows Forms timer. The slider, timer and fade images live in static
 * fields. So there is one slider and one running fade for the whole process, whatever picture box
 * is passed. Each method that shows something new first disposes any existing slider.
 * ShowPictureWithTransition also stops and disposes the previous timer before starting its own,
 * and Timer_Tick then reads the fields it captured until the fade ends.
 */
using CoreLib.Drawing;
using CoreLib.OSInfo;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Automation;
using System.Windows.Forms;

namespace CoreLib.Controls
{
    public static class ControlsExtensions
    {
        /// <summary>
        /// These are the fade endpoints, captured by ShowPictureWithTransition and read on every
        /// Timer_Tick. oldImage is whatever the picture box showed at the start, which may be a
        /// frame composed by an earlier fade.
        /// </summary>
        static Bitmap oldImage;
        static Bitmap newImage;
        static Timer timer;
        /// <summary>
        /// Progress of the current fade in percent units. It is reset to 0 on each start and
        /// advanced by 20 or 40 per tick.
        /// </summary>
        static int step;

        /// <summary>
        /// The single slider alive at a time. Every Show and Clear method disposes it first, and
        /// SetSplitterOrientation acts only while it is set.
        /// </summary>
        static PictureBoxSlider pictureBoxSlider;

        public static void ClearPicture(this PictureBox pictureBox)
        {
            // The slider is disposed before the image is cleared, so a later
            // SetSplitterOrientation does nothing until ShowPictures runs again.
            if (pictureBoxSlider != null)
            {
                pictureBoxSlider.Dispose();
                pictureBoxSlider = null;
            }

            pictureBox.Image = null;
        }

        public static void SetSplitterOrientation(this PictureBox pictureBox, Orientation splitterOrientation)
        {
            // Does nothing when no slider has been created by ShowPictures.
            if (pictureBoxSlider != null)
            {
                pictureBoxSlider.SliderOrientation = splitterOrientation;
                pictureBoxSlider.Invalidate();
            }
        }

        public static void ShowPictures(this PictureBox pictureBox, Bitmap baseImage, Bitmap overlayImage,  Orientation sliderOrientation = Orientation.Vertical, string baseText = null, string overlayText = null)
        {
            if (pictureBoxSlider != null)
            {
                pictureBoxSlider.Dispose();
                pictureBoxSlider = null;
            }
            // The slider is built on the picture box with the base image. Then the overlay,
            // orientation, captions and a black grip are set, and a repaint is requested.
            pictureBoxSlider = new PictureBoxSlider(pictureBox, baseImage, null);
            pictureBoxSlider.OverlayImage = overlayImage;
            pictureBoxSlider.SliderOrientation = sliderOrientation;
            pictureBoxSlider.BaseText = baseText;
            pictureBoxSlider.OverlayText = overlayText;
            pictureBoxSlider.GripColor = Color.Black;
            pictureBoxSlider.Invalidate();            
        }
        
        public static void ShowPicture(this PictureBox pictureBox, Bitmap image, bool autoSizeAndCentered = false)
        {
            if (pictureBoxSlider != null)
            {
                pictureBoxSlider.Dispose();
                pictureBoxSlider = null;
            }

            // Resizes the box to the image's pixel size and assigns the caller's bitmap itself
            // rather than a copy.
            if (autoSizeAndCentered)
            {
                pictureBox.Image = null;
                pictureBox.Size = image.Size;
                pictureBox.Image = image;
            }
            else
            {
                // Any exception, such as the one from creating a bitmap for a zero-sized box, is
                // swallowed and leaves the current image in place.
                try
                {
                    // Otherwise a fitted copy is rendered into a 24-bit bitmap the size of the
                    // box. It is filled with the box's back color wherever the image does not
                    // reach.
                    using (Bitmap bitmap = new Bitmap(pictureBox.Width, pictureBox.Height, PixelFormat.Format24bppRgb))
                    {
                        using (Graphics destGraph = Graphics.FromImage(bitmap))
                        {
                            destGraph.Clear(pictureBox.BackColor);
                            destGraph.InterpolationMode = InterpolationMode.HighQualityBicubic;
                            destGraph.SmoothingMode = SmoothingMode.HighQuality;
                            Rectangle srcRectangle = new Rectangle(0, 0, image.Width, image.Height);
                            Rectangle destRectangle;
                            // Compares aspect ratios to choose which edge to fit. For a 400x300
                            // box (1.33) and an 800x400 image (2.0), the image is wider, so it
                            // fills the width with height 400 / 2.0 = 200 and is drawn at the top
                            // as (0,0,400,200).
                            if ((double)pictureBox.Width / (double)pictureBox.Height < (double)image.Width / (double)image.Height)
                            {
                                int adjustedPictureBoxHeight = Convert.ToInt32(pictureBox.Width / ((double)image.Width / (double)image.Height));
                                destRectangle = new Rectangle(0, 0, pictureBox.Width, adjustedPictureBoxHeight);
                            }
                            else
                            {
                                // When the image is narrower than the box, it fills the height and
                                // is centred horizontally. For a 400x300 box and a 300x600 image,
                                // width = 300 / 2.0 = 150 and x = (400 - 150) / 2 = 125.
                                int adjustedPictureBoxWidth = Convert.ToInt32(pictureBox.Height / ((double)image.Height / (double)image.Width));
                                destRectangle = new Rectangle((pictureBox.Width - adjustedPictureBoxWidth) / 2, 0, adjustedPictureBoxWidth, pictureBox.Height);
                            }
                            destGraph.DrawImage(image, destRectangle, srcRectangle, GraphicsUnit.Pixel);
                        }
                        // A clone is assigned because the working bitmap is disposed when the
                        // using block ends.
                        pictureBox.Image = bitmap.Clone() as Bitmap;
                    }
                }
                catch
                {
                }
            }
        }

        static PictureBox ctlPictureBox;
        static bool transitionFromBlack;      

        /// <summary>
        /// Starts a fade from the box's current image to the new one. Timer_Tick runs on the UI
        /// thread at a requested 10 ms interval until step passes its end value.
        /// </summary>
        public static void ShowPictureWithTransition(this PictureBox pictureBox, Bitmap image, bool fromBlack = false)
        {
            // State is captured into the statics before the old timer is torn down. A fade already
            // running is abandoned, and its last frame becomes the new oldImage.
            oldImage = pictureBox.Image as Bitmap;
            ctlPictureBox = pictureBox;
            newImage = image;
            transitionFromBlack = fromBlack;

            if (pictureBoxSlider != null)
            {
                pictureBoxSlider.Dispose();
                pictureBoxSlider = null;
            }

            // Unhooks and disposes the previous timer, so two timers never drive the shared fields
            // at once.
            if (timer != null)
            {
                timer.Stop();
                timer.Tick -= Timer_Tick;
                timer.Dispose();
            }

            step = 0;
            timer = new Timer();
            timer.Tick += Timer_Tick;
            timer.Interval = 10;
            timer.Start();
        }
        

        /// <summary>
        /// Builds one frame per tick on a black canvas the size of the box. It then assigns a
        /// clone, because the canvas is disposed on return.
        /// </summary>
        private static void Timer_Tick(object sender, EventArgs e)
        {
            using (Bitmap bmp = new Bitmap(ctlPictureBox.Size.Width, ctlPictureBox.Size.Height))
            using (Graphics graph = Graphics.FromImage(bmp))
            {
                graph.Clear(Color.Black);

                // From-black mode steps by 40 per tick. At 40 and 80 the old image is drawn at
                // opacity 0.6 and 0.4. At 120, 160 and 200 the new image comes in at 0.2, 0.6 and
                // 1.0, and at 240 the timer stops.
                if (transitionFromBlack)
                {
                    step += 40;

                    if (step <= 100)
                    {
                        // When the image for the current phase is null, no frame is assigned and
                        // the tick only advances step.
                        if (oldImage != null)
                        {
                            var cImg = Imaging.ImageTransparency.ChangeOpacity(oldImage, (100 - step) / 100f);

                            graph.DrawImage(cImg, 0, 0, ctlPictureBox.Width, ctlPictureBox.Height);
                            ctlPictureBox.Image = bmp.Clone() as Bitmap;
                            return;
                        }
                    }
                    else if (step > 100 && step <= 200)
                    {
                        if (newImage != null)
                        {
                            var cImg = Imaging.ImageTransparency.ChangeOpacity(newImage, (step - 100) / 100f);

                            graph.DrawImage(cImg, 0, 0, ctlPictureBox.Width, ctlPictureBox.Height);
                            ctlPictureBox.Image = bmp.Clone() as Bitmap;
                            return;
                        }
                    }
                    else
                    {
                        // Ends the fade; the last assigned frame stays as the box's image.
                        timer.Stop();
                        timer.Tick -= Timer_Tick;
                        timer.Dispose();
                    }

                }
                else
                {
                    // Cross-fade mode steps by 20 per tick. At 20, 40, 60, 80 and 100 the old
                    // image is drawn fully and the new one is drawn over it with that percentage
                    // as opacity. At 120 the timer stops.
                    step += 20;

                    if (step <= 100)
                    {
                        if (oldImage != null)
                        {
                            // Both images are stretched to the box size; if newImage is null, the
                            // frame shows only the old image.
                            graph.DrawImage(oldImage, 0, 0, ctlPictureBox.Width, ctlPictureBox.Height);
                            ctlPictureBox.Image = bmp.Clone() as Bitmap;
                        }
                        if (newImage != null)
                        {
                            var cImg = Imaging.ImageTransparency.ChangeOpacity(newImage, step / 100f);

                            graph.DrawImage(cImg, 0, 0, ctlPictureBox.Width, ctlPictureBox.Height);
                            ctlPictureBox.Image = bmp.Clone() as Bitmap;
                            return;
                        }
                    }
                    else
                    {
                        timer.Stop();
                        timer.Tick -= Timer_Tick;
                        timer.Dispose();
                    }
                }
            }         
        }

        public static void EnableTabletModeKeyBoard(this Form form)
        {
            if (OperatingSystemExtensions.IsWindows10(Environment.OSVersion))
            {
                var element = AutomationElement.FromHandle(form.Handle);
            }
        }
        /// <summary>
        /// Fits the image to the box width and centres it vertically on a 24-bit canvas in the
        /// box's back color. As in ShowPicture, failures are swallowed and a clone is assigned.
        /// </summary>
        public static void ShowImageStretched(this PictureBox pictureBox, Bitmap image)
        {
            try
            {
                using (Bitmap bitmap = new Bitmap(pictureBox.Width, pictureBox.Height, PixelFormat.Format24bppRgb))
                {
                    using (Graphics destGraph = Graphics.FromImage(bitmap))
                    {
                        destGraph.Clear(pictureBox.BackColor);
                        destGraph.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        destGraph.SmoothingMode = SmoothingMode.HighQuality;
                        Rectangle srcRectangle = new Rectangle(0, 0, image.Width, image.Height);
                        Rectangle destRectangle;
                        if ((double)pictureBox.Width / (double)pictureBox.Height < (double)bitmap.Width / (double)bitmap.Height)
                        {
                            int adjustedPictureBoxHeight = Convert.ToInt32(pictureBox.Width / ((double)image.Width / (double)image.Height));
                            destRectangle = new Rectangle(0, 0, pictureBox.Width, adjustedPictureBoxHeight);
                        }
                        else
                        {
                            // The height follows the image aspect from the box width. For a
                            // 400x300 box and an 800x400 image, height = 400 / 2.0 = 200 and y =
                            // (300 - 200) / 2 = 50.
                            int adjustedPictureBoxWidth = Convert.ToInt32(pictureBox.Width / ((double)image.Width / (double)image.Height));
                            destRectangle = new Rectangle(0, (pictureBox.Height - adjustedPictureBoxWidth) / 2, pictureBox.Width, adjustedPictureBoxWidth);
                        }
                        destGraph.DrawImage(image, destRectangle, srcRectangle, GraphicsUnit.Pixel);
                    }
                    pictureBox.Image = bitmap.Clone() as Bitmap;
                }
            }
            catch
            {
            }
        }
    }
}
