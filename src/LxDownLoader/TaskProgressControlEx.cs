/*
 * Shows one download task's progress: the file name on top, a thin bar under it, then the
 * downloaded size at left and the state at right.
 */
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms;

namespace Xilium.CefGlue.Demo.LxDownLoader
{
    /// <summary>
    /// 浮在下载列表进度列上的进度控件：文件名、进度条、已下载/总大小、状态
    /// </summary>
    public class TaskProgressControlEx : UserControl
    {
        public readonly long TaskID;
        public Label lblFileName;
        public ProgressBarX proBar;
        public Label lblDownLoadKB;
        public Label lblState;

        public TaskProgressControlEx(long id)
        {
            TaskID = id;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblFileName = new Label();
            this.proBar = new ProgressBarX();
            this.lblDownLoadKB = new Label();
            this.lblState = new Label();
            this.SuspendLayout();
            this.lblFileName.AutoEllipsis = true;
            this.lblFileName.Dock = DockStyle.Top;
            this.lblFileName.Height = 16;
            this.proBar.Dock = DockStyle.Top;
            this.proBar.Height = 10;
            this.lblDownLoadKB.AutoSize = true;
            this.lblDownLoadKB.Dock = DockStyle.Left;
            this.lblState.AutoSize = true;
            this.lblState.Dock = DockStyle.Right;
            this.Controls.Add(this.lblDownLoadKB);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.proBar);
            this.Controls.Add(this.lblFileName);
            this.ResumeLayout(false);
        }
    }
}
