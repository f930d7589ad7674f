using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FPCapture.cache;
using FPCapture.control;
using FPCapture.model;
using FPCapture.util;

namespace FPCapture.Ctrl
{
    /// <summary>
    /// A user's fingerprint images, ten fingers by eight slots, beside the live capture preview. A
    /// click selects a slot, and a captured image is saved into the selected slot.
    /// </summary>
    public class FPView : UserControl
    {
        /// <summary>
        /// Left hand first, thumb to little finger, then the right hand, as in the fingerprint PDF.
        /// </summary>
        private static readonly string[] titles = { "左手拇指", "左手食指", "左手中指", "左手无名指", "左手小指", "右手拇指", "右手食指", "右手中指", "右手无名指", "右手小指" };

        private PictureBox[,] pictures = new PictureBox[10, 8];
        private CtrlFPCapture ctrlFPCapture = new CtrlFPCapture();
        private User user;
        private int fingerIndex;
        private int fingerprintIndex;

        public FPView()
        {
            for (int i = 0; i < 10; i++)
            {
                Label title = new Label();
                title.Text = titles[i];
                title.TextAlign = ContentAlignment.MiddleLeft;
                title.SetBounds(0, i * 54, 78, 50);
                Controls.Add(title);
                for (int j = 0; j < 8; j++)
                {
                    PictureBox pb = new PictureBox();
                    pb.SetBounds(80 + j * 42, i * 54, 40, 50);
                    pb.BorderStyle = BorderStyle.FixedSingle;
                    pb.SizeMode = PictureBoxSizeMode.Zoom;
                    int finger = i, slot = j;
                    pb.MouseClick += (sender, e) => OnPictureClick(finger, slot, e);
                    pictures[i, j] = pb;
                    Controls.Add(pb);
                }
            }
            ctrlFPCapture.SetBounds(420, 0, 190, 245);
            ctrlFPCapture.OnFingerPrintCapturedEvent += OnFingerPrintCaptured;
            Controls.Add(ctrlFPCapture);
            pictures[0, 0].Active = true;
        }

        public ContextMenuStrip Menu { get; set; }

        public CtrlFPCapture CtrlFPCapture
        {
            get { return ctrlFPCapture; }
        }

        /// <summary>
        /// Shows the user's images; null clears them all.
        /// </summary>
        public User User
        {
            get { return user; }
            set
            {
                user = value;
                for (int i = 0; i < 10; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        string path = user == null ? null : user.GetUserFPPath(i, j);
                        pictures[i, j].Image = path == null ? null : PathUtil.LoadBitmap(Path.Combine(Config.Workspace, path));
                    }
                }
            }
        }

        public int SelectedFingerIndex
        {
            get { return fingerIndex; }
            set { SelectSlot(value, fingerprintIndex); }
        }

        public int SelectedFingerprintIndex
        {
            get { return fingerprintIndex; }
            set { SelectSlot(fingerIndex, value); }
        }

        private void SelectSlot(int finger, int slot)
        {
            pictures[fingerIndex, fingerprintIndex].Active = false;
            fingerIndex = finger;
            fingerprintIndex = slot;
            pictures[fingerIndex, fingerprintIndex].Active = true;
        }

        private void OnPictureClick(int finger, int slot, MouseEventArgs e)
        {
            SelectSlot(finger, slot);
            if (e.Button == MouseButtons.Right && Menu != null)
            {
                Menu.Show(pictures[finger, slot], e.Location);
            }
        }

        /// <summary>
        /// Shows the image and, with a user set, saves it into the selected slot: the BMP file
        /// under the workspace and its relative path in the user's record.
        /// </summary>
        private void OnFingerPrintCaptured(Bitmap bmp)
        {
            ctrlFPCapture.Image = bmp;
            if (user == null)
            {
                return;
            }
            string path = Path.Combine("images", string.Format("{0}_{1}_{2}.bmp", user.uuid, fingerIndex, fingerprintIndex));
            PathUtil.CreateFolder(Path.Combine(Config.Workspace, "images"));
            PathUtil.SaveBitmap(bmp, Path.Combine(Config.Workspace, path));
            user.SetUserFPPath(fingerIndex, fingerprintIndex, path);
            CaptureCache.SeveUser(user, Config.Workspace);
            pictures[fingerIndex, fingerprintIndex].Image = bmp;
        }

        /// <summary>
        /// Removes the selected slot's image: its file, its path in the record, and the thumbnail.
        /// </summary>
        public void DeleteSelectedImage()
        {
            string path = user == null ? null : user.GetUserFPPath(fingerIndex, fingerprintIndex);
            if (path == null)
            {
                return;
            }
            PathUtil.Delete(Path.Combine(Config.Workspace, path));
            user.SetUserFPPath(fingerIndex, fingerprintIndex, null);
            CaptureCache.SeveUser(user, Config.Workspace);
            pictures[fingerIndex, fingerprintIndex].Image = null;
        }
    }
}
