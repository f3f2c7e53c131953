using CoreLib.Dialogs;
using CoreLib.Video;
using System;
using System.Windows.Forms;

namespace RalroNo
{
    /// <summary>
    /// The mirror: shows the camera picture, flipped left to right like a mirror, over the whole
    /// window. The camera is the one of the settings (Cameras, Mirror); with more than one camera
    /// the camera button moves to the next one and keeps it in the settings.
    /// </summary>
    public partial class MirrorForm : Form
    {
        #region Fields

        private readonly Capture capture = new Capture();
        private int deviceIndex;
        private int deviceCount;

        #endregion Fields

        #region Constructor

        public MirrorForm()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Events Methods

        /// <summary>
        /// A stored camera index that is no longer there falls back to the first camera.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            deviceCount = DsDevices.NumberOfVideoCaptureDevices;
            deviceIndex = ((Config.MirrorCamera >= 0) && (Config.MirrorCamera < deviceCount)) ? Config.MirrorCamera : 0;

            cameraButton.Visible = deviceCount > 1;

            OpenCamera();
        }

        private void CameraButton_Click(object sender, EventArgs e)
        {
            capture.CloseDevice();

            deviceIndex = (deviceIndex + 1) % deviceCount;
            Config.MirrorCamera = deviceIndex;
            Config.SaveChanges();

            OpenCamera();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            capture.Dispose();
        }

        #endregion Events Methods

        #region Methods

        /// <summary>
        /// A camera that cannot be opened shows the no-capture-device message and closes the
        /// mirror.
        /// </summary>
        private void OpenCamera()
        {
            try
            {
                capture.OpenDevice(deviceIndex, videoPanel, false, true);
                Text = capture.DeviceName;
                videoPanel.Invalidate();
            }
            catch
            {
                capture.CloseDevice();
                MessageDlg.Show(Properties.Resources.MsgErrorNoCaptureDevice, Properties.Resources.MsgError, MessageBoxButtons.OK);
                BeginInvoke(new Action(Close));
            }
        }

        #endregion Methods
    }
}
