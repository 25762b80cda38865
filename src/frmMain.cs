using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace ScreenLog
{
    public partial class frmMain : Form
    {
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool RegisterHotKey(IntPtr hwnd, Int32 id, Int32 fsModifiers, Int32 vk);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool UnregisterHotKey(IntPtr hwnd, Int32 id);

        public enum KeyModifiers:int
        {
            None = 0,
            Alt = 1,
            Control = 2,
            Shift = 4,
            Window = 8
        }     

        int HotKeyId = 0;
        string FilePath = "";
        Rectangle RectScreen = new Rectangle();
        List<string> FileList = new List<string>();
        int ImageIndex = 0;
        string FileName = "";
        frmSelect frmSelect = null;

        public frmMain()
        {
            InitializeComponent();
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        { 
            switch (m.Msg)
            {
                // 0x0312 is WM_HOTKEY, and its WParam carries the hot-key id, so hot keys with any
                // other id are ignored here.
                case 0x0312:
                    if (HotKeyId==m.WParam.ToInt32())
                    {
                        btnScreen.PerformClick();
                    }
                    break;
                default:
                    break;
            }

            base.WndProc(ref m);
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // The id must stay unchanged until FormClosing, because UnregisterHotKey releases the
            // key by this same id.
            HotKeyId = System.Threading.Thread.CurrentThread.GetHashCode();
            bool flag = RegisterHotKey(this.Handle, HotKeyId, 0, (int)Keys.Snapshot);
            lblKey.Text = "[PrintScreen]";
            // If PrintScreen cannot be registered, Win+F12 is tried instead; if both fail, the
            // label is left empty and only the button captures.
            if (!flag)
            {
                flag = RegisterHotKey(this.Handle, HotKeyId, (int)KeyModifiers.Window, (int)Keys.F12);
                lblKey.Text = flag ? "[WIN + F12]" : "";
            }

            SetRect( System.Windows.Forms.Screen.PrimaryScreen.Bounds);

            // Ends with a separator because file paths are later built by plain string
            // concatenation.
            FilePath = Path.Combine(Application.StartupPath, "SCREEN") + Path.DirectorySeparatorChar;
            if (!Directory.Exists(FilePath))
            {
                Directory.CreateDirectory(FilePath);
            }
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            UnregisterHotKey(this.Handle, HotKeyId);
        }

        private void radioSelect_CheckedChanged(object sender, EventArgs e)
        {
            if (radioSelect.Checked)
            {
                if (frmSelect == null)
                {
                    frmSelect = new frmSelect();
                    frmSelect.Show();
                }
                // The form is moved off-screen instead of hidden. frmSelect adds the 10000 back on
                // confirm or on close, so every subtraction needs exactly one matching addition.
                this.Left -= 10000;
                frmSelect.Init(this);
            }            
        }

        public void SetRect(Rectangle rect)
        {
            RectScreen = rect;
            // A new rectangle starts a new series, so every file in FileList has the same size,
            // which btnZip_Click relies on.
            FileList = new List<string>();
            ImageIndex = 0;
            // The file prefix is the seconds since midnight, e.g. 13:05:30 gives "47130", so
            // captures are named "47130_01.png", "47130_02.png" and so on.
            FileName = Math.Round((DateTime.Now - DateTime.Now.Date).TotalSeconds).ToString();

            btnView.Text = "查 看";
            btnView.Enabled = false;
            btnZip.Enabled = false;

            lblRect.Text = string.Format("X:{0}  Y:{1}  W:{2}  H:{3}"
                , rect.X
                , rect.Y
                , rect.Width
                , rect.Height);
        }


        public void CancelSelect()
        {
            radioScreen.PerformClick();
        }


        /// <summary>
        /// CheckedChanged fires on both checking and unchecking, so this also runs when switching
        /// away from full screen.
        /// </summary>
        private void radioScreen_CheckedChanged(object sender, EventArgs e)
        {
            SetRect(System.Windows.Forms.Screen.PrimaryScreen.Bounds);
            if (frmSelect != null)
            {
                frmSelect.Close();
                frmSelect.Dispose();
                frmSelect = null;
            }
        }  

        private void btnScreen_Click(object sender, EventArgs e)
        {
            btnScreen.Enabled = false;
            btnScreen.Text = "截屏中...";
            if (chkHide.Checked)
            {
                // Refresh followed by a 100 ms sleep gives the desktop time to repaint without
                // this window before the capture; the finally block moves it back.
                this.Left -= 10000;
                this.Refresh();
                System.Threading.Thread.Sleep(100);
            }
            try
            {
                GetImage();
            }
            catch (Exception ex)
            {
                MessageBox.Show("截图失败！原因：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (chkHide.Checked)
                {
                    this.Left += 10000;
                }
                btnScreen.Text = "截 屏";
                btnScreen.Enabled = true;            
            }
        }

        private void GetImage()
        {
            // The index is incremented before saving, so a failed capture leaves a gap in the
            // numbering. "00" pads to two digits: 3 gives "03", 100 gives "100".
            ImageIndex++;
            string  path= FilePath  + FileName+ "_" + ImageIndex.ToString("00") + ".png";
            // A zero-width or zero-height rectangle throws here, and btnScreen_Click reports the
            // exception.
            using (Bitmap bitmap = new Bitmap(RectScreen.Width, RectScreen.Height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.CopyFromScreen(RectScreen.X, RectScreen.Y, 0, 0, new Size(RectScreen.Width, RectScreen.Height));
                }
                bitmap.Save(path, ImageFormat.Png);
            }

            FileList.Add(path);
            btnView.Enabled = true;
            btnView.Text = "查看 (" + FileList.Count.ToString() +")";
            // Difference compression needs at least two captures.
            btnZip.Enabled = FileList.Count > 1;
        }


        private void btnView_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(FilePath);
        }

        private void btnZip_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("使用差异压缩截屏图片？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            // Checks every file before any output is written, so a missing file aborts the run
            // without a partial result.
            foreach (var item in FileList)
            {
                if (!File.Exists(item))
                {
                    MessageBox.Show("文件：" + item + "不存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            btnZip.Enabled = false;

            // The first capture is saved whole as _zip01. Each later capture keeps only the pixels
            // that differ from the previous capture, and all other pixels stay transparent.
            Bitmap last = new Bitmap(FileList[0]);
            int idx = 1;
            string path = FilePath + FileName + "_zip" + idx.ToString("00") + ".png";
            last.Save(path, ImageFormat.Png);

            for (int i = 1; i < FileList.Count; i++)
            {
                // Update forces a repaint, since this loop blocks the message pump until it ends.
                btnZip.Text = string.Format("{0}/{1}",i + 1,FileList.Count);
                btnZip.Update();
                Bitmap current=new Bitmap(FileList[i]);
                Bitmap bitmap = new Bitmap(current.Width, current.Height);
 
                bool isSame = true;
                // Iterates over last's size and assumes every capture has the same dimensions,
                // which holds within one SetRect series.
                for (int x = 0; x < last.Width; x++)
                {
                    for (int y = 0; y < last.Height; y++)
                    {
                        if (current.GetPixel(x,y) != last.GetPixel(x,y))
                        {
                            isSame = false;
                            bitmap.SetPixel(x, y, current.GetPixel(x,y));
                        }
                    }
                }
                // A capture identical to the previous one produces no file, so the _zip numbers
                // can be fewer than the captures.
                if (!isSame)
                {
                    idx++;
                    path = FilePath + FileName + "_zip" + idx.ToString("00") + ".png";
                    bitmap.Save(path, ImageFormat.Png);
                }

                bitmap.Dispose();
                last.Dispose();
                // The next frame is compared against this original capture, not against the
                // difference image.
                last = current;
                GC.Collect();
            } 

            last.Dispose();

            btnZip.Text = "压缩截图";
            btnZip.Enabled = true;
            System.Diagnostics.Process.Start(FilePath);
        }

        

   
   
    }
}
