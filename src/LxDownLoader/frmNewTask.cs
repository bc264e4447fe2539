/*
 * A dialog that files a new download. Typing a URL fills in the file name, and the save folder
 * starts from the shared DownLoadCfg settings. OK stores the task, remembers the folder and then
 * closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Xilium.CefGlue.Demo.LxDownLoader
{
    /// <summary>
    /// 新建下载任务：下载地址、保存目录、文件名（默认为地址的最后一段）
    /// </summary>
    public class frmNewTask : Form
    {
        private TextBox txtUrl;
        private TextBox txtSavePath;
        private TextBox txtFileName;
        private Button btnBrowse;
        private Button btnOK;
        private Button btnCancel;

        public frmNewTask()
        {
            InitializeComponent();
            DownLoadCfg cfg = DownLoadCfg.Instance;
            txtSavePath.Text = cfg.UseLastPath && !string.IsNullOrEmpty(cfg.LastSavePath) ? cfg.LastSavePath : DownLoadCfg.DefaultPath;
        }

        /// <summary>
        /// Runs on every change to the URL box and overwrites any name the user typed. A query or
        /// fragment is cut off first, then the text after the last '/' is kept. For example,
        /// 'a/b/file.zip?x=1' gives 'file.zip'. A URL ending in '/' gives an empty name, and one
        /// with no '/' is kept whole, since LastIndexOf returns -1.
        /// </summary>
        private void txtUrl_TextChanged(object sender, EventArgs e)
        {
            string url = txtUrl.Text.Trim();
            int end = url.IndexOfAny(new char[] { '?', '#' });
            if (end >= 0)
            {
                url = url.Substring(0, end);
            }
            txtFileName.Text = url.Substring(url.LastIndexOf('/') + 1);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.SelectedPath = txtSavePath.Text;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    txtSavePath.Text = dlg.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Only the URL is checked, so an empty file name or folder still reaches AddNewTaskToDB.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtUrl.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入下载地址！", Text);
                return;
            }
            // The URL goes in trimmed, while the folder and file name go in as typed. That folder
            // is then written as the last save path.
            DownLoadService.AddNewTaskToDB(txtSavePath.Text, txtFileName.Text, txtUrl.Text.Trim());
            DownLoadCfg.Instance.WriteLastSavePath(txtSavePath.Text);
            Close();
        }

        private void InitializeComponent()
        {
            Label lblUrl = new Label();
            Label lblSavePath = new Label();
            Label lblFileName = new Label();
            this.txtUrl = new TextBox();
            this.txtSavePath = new TextBox();
            this.txtFileName = new TextBox();
            this.btnBrowse = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            lblUrl.Location = new Point(12, 18);
            lblUrl.Size = new Size(70, 20);
            lblUrl.Text = "下载地址：";
            this.txtUrl.Location = new Point(86, 15);
            this.txtUrl.Size = new Size(380, 21);
            this.txtUrl.TextChanged += new EventHandler(this.txtUrl_TextChanged);
            lblSavePath.Location = new Point(12, 50);
            lblSavePath.Size = new Size(70, 20);
            lblSavePath.Text = "保存到：";
            this.txtSavePath.Location = new Point(86, 47);
            this.txtSavePath.Size = new Size(300, 21);
            this.btnBrowse.Location = new Point(392, 45);
            this.btnBrowse.Size = new Size(74, 25);
            this.btnBrowse.Text = "浏览...";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            lblFileName.Location = new Point(12, 82);
            lblFileName.Size = new Size(70, 20);
            lblFileName.Text = "文件名：";
            this.txtFileName.Location = new Point(86, 79);
            this.txtFileName.Size = new Size(380, 21);
            this.btnOK.Location = new Point(300, 118);
            this.btnOK.Size = new Size(80, 27);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(386, 118);
            this.btnCancel.Size = new Size(80, 27);
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(480, 158);
            this.Controls.AddRange(new Control[] { lblUrl, this.txtUrl, lblSavePath, this.txtSavePath, this.btnBrowse, lblFileName, this.txtFileName, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "新建下载任务";
            this.ResumeLayout(false);
        }
    }
}
