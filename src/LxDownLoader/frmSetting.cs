/*
 * An editor for the shared DownLoadCfg.Instance. The constructor copies each setting into a
 * control, and OK copies every control back and writes the configuration. Cancel copies nothing
 * back, so the shared instance keeps its values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Xilium.CefGlue.Demo.LxDownLoader
{
    /// <summary>
    /// 下载设置，确定时保存到数据库
    /// </summary>
    public class frmSetting : Form
    {
        private CheckBox chkQuietTask;
        private TextBox txtDownloadTool;
        private TextBox txtDownloadToolName;
        private CheckBox chkUseLastPath;
        private TextBox txtLastSavePath;
        private CheckBox chkAutoStartTask;
        private CheckBox chkAutoOpenManager;
        private Button btnOK;
        private Button btnCancel;

        public frmSetting()
        {
            InitializeComponent();
            DownLoadCfg cfg = DownLoadCfg.Instance;
            chkQuietTask.Checked = cfg.QuietTask;
            txtDownloadTool.Text = cfg.DownloadTool;
            txtDownloadToolName.Text = cfg.DownloadToolName;
            chkUseLastPath.Checked = cfg.UseLastPath;
            txtLastSavePath.Text = cfg.LastSavePath;
            chkAutoStartTask.Checked = cfg.AutoStartTask;
            chkAutoOpenManager.Checked = cfg.AutoOpenManager;
        }

        /// <summary>
        /// All fields are assigned before WriteDownLoadConfig, so the write sees the edited values.
        /// UseLastPath and LastSavePath set here decide which folder frmNewTask offers next.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DownLoadCfg cfg = DownLoadCfg.Instance;
            cfg.QuietTask = chkQuietTask.Checked;
            cfg.DownloadTool = txtDownloadTool.Text;
            cfg.DownloadToolName = txtDownloadToolName.Text;
            cfg.UseLastPath = chkUseLastPath.Checked;
            cfg.LastSavePath = txtLastSavePath.Text;
            cfg.AutoStartTask = chkAutoStartTask.Checked;
            cfg.AutoOpenManager = chkAutoOpenManager.Checked;
            cfg.WriteDownLoadConfig();
            // DialogResult tells a ShowDialog caller that OK was pressed, and Close ends the form
            // either way.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            Label lblDownloadTool = new Label();
            Label lblDownloadToolName = new Label();
            Label lblLastSavePath = new Label();
            this.chkQuietTask = new CheckBox();
            this.txtDownloadTool = new TextBox();
            this.txtDownloadToolName = new TextBox();
            this.chkUseLastPath = new CheckBox();
            this.txtLastSavePath = new TextBox();
            this.chkAutoStartTask = new CheckBox();
            this.chkAutoOpenManager = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.chkQuietTask.Location = new Point(14, 12);
            this.chkQuietTask.Size = new Size(300, 22);
            this.chkQuietTask.Text = "安静下载";
            lblDownloadTool.Location = new Point(14, 44);
            lblDownloadTool.Size = new Size(100, 20);
            lblDownloadTool.Text = "下载工具路径：";
            this.txtDownloadTool.Location = new Point(118, 41);
            this.txtDownloadTool.Size = new Size(282, 21);
            lblDownloadToolName.Location = new Point(14, 74);
            lblDownloadToolName.Size = new Size(100, 20);
            lblDownloadToolName.Text = "下载工具名称：";
            this.txtDownloadToolName.Location = new Point(118, 71);
            this.txtDownloadToolName.Size = new Size(282, 21);
            this.chkUseLastPath.Location = new Point(14, 100);
            this.chkUseLastPath.Size = new Size(300, 22);
            this.chkUseLastPath.Text = "使用上次保存的路径";
            lblLastSavePath.Location = new Point(14, 130);
            lblLastSavePath.Size = new Size(100, 20);
            lblLastSavePath.Text = "上次保存的路径：";
            this.txtLastSavePath.Location = new Point(118, 127);
            this.txtLastSavePath.Size = new Size(282, 21);
            this.chkAutoStartTask.Location = new Point(14, 156);
            this.chkAutoStartTask.Size = new Size(300, 22);
            this.chkAutoStartTask.Text = "自动开始任务";
            this.chkAutoOpenManager.Location = new Point(14, 182);
            this.chkAutoOpenManager.Size = new Size(300, 22);
            this.chkAutoOpenManager.Text = "自动打开下载管理器";
            this.btnOK.Location = new Point(234, 216);
            this.btnOK.Size = new Size(80, 27);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(320, 216);
            this.btnCancel.Size = new Size(80, 27);
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(414, 256);
            this.Controls.AddRange(new Control[] { this.chkQuietTask, lblDownloadTool, this.txtDownloadTool, lblDownloadToolName, this.txtDownloadToolName, this.chkUseLastPath, lblLastSavePath, this.txtLastSavePath, this.chkAutoStartTask, this.chkAutoOpenManager, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "下载设置";
            this.ResumeLayout(false);
        }
    }
}
