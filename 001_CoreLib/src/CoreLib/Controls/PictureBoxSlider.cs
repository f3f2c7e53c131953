/*
 * Turns an existing PictureBox into a before/after image comparer by subscribing to its mouse,
 * paint and resize events. The base image is scaled once into PictureBox.Image as a background,
 * and that background is rebuilt only after a resize. On each paint, the overlay image is drawn
 * over the region on one side of a draggable grip, then the divider, the grip and optional labels
 * are drawn on top. The grip rectangle is the shared state. Initialize centres it, HandleCursor
 * decides whether a press will drag it, HandleMouseMovement moves and clamps it, and every drawing
 * method reads its centre. Dispose detaches the handlers but leaves the PictureBox and images to
 * the caller.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using CoreLib.Drawing;

namespace CoreLib.Controls
{
    /// <summary>
    /// 영상 비교기 Control
    /// </summary>
    public sealed class PictureBoxSlider : IDisposable
    {
        #region Variables
        // constants
        private const int SLIDER_WIDTH = 2;                     // 분할기선 굵기
        /// <summary>
        /// Pen width of the arrow marks drawn inside the grip.
        /// </summary>
        private const int GRIP_SIGN_SIZE = 4;                   // 분할기 손잡이 표시 크기
        /// <summary>
        /// Default grip diameter in pixels, used by Initialize.
        /// </summary>
        private const int GRIP_SIZE = 60;                       // 분할기 손잡이 크기

        /// <summary>
        /// The control whose events and Image this object drives; it is never replaced after
        /// construction.
        /// </summary>
        private PictureBox pictureBox;

        // state flags
        private bool isClicked;		                            // 마우스 클릭 여부
        /// <summary>
        /// Last mouse position seen. Each move subtracts it to get the per-event drag delta, so it
        /// must be refreshed on every move.
        /// </summary>
        private Point originPoint;	                            // 원점
        /// <summary>
        /// Set while hovering over the grip before the button goes down. A left press then drags
        /// the grip only if the pointer was already over it.
        /// </summary>
        private bool isMoving;		                            // 이동 상태 여부
        /// <summary>
        /// False means the background bitmap must be rebuilt on the next paint. ResizeEvent clears
        /// it.
        /// </summary>
        private bool paintBkImg;
        /// <summary>
        /// Makes the first paint centre the grip once. Later resizes keep the grip where it is.
        /// </summary>
        private bool initialized;
        /// <summary>
        /// Grip bounds in PictureBox coordinates. Its centre is the split position used by every
        /// drawing method.
        /// </summary>
        private Rectangle grip;			                        // 분할기 손잡이
        #endregion

        #region Properties
        /// <summary>
        /// Read only when the background is built. A new value therefore shows only after the next
        /// resize.
        /// </summary>
        public Bitmap BaseImage { get; set; }
        /// <summary>
        /// Null skips the overlay entirely, leaving only the background, divider and grip.
        /// </summary>
        public Bitmap OverlayImage { get; set; }
        /// <summary>
        /// Labels are drawn only when both BaseText and OverlayText are non-empty.
        /// </summary>
        public string BaseText { get; set; }
        public string OverlayText { get; set; }

        // 분할기 방향
        private Orientation sliderOrientation = Orientation.Vertical;
        /// <summary>
        /// Setting this re-centres the grip through Initialize and repaints, so any dragged split
        /// position is lost.
        /// </summary>
        public Orientation SliderOrientation
        {
            get => sliderOrientation;
            set
            {
                sliderOrientation = value;
                this.Initialize();
                this.Invalidate();
            }
        }

        // 분할기 색상
        public Color SpliderColor { get; set; } = Color.LightGray;

        // 분할기 선굵기
        public int SliderWidth { get; set; } = SLIDER_WIDTH;

        // 손잡이 색상
        public Color GripColor { get; set; } = Color.White;

        // 손잡이 크기
        public int GripSize { get; set; } = GRIP_SIZE;
        #endregion

        #region Constructors
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="pictureBox"></param>
        /// <param name="baseImage"></param>
        /// <param name="baseText"></param>
        public PictureBoxSlider(PictureBox pictureBox, Bitmap baseImage, string baseText = null)
        {
            // Only the base image and its label are set here; the overlay is supplied later
            // through its property.
            this.pictureBox = pictureBox;
            this.BaseImage = baseImage;
            this.BaseText = baseText;

            // From here on this object reacts to the PictureBox's events until Dispose removes
            // these handlers.
            this.pictureBox.MouseDown += new MouseEventHandler(this.MouseDownEvent);
            this.pictureBox.MouseUp += new MouseEventHandler(this.MouseUpEvent);
            this.pictureBox.MouseMove += new MouseEventHandler(this.MouseMoveEvent);
            this.pictureBox.Paint += new PaintEventHandler(this.PaintEvent);
            this.pictureBox.Resize += new EventHandler(this.ResizeEvent);
        }
        #endregion

        #region Methods
        /// <summary>
        /// PictureBox erase event
        /// </summary>
        public void Dispose()
        {
            // Removing with new delegate instances works because delegates compare equal by target
            // and method. The background bitmap and images are left undisposed.
            this.pictureBox.MouseDown -= new MouseEventHandler(this.MouseDownEvent);
            this.pictureBox.MouseUp -= new MouseEventHandler(this.MouseUpEvent);
            this.pictureBox.MouseMove -= new MouseEventHandler(this.MouseMoveEvent);
            this.pictureBox.Paint -= new PaintEventHandler(this.PaintEvent);
            this.pictureBox.Resize -= new EventHandler(this.ResizeEvent);
        }
        public void Invalidate()
        {
            this.pictureBox.Invalidate();
        }

        /// <summary>
        /// 마우스 클릭 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MouseDownEvent(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag, and the press point becomes the first reference
            // for the move deltas.
            if (e.Button == MouseButtons.Left)
            {
                this.isClicked = true;			// 클릭!
                originPoint = new Point(e.X, e.Y);
            }
        }

        /// <summary>
        /// 마우스 Up 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MouseUpEvent(object sender, MouseEventArgs e)
        {
            // Clearing isClicked lets the next paint draw the labels again, since they are hidden
            // during a drag.
            isClicked = false;
            isMoving = false;
            this.pictureBox.Invalidate();
        }

        /// <summary>
        /// 마우스 무브 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MouseMoveEvent(object sender, MouseEventArgs e)
        {
            // While the button is held, moves drag the grip. Otherwise they only update the cursor
            // and the isMoving hover state.
            if (this.isClicked)
            {
                this.HandleMouseMovement(e);
            }
            else
            {
                this.HandleCursor(e);
            }
        }

        /// <summary>
        /// 페인트 이벤트
        /// 두개의 영상을 합쳐서 보여준다
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PaintEvent(object sender, PaintEventArgs e)
        {
            // Any exception during painting is swallowed, so a failing step simply leaves that
            // frame partly drawn.
            try
            {
                //고화질
                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

                // The flag is set before drawing, so a failed background build is not retried
                // until the next resize.
                if (!paintBkImg)
                {
                    paintBkImg = true;
                    this.DrawBkImage();
                }

                if (!initialized)
                {
                    this.initialized = true;
                    this.Initialize();
                }

                // Drawing order is layered: overlay over the background, then the divider and
                // grip, then the labels on top.
                this.DrawOverlayImage(e.Graphics);
                this.DrawSlider(e.Graphics);
                if (!this.isClicked)
                {
                    this.DrawText(e.Graphics);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 픽쳐박스 크기 변경 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResizeEvent(object sender, EventArgs e)
        {
            // Only the background is rebuilt for the new size. The grip keeps its old position and
            // is not clamped to the new bounds.
            this.paintBkImg = false;
            this.pictureBox.Invalidate();
        }

        /// <summary>
        /// 마우스 이동 처리 이벤트
        /// </summary>
        /// <param name="e"></param>
        private void HandleMouseMovement(MouseEventArgs e)
        {
            // Movement is applied on one axis only: X for a vertical divider, Y for a horizontal
            // one.
            if (isMoving)
            {
                if (sliderOrientation == Orientation.Vertical)
                { // 수직방향
                    int left = grip.Width / 2;
                    grip.X += e.X - originPoint.X;
                    // The clamps keep the grip centre inside the box. For example, with a 60-pixel
                    // grip in a 400-pixel-wide box, grip.X stays within -30..370, so the centre
                    // stays within 0..400.
                    if (grip.X < -left)
                    {
                        grip.X = -left;
                    }
                    if (grip.Right - left > pictureBox.Width)
                    {
                        grip.X = pictureBox.Width - grip.Width + left;
                    }
                }
                else
                { // 수평방향
                    int top = grip.Height / 2;
                    grip.Y += e.Y - originPoint.Y;
                    if (grip.Y < -top)
                    {
                        grip.Y = -top;
                    }
                    if (grip.Bottom - top > pictureBox.Height)
                    {
                        grip.Y = pictureBox.Height - grip.Height + top;
                    }
                }
            }
            // Updated even when not moving, so each delta covers only the distance since the
            // previous event.
            originPoint = new Point(e.X, e.Y);

            this.pictureBox.Invalidate();
        }

        /// <summary>
        /// 마우스 커서 이벤트 처리
        /// </summary>
        /// <param name="e"></param>
        private void HandleCursor(MouseEventArgs e)
        {
            // Hit-testing happens only while no button is held, which fixes whether a later press
            // grabs the grip.
            originPoint = new Point(e.X, e.Y);

            if (grip.Contains(originPoint))
            {
                this.pictureBox.Cursor = sliderOrientation == Orientation.Horizontal ? Cursors.HSplit : Cursors.VSplit;
                isMoving = true;
            }
            else
            {
                this.pictureBox.Cursor = Cursors.Default;
                isMoving = false;
            }
        }

        /// <summary>
        /// 메타이미지 작성
        /// </summary>
        private void DrawBkImage()
        {
            // Any failure here, such as a zero-sized PictureBox making the Bitmap constructor
            // throw, is swallowed and leaves the previous Image in place.
            try
            {
                // 배경 영상
                using (Bitmap bkImg = new Bitmap(this.pictureBox.Width, this.pictureBox.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
                {
                    // 비트맵 drawing
                    using (Graphics g = Graphics.FromImage(bkImg))
                    {
                        g.Clear(this.pictureBox.BackColor);
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        g.SmoothingMode = SmoothingMode.HighQuality;

                        // The whole base image is used as the source rectangle.
                        Rectangle tgtR = new Rectangle(0, 0, this.BaseImage.Width, this.BaseImage.Height);
                        Rectangle tmpRect;

                        // Calculates the mode to draw the image inside the PictureBox
                        if (((double)this.pictureBox.Width / (double)this.pictureBox.Height) < ((double)bkImg.Width / (double)bkImg.Height))
                        {
                            // new calculations to fix distorted images - the image is stretched from the top
                            int scale = Convert.ToInt32((double)this.pictureBox.Width / ((double)bkImg.Width / (double)bkImg.Height));

                            // Shown for reference only as the first branch. Because bkImg has the
                            // PictureBox's own size, both ratios are equal, so the else branch
                            // runs. For 400x300, scale = 300 / 0.75 = 400, giving a rectangle of
                            // (0,0,400,300) and stretching the base image to the full box.
                            tmpRect = new Rectangle(0, 0,
                                this.pictureBox.Width, scale);
                        }
                        else
                        {
                            // calculates the scale
                            int scale = Convert.ToInt32((double)this.pictureBox.Height / ((double)bkImg.Height / (double)bkImg.Width));
                            // Rounding in the ratio arithmetic can make scale differ from Width by
                            // a pixel, which shifts X by at most that amount.
                            tmpRect = new Rectangle((this.pictureBox.Width - scale) / 2, 0, scale, this.pictureBox.Height);
                        }
                        g.DrawImage(this.BaseImage, tmpRect, tgtR, GraphicsUnit.Pixel);
                    }

                    // 영상 생성
                    this.pictureBox.Image = bkImg.Clone() as Bitmap;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 분할선 및 손잡이 그리기
        /// </summary>
        /// <param name="g"></param>
        private void DrawSlider(Graphics g)
        {
            // An empty grip means nothing has been laid out yet, so no divider is drawn.
            if (!this.grip.IsEmpty)
            {
                // Alpha 127 makes the divider and grip about half transparent over the images.
                Color color = Color.FromArgb(127, SpliderColor);

                switch (sliderOrientation)
                {
                    case Orientation.Horizontal:
                        // Horizontal divider: two thin rectangles at the grip centre's Y, running
                        // from the left edge to the grip and from the grip to the right edge,
                        // leaving a GripSize gap.
                        Point centerPoint = this.grip.GetCenterPoint();

                        using (Pen lightGrayPen = new Pen(color, SLIDER_WIDTH))
                        {
                            using (Pen whitePen = new Pen(this.GripColor, GRIP_SIGN_SIZE))
                            {
                                // 선분그리기
                                g.DrawRectangle(lightGrayPen, 0, centerPoint.Y, centerPoint.X - this.GripSize / 2, this.SliderWidth); // 좌측 선분
                                g.DrawRectangle(lightGrayPen, centerPoint.X + this.GripSize / 2, centerPoint.Y, this.pictureBox.Width - centerPoint.X - GripSize / 2, this.SliderWidth); // 우측 선분

                                // 손잡이 그리기
                                g.DrawEllipse(lightGrayPen, grip);
                                g.FillEllipse(new SolidBrush(color), grip);
                                // With the default GripSize of 60, arrowSize is 10. The marks are
                                // chevrons whose tips sit 20 pixels above and below the centre,
                                // pointing up and down.
                                int arrowSize = GripSize / 6;
                                g.DrawLine(whitePen, centerPoint.X, centerPoint.Y - 2 * arrowSize, centerPoint.X - arrowSize, centerPoint.Y - arrowSize); // 좌측 상단 화살표
                                g.DrawLine(whitePen, centerPoint.X, centerPoint.Y - 2 * arrowSize, centerPoint.X + arrowSize, centerPoint.Y - arrowSize); // 우측 상단 화살표
                                g.DrawLine(whitePen, centerPoint.X, centerPoint.Y + 2 * arrowSize, centerPoint.X - arrowSize, centerPoint.Y + arrowSize); // 좌측 하단측 화살표
                                g.DrawLine(whitePen, centerPoint.X, centerPoint.Y + 2 * arrowSize, centerPoint.X + arrowSize, centerPoint.Y + arrowSize); // 우측 하단 화살표
                            }
                        }
                        break;

                    // Vertical divider: the same layout rotated, with segments above and below the
                    // grip at the centre's X.
                    case Orientation.Vertical:
                        Point centerPoint1 = this.grip.GetCenterPoint();

                        using (Pen lightGrayPen = new Pen(color, SLIDER_WIDTH))
                        {
                            using (Pen whitePen = new Pen(this.GripColor, GRIP_SIGN_SIZE))
                            {
                                // 선분그리기
                                g.DrawRectangle(lightGrayPen, centerPoint1.X, 0, this.SliderWidth, centerPoint1.Y - this.GripSize / 2);
                                g.DrawRectangle(lightGrayPen, centerPoint1.X, centerPoint1.Y + GripSize / 2, this.SliderWidth, this.pictureBox.Height - centerPoint1.Y - GripSize / 2);

                                // 손잡이 그리기
                                g.DrawEllipse(lightGrayPen, this.grip);
                                g.FillEllipse(new SolidBrush(color), this.grip);
                                // The marks are chevrons with tips 2 * arrowSize to the left and
                                // right of the centre, pointing left and right.
                                int arrowSize = GripSize / 6;
                                g.DrawLine(whitePen, centerPoint1.X - 2 * arrowSize, centerPoint1.Y, centerPoint1.X - arrowSize, centerPoint1.Y - arrowSize);
                                g.DrawLine(whitePen, centerPoint1.X - 2 * arrowSize, centerPoint1.Y, centerPoint1.X - arrowSize, centerPoint1.Y + arrowSize);
                                g.DrawLine(whitePen, centerPoint1.X + 2 * arrowSize, centerPoint1.Y, centerPoint1.X + arrowSize, centerPoint1.Y - arrowSize);
                                g.DrawLine(whitePen, centerPoint1.X + 2 * arrowSize, centerPoint1.Y, centerPoint1.X + arrowSize, centerPoint1.Y + arrowSize);
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 텍스트 그리기
        /// </summary>
        /// <param name="g"></param>
        private void DrawText(Graphics g)
        {
            // Labels need an empty-free grip and a font from the PictureBox's parent; a null
            // parent throws here and is swallowed by PaintEvent.
            if (this.grip.IsEmpty == false && this.pictureBox.Parent.Font != null)
            {
                if (!String.IsNullOrEmpty(this.BaseText) && !String.IsNullOrEmpty(this.OverlayText))
                {
                    using (Font f = new Font(this.pictureBox.Parent.Font, FontStyle.Bold))
                    {
                        // Label boxes are filled with the half-transparent slider colour and
                        // outlined with a half-transparent grip colour, while the text uses the
                        // opaque grip colour.
                        Color c = Color.FromArgb(127, this.SpliderColor);
                        Color fc = Color.FromArgb(127, this.GripColor);
                        Size textSize = g.MeasureString(this.BaseText, f).ToSize();
                        Size textSizeOverlay = g.MeasureString(this.OverlayText, f).ToSize();
                        // The size of "M" is the spacing unit for gaps and box padding.
                        Size spaceSize = g.MeasureString("M", f).ToSize();
                        Point centerPoint = this.grip.GetCenterPoint();

                        using (Brush textBrush = new SolidBrush(this.GripColor))
                        {
                            using (Brush splitterTextBrush = new SolidBrush(c))
                            {
                                using (Pen splitterPen = new Pen(fc, SliderWidth))
                                {
                                    switch (sliderOrientation)
                                    {
                                        case Orientation.Horizontal:

                                            // Both labels share the larger width and height so
                                            // their boxes match in size.
                                            int maxWidth = textSize.Width > textSizeOverlay.Width ? textSize.Width : textSizeOverlay.Width;
                                            int maxHeight = textSize.Height > textSizeOverlay.Height ? textSize.Height : textSizeOverlay.Height;

                                            int x1 = centerPoint.X - maxWidth / 2;
                                            // The base label sits above the grip and the overlay
                                            // label below it. For example, with centre Y 150,
                                            // label height 15, "M" height 15 and a 60-pixel grip:
                                            // y1 = 150 - 15 - 15 - 37 = 83 and y2 = 150 + 15 + 37
                                            // = 202.
                                            int y1 = centerPoint.Y - maxHeight - spaceSize.Height - (spaceSize.Height + this.grip.Height) / 2;

                                            int x2 = centerPoint.X - maxWidth / 2;
                                            int y2 = centerPoint.Y + spaceSize.Height + (spaceSize.Height + this.grip.Height) / 2;

                                            Rectangle splitterRect1 = new Rectangle(x1, y1, maxWidth, maxHeight);
                                            // Inflating by a quarter of the "M" size pads each box
                                            // on every side around the text.
                                            splitterRect1.Inflate(spaceSize.Width / 4, spaceSize.Height / 4);

                                            Rectangle splitterRect2 = new Rectangle(x2, y2, maxWidth, maxHeight);
                                            splitterRect2.Inflate(spaceSize.Width / 4, spaceSize.Height / 4);

                                            g.FillRectangle(splitterTextBrush, splitterRect1);
                                            g.DrawRectangle(splitterPen, splitterRect1);
                                            // The text is centred horizontally inside the shared
                                            // width.
                                            g.DrawString(this.BaseText, f, textBrush, x1 + (maxWidth - textSize.Width) / 2, y1);

                                            g.FillRectangle(splitterTextBrush, splitterRect2);
                                            g.DrawRectangle(splitterPen, splitterRect2);
                                            g.DrawString(this.OverlayText, f, textBrush, x2 + (maxWidth - textSizeOverlay.Width) / 2, y2);
                                            break;

                                        case Orientation.Vertical:
                                            int maxWidth1 = textSize.Width > textSizeOverlay.Width ? textSize.Width : textSizeOverlay.Width;
                                            int maxHeight1 = textSize.Height > textSizeOverlay.Height ? textSize.Height : textSizeOverlay.Height;

                                            // The base label is placed left of the grip and the
                                            // overlay label right of it, each half a grip plus
                                            // half an "M" away from the centre.
                                            int x11 = centerPoint.X - maxWidth1 - (spaceSize.Width + this.grip.Width) / 2;
                                            int y11 = centerPoint.Y - maxHeight1 / 2;

                                            int x21 = centerPoint.X + (spaceSize.Width + this.grip.Width) / 2;
                                            int y21 = centerPoint.Y - maxHeight1 / 2;

                                            // The boxes, and the text drawn in them, are pushed
                                            // one more "M" width outward from the grip.
                                            Rectangle splitterRect3 = new Rectangle(x11 - spaceSize.Width, y11, maxWidth1, maxHeight1);
                                            splitterRect3.Inflate(spaceSize.Width / 4, spaceSize.Height / 4);

                                            Rectangle splitterRect4 = new Rectangle(x21 + spaceSize.Width, y21, maxWidth1, maxHeight1);
                                            splitterRect4.Inflate(spaceSize.Width / 4, spaceSize.Height / 4);

                                            g.FillRectangle(splitterTextBrush, splitterRect3);
                                            g.DrawRectangle(splitterPen, splitterRect3);
                                            g.DrawString(this.BaseText, f, textBrush, x11 - spaceSize.Width + (maxWidth1 - textSize.Width) / 2, y11);

                                            g.FillRectangle(splitterTextBrush, splitterRect4);
                                            g.DrawRectangle(splitterPen, splitterRect4);
                                            g.DrawString(this.OverlayText, f, textBrush, x21 + spaceSize.Width + (maxWidth1 - textSizeOverlay.Width) / 2, y21);

                                            break;
                                    }
                                }
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Overlay image 그리기
        /// </summary>
        /// <param name="g"></param>
        private void DrawOverlayImage(Graphics g)
        {
            // Only the part on one side of the split is redrawn from the overlay, so the
            // background shows through on the other side.
            if (this.OverlayImage != null)
            {
                switch (sliderOrientation)
                {
                    case Orientation.Horizontal:
                        // Source rows are scaled by the ratio of image height to box height. For
                        // example, a 1200-pixel-high overlay in a 300-pixel box gives scaleY 4, so
                        // a centre at Y 150 copies the top 600 rows into rows 0..150.
                        double scaleY = (double)this.OverlayImage.Height / (double)this.pictureBox.Height;

                        // 상변
                        Rectangle tmpRect1 = new Rectangle(0, 0, this.OverlayImage.Width, Convert.ToInt32(scaleY * this.grip.GetCenterPoint().Y));
                        Rectangle tgtRect1 = new Rectangle(0, 0, this.pictureBox.Width, this.grip.GetCenterPoint().Y);
                        g.DrawImage(this.OverlayImage, tgtRect1, tmpRect1, GraphicsUnit.Pixel);
                        break;

                    case Orientation.Vertical:
                        // Same mapping along X: the overlay columns left of the proportional split
                        // are stretched into the box area left of the grip centre.
                        double scaleX = (double)this.OverlayImage.Width / (double)this.pictureBox.Width;

                        // 좌변
                        Rectangle tmpRect3 = new Rectangle(0, 0, Convert.ToInt32(scaleX * this.grip.GetCenterPoint().X), this.OverlayImage.Height);
                        Rectangle tgtRect3 = new Rectangle(0, 0, this.grip.GetCenterPoint().X, this.pictureBox.Height);
                        g.DrawImage(this.OverlayImage, tgtRect3, tmpRect3, GraphicsUnit.Pixel);
                        break;
                }
            }
        }

        /// <summary>
        /// 그리기전에 초기화
        /// </summary>
        private void Initialize()
        {
            // Centres a GripSize square in the box. For a 400x300 box and a grip of 60, this gives
            // (170, 120, 60, 60).
            this.grip = new Rectangle((this.pictureBox.Width - this.GripSize) / 2, (this.pictureBox.Height - this.GripSize) / 2, this.GripSize, this.GripSize);
        }
        #endregion
    }
}
