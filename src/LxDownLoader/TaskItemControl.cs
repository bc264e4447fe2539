using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Xilium.CefGlue.Demo.LxDownLoader
{
    /// <summary>
    /// frmMain 中的一个任务行：文件名、进度、状态和开始、暂停、删除按钮
    /// </summary>
    public class TaskItemControl : UserControl
    {
        public long TaskID;
        public MyDownLoadTasks DownLoadTask;

        public event EventHandler TaskStart;
        public event EventHandler TaskStop;
        public event EventHandler TaskDelete;

        private Label lblFileName;
        private Label lblInfo;
        private ProgressBarX proBar;
        private ButtonX btnStart;
        private ButtonX btnStop;
        private ButtonX btnDelete;

        public TaskItemControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 按任务状态刷新界面，在下载线程中调用时转到界面线程
        /// </summary>
        public void FlushState()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(FlushState));
                return;
            }
            lblFileName.Text = DownLoadTask.FileName;
            btnStart.Enabled = !DownLoadTask.Finished && !DownLoadTask.IsStart;
            btnStop.Enabled = DownLoadTask.IsStart;
            FlushProcess();
        }

        public void FlushProcess()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(FlushProcess));
                return;
            }
            long size = DownLoadTask.FileSize;
            proBar.Value = DownLoadTask.Finished ? 100 : new DownLoadProcessEventArgs(DownLoadTask.DownLoadBytes, size).Percentage;
            string state = DownLoadTask.Finished ? "已完成" : DownLoadTask.IsStart ? "正在下载..." : "已暂停";
            lblInfo.ForeColor = SystemColors.ControlText;
            lblInfo.Text = (DownLoadTask.DownLoadBytes / 1024) + " KB / " + (size / 1024) + " KB  " + state;
        }

        public void HappenError(string error)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(HappenError), error);
                return;
            }
            lblInfo.ForeColor = Color.Red;
            lblInfo.Text = error;
        }

        public void StartTask()
        {
            TaskStart?.Invoke(this, EventArgs.Empty);
        }

        public void OpenFile()
        {
            try
            {
                Process.Start(MyCommon.GetFullPath(DownLoadTask.FileSavePath, DownLoadTask.FileName));
            }
            catch (Exception)
            {
            }
        }

        public void OpenFolder()
        {
            try
            {
                Process.Start("Explorer.exe", "/select,\"" + MyCommon.GetFullPath(DownLoadTask.FileSavePath, DownLoadTask.FileName) + "\"");
            }
            catch (Exception)
            {
            }
        }

        private void InitializeComponent()
        {
            this.lblFileName = new Label();
            this.lblInfo = new Label();
            this.proBar = new ProgressBarX();
            this.btnStart = new ButtonX();
            this.btnStop = new ButtonX();
            this.btnDelete = new ButtonX();
            this.SuspendLayout();
            this.lblFileName.AutoEllipsis = true;
            this.lblFileName.Location = new Point(8, 6);
            this.lblFileName.Size = new Size(400, 16);
            this.proBar.Location = new Point(8, 26);
            this.proBar.Size = new Size(400, 10);
            this.lblInfo.AutoEllipsis = true;
            this.lblInfo.Location = new Point(8, 40);
            this.lblInfo.Size = new Size(400, 16);
            this.btnStart.Location = new Point(420, 16);
            this.btnStart.Size = new Size(60, 26);
            this.btnStart.Text = "开始";
            this.btnStart.Click += (s, e) => StartTask();
            this.btnStop.Location = new Point(486, 16);
            this.btnStop.Size = new Size(60, 26);
            this.btnStop.Text = "暂停";
            this.btnStop.Click += (s, e) => TaskStop?.Invoke(this, EventArgs.Empty);
            this.btnDelete.Location = new Point(552, 16);
            this.btnDelete.Size = new Size(60, 26);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += (s, e) => TaskDelete?.Invoke(this, EventArgs.Empty);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.proBar);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnDelete);
            this.Height = 60;
            this.ResumeLayout(false);
        }
    }
}
