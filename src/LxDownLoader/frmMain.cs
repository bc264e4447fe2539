/*
 * Runs the download manager window, kept as one shared instance, which shows one row control per
 * stored download task and passes each task's events to its row and to storage. On Load, a started
 * thread queues LoadAllTasksFromDB onto the UI thread. That method reads the settings and all
 * tasks, then builds one TaskItemControl per task through CreateTaskItemCtl, which links task and
 * row both ways (dt.ti and ti.DownLoadTask). Task events refresh the linked row and save the
 * matching field, and tasks added later arrive through the static AddNewDownLoadTask event.
 * Closing only hides the window until AppExit sets IsAppExit, and the single context menu acts on
 * whichever row opened it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Xilium.CefGlue.Demo.LxDownLoader
{
    public class frmMain : Form
    {
        /// <summary>
        /// Holds the form returned by Instance; AppExit sets it back to null so the next Instance
        /// call builds a fresh form.
        /// </summary>
        private static frmMain _instance = null;
        /// <summary>
        /// Lock object used only by the Instance getter.
        /// </summary>
        private static readonly object SynObject = new object();

        /// <summary>
        /// Stays false until AppExit runs, so frmMain_FormClosing turns any other close into a
        /// hide.
        /// </summary>
        private bool IsAppExit = false;
        /// <summary>
        /// Hosts the task rows; the constructor adds it to panelMain.
        /// </summary>
        TaskControl tkcMain;
        /// <summary>
        /// Last downloaded byte count seen by OnDownLoadProcess. One field serves every task, and
        /// the starting value of -1 makes the first report always differ.
        /// </summary>
        Int64 mDownLoadBytes = -1;


        private const string TableName = "DownLoadTasks";

        /// <summary>
        /// Designer container that owns tiMenu; Dispose disposes it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip tiMenu;
        private System.Windows.Forms.ToolStripMenuItem mnStart;
        private System.Windows.Forms.ToolStripMenuItem mnOpen;
        private System.Windows.Forms.ToolStripMenuItem mnOpenFolder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnDeleteTask;
        private System.Windows.Forms.ToolStripMenuItem mnDeleteTaskFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnCopyUrl;
        private DevComponents.DotNetBar.PanelEx panelTop;
        private DevComponents.DotNetBar.PanelEx panelBottom;
        private DevComponents.DotNetBar.PanelEx panelMain;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX btnSetting;
        private DevComponents.DotNetBar.ButtonX btnNewTask;
        private DevComponents.DotNetBar.PanelEx panelFileUrl;
        private DevComponents.DotNetBar.Controls.CircularProgress circularProgress;

        /// <summary>
        /// 单件加载方式
        /// </summary>
        public static frmMain Instance
        {
            get
            {
                // The null check and the creation both sit inside the lock, so two callers cannot
                // each build a form.
                lock (SynObject)
                {
                    if (_instance == null)
                    {
                        _instance = new frmMain();
                    }
                    return _instance;
                }
            }
        }

        public frmMain()
        {
            //设置窗口字体为随系统改变
            this.AutoScaleMode = AutoScaleMode.Font;
            // Font size and name come from DownLoadCfg; the size is applied in pixels through
            // GraphicsUnit.Pixel, not in points like the designer fonts.
            float FontSize = DownLoadCfg.Instance.SysFontSize(this);
            string FontName = DownLoadCfg.Instance.SysFontName();
            this.Font = new Font(FontName, FontSize, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));

            this.StartPosition = FormStartPosition.CenterScreen;
            InitializeComponent();
            this.SuspendLayout();
            // Makes sure the fixed download folder exists before any task is loaded.
            if (!System.IO.Directory.Exists(@"c:\里讯浏览器下载目录"))
            {
                System.IO.Directory.CreateDirectory(@"c:\里讯浏览器下载目录");
            }

            if (tkcMain == null)
            {
                tkcMain = new TaskControl();
            }
            // tkcMain joins panelMain after InitializeComponent, next to the progress ring, and
            // Dock Fill gives it the whole panel; RemoveAllTask empties it before the queued load
            // adds rows.
            panelMain.Controls.Add(tkcMain);
            tkcMain.Dock = DockStyle.Fill;
            tkcMain.RemoveAllTask();
            this.ResumeLayout(true);

            // Enlarges the new-task button by 6%: at the designer size of 107x41 this gives
            // (int)113.42 by (int)43.46, that is 113x43. The settings button is then given the
            // same size.
            btnNewTask.Width = (int)(btnNewTask.Width * 1.06);
            btnNewTask.Height = (int)(btnNewTask.Height * 1.06);
            btnNewTask.Refresh();
            // 同样大小的按键
            btnSetting.Width = btnNewTask.Width;
            btnSetting.Height = btnNewTask.Height;

            MoveToCenterScreen();//居中显示
        }

        /// <summary>
        /// 居中显示
        /// </summary>
        private void MoveToCenterScreen()
        {
            // Centers the form within the primary screen's working area, which excludes the
            // taskbar. Example: a 1920x1040 area and a 768x521 form give Left (1920-768)/2 = 576
            // and Top (1040-521)/2 = 259, using integer division.
            Rectangle screen = Screen.PrimaryScreen.WorkingArea;
            int left = (screen.Width - this.Width) / 2;
            int top = (screen.Height - this.Height) / 2;
            this.Left = left;
            this.Top = top;
        }

        private void StopAllDownLoadTask()
        {
            // StopAll stops the tasks through MyDownLoadTasks, then the list returned by
            // tkcMain.Items is cleared. AppExit and frmMain_FormClosed both call this, so a full
            // exit runs it twice.
            List<TaskItemControl> items = tkcMain.Items; //遍历所有任务
                                                         //吧所有的任务停止
            MyDownLoadTasks.StopAll();
            items.Clear();
        }

        /// <summary>
        /// 窗体加载完毕事件
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Another thread queues the load so the form can show before loading ends. New-task
            // events are subscribed only after that thread has started.
            Thread threadLoad = new Thread(new ThreadStart(StartLoadAllTasks));
            threadLoad.Start();
            MyDownLoadTasks.AddNewDownLoadTask += new EventHandler(OnAddNewDownLoadTask);//注册添加新的下载任务时触发的事件
        }
        /// <summary>
        /// 异步加载所有任务
        /// </summary>
        private void StartLoadAllTasks() { Invoke(new Action(LoadAllTasksFromDB)); }
        /// <summary>
        /// This overload takes an Action, so the call in StartLoadAllTasks binds here and not to
        /// Control.Invoke. BeginInvoke queues the load on the form's UI thread, where the rows are
        /// made and its message loop draws them, and the starting thread returns at once.
        /// </summary>
        private void Invoke(Action loadAllTasksFromDB) { BeginInvoke(loadAllTasksFromDB); }

        /// <summary>
        /// 加载所有列表
        /// </summary>
        private void LoadAllTasksFromDB()
        {
            //置后台线程可访问ＵＩ线程控件权限
            Control.CheckForIllegalCrossThreadCalls = false;
            //显示进度条
            this.Invoke(new EventHandler((object s, EventArgs d) =>
            {
                // This call passes an EventHandler, not an Action, so it binds to Control.Invoke.
                // Because it already runs on the UI thread, the lambda runs at once, hiding the
                // list and starting the ring before any row is built.
                tkcMain.Visible = false;
                circularProgress.Show();
                circularProgress.IsRunning = true;
            }));
            //锁定所有控件再建立下载任务小窗口
            tkcMain.SuspendLayout();
            //先从数据库中读入下载配置,配置将在 下载任务小窗口中使用
            DownLoadCfg.Instance.ReadDownLoadConfig();
            //从数据库中读入所有任务
            MyDownLoadTasks.LoadAllDownLoadTasks();
            //遍历任务数据表中所有记录
            {
                // The loop below runs on the UI thread. Cross-thread checks stay off after it, as
                // StartTask leaves them, because the tasks it starts report from their own threads.
                circularProgress.Value = 0;
                // k counts the rows made so far; it is a float so that k / Count divides without
                // truncating.
                float k = 0;
                foreach (MyDownLoadTasks dt in MyDownLoadTasks.AllDownLoadTasks.Values)
                {
                    //根据记录生成相应的任务列表function
                    CreateTaskItemCtl(dt).FlushState();
                    k = k + 1;
                    // Percent of rows built. With 3 tasks the ring reads 33, 66, then 100, because
                    // 100 * 1/3 = 33.3 is cut to 33. An empty table skips the loop, so the
                    // division by Count never runs.
                    circularProgress.Value = (int)(100 * (k / MyDownLoadTasks.AllDownLoadTasks.Count));
                    circularProgress.ProgressText = circularProgress.Value.ToString()+"%";

                    // This loop holds the UI thread, so DoEvents lets the message loop repaint the
                    // ring and handle other pending messages between rows.
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            //解锁所有控件
            tkcMain.ResumeLayout();
            //隐藏进度条
            this.Invoke(new EventHandler((object s, EventArgs d) =>
            {
                // Once all rows exist, shows the list and stops the ring; the ResumeLayout just
                // before lays out the rows in one pass.
                tkcMain.Visible = true;
                //隐藏进度条
                circularProgress.Hide();
                circularProgress.IsRunning = false;
            }));
            //置后台线程可访问ＵＩ线程控件开启
            Control.CheckForIllegalCrossThreadCalls = false;
        }
        /// <summary>
        /// 创建列表控件
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        TaskItemControl CreateTaskItemCtl(MyDownLoadTasks dt, bool isVisible = true)
        {
            //建一个的下载任务小窗口
            TaskItemControl ti = new TaskItemControl();
            // isVisible lets a caller build a hidden row; every call here takes the default of
            // true.
            ti.Visible = isVisible;
            DownLoadCfg cfg = DownLoadCfg.Instance;
            // Settings are read again for each row, so AutoStartTask below reflects the latest
            // saved values.
            cfg.ReadDownLoadConfig(); //读取用户配置
            //设置下载小窗口的绑定数据表行
            ti.TaskID = dt.ID;
            ti.DownLoadTask = dt;

            // Back link from task to row. Every task event handler reaches the row through dt.ti,
            // and OnAddNewDownLoadTask treats a null dt.ti as meaning no row exists yet.
            dt.ti = ti;
            //下载列表添加
            tkcMain.AddTask(ti);
            ti.DownLoadTask = dt;
            //初始化下载任务小窗口
            InitTaskItem(ti);
            //初始化下载任务
            InitDownloadTask(dt);
            //文件不存在时重置已下载字节数
            if (!System.IO.File.Exists(MyCommon.GetFullPath(dt.FileSavePath, dt.FileName)))
            {
                // When the saved file is missing, the stored byte count is reset to 0.
                dt.DownLoadBytes = 0;
            }
            //启动UI界面下载中的任务
            if (!dt.Finished && cfg.AutoStartTask && !dt.IsStart)
            {
                // Auto-starts only a task that is unfinished and not already running, and only
                // when AutoStartTask is on.
                ti.StartTask();
            }

            return ti;
        }

        /// <summary>
        /// 初始化下载任务小窗口
        /// </summary>
        /// <param name="ti">下载任务小窗口</param>
        private void InitTaskItem(TaskItemControl ti)
        {
            ti.FlushState();
            //注册下载任务的停止启动删除事件
            ti.Dock = DockStyle.Top;
            // These are added with +=, so initializing the same row twice would run each handler
            // twice.
            ti.TaskStop += new EventHandler(TaskItem_TaskStop);
            ti.TaskStart += new EventHandler(TaskItem_TaskStart);
            ti.TaskDelete += new EventHandler(TaskItem_TaskDelete);
            // All rows share the one tiMenu; tiMenu_Opening finds the clicked row through
            // SourceControl.
            ti.ContextMenuStrip = tiMenu;

            //允许或禁用主菜单
            bool isEnd = ti.DownLoadTask.Finished;
            // The shared menu items take this row's finished state, so the last row built sets
            // them until tiMenu_Opening recomputes them for the row that was clicked.
            mnOpen.Enabled = isEnd;
            mnStart.Enabled = !isEnd;
        }

        /// <summary>
        /// 初始化下载任务
        /// </summary>
        /// <param name="dt">数据表</param>
        private void InitDownloadTask(MyDownLoadTasks dt)
        {
            // Each handler casts sender to MyDownLoadTasks and uses its ti link, so dt.ti must
            // already be set, as CreateTaskItemCtl does before calling this.
            dt.DownLoadFinished += new EventHandler(OnDownLoadFinished);
            dt.DownLoadStarted += new EventHandler(OnDownLoadStarted);
            dt.DownLoadPaused += new EventHandler(OnDownLoadPaused);
            dt.DownLoadError += new EventHandler(OnDownLoadError);
            dt.OnDownLoadProcess += new EventHandler(OnDownLoadProcess);
            dt.OnGetFileSize += new EventHandler(OnGetFileSize);
            dt.OnGetFileName += new EventHandler(OnGetFileName);
        }

        /// <summary>
        /// 添加新的下载任务时触发的事件
        /// </summary>
        private void OnAddNewDownLoadTask(object sender, EventArgs e)
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            // When raised off the UI thread, the method re-runs itself through Control.Invoke; a
            // MethodInvoker does not bind to the Action overload. This blocks the raising thread
            // until the row is built.
            if (this.InvokeRequired) //解决不是同一线程下TaskMain变量的调用
            {
                this.Invoke(new MethodInvoker(() => { OnAddNewDownLoadTask(sender, e); }));
                return;
            }

            MyDownLoadTasks dt = (MyDownLoadTasks)sender;
            // A task that already has a row is skipped, so a repeated event neither adds a second
            // row nor subscribes the task's events again.
            if (dt.ti == null)
            {
                CreateTaskItemCtl(dt).FlushState();
            }
        }

        private void TaskItem_TaskStop(object sender, EventArgs e)
        {
            TaskItemControl ti = (TaskItemControl)sender;
            ti.DownLoadTask.Stop();
        }
        private void StartTask(MyDownLoadTasks dt)
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            // dt.Start runs on a new thread of its own, so the UI thread is not held while it
            // runs; this method returns once the thread starts.
            Thread thr = new Thread(new ThreadStart(dt.Start));
            thr.Start();
        }
        /// <summary>
        /// Static flag that is set while TaskItem_TaskStart runs; a start request that arrives
        /// during that time returns at once.
        /// </summary>
        static bool bTaskStart = false; // 解决出错的问题
        private void TaskItem_TaskStart(object sender, EventArgs e)
        {
            if (bTaskStart)
                return;
            bTaskStart = true;
            TaskItemControl ti = (TaskItemControl)sender;
            MyDownLoadTasks dt = ti.DownLoadTask;
            // A task that is already running is left alone, and the flag is cleared before
            // returning. Otherwise the flag is cleared right after the thread is launched, so it
            // covers only the launch and not the download.
            if (dt.IsStart)
            {
                bTaskStart = false;
                return;
            }
            StartTask(dt);
            bTaskStart = false;
        }

        private void TaskItem_TaskDelete(object sender, EventArgs e)
        {
            TaskItemControl ti = (TaskItemControl)sender;
            //为了安全，尝试再次结束时并删除下载
            MyDownLoadTasks dt = ti.DownLoadTask;
            // If the row has a task, the task is stopped, its stored record is deleted by ID and
            // it is removed from AllDownLoadTasks. The row is removed in either case.
            if (dt != null)
            {
                dt.Stop();
                dt.Delete(dt.ID);
                MyDownLoadTasks.AllDownLoadTasks.Remove(dt.ID);
            }

            //从列表界面中移除任务
            tkcMain.RemoveTask(ti);
        }
        /// <summary>
        /// 暂停下载触发
        /// </summary>
        private void OnDownLoadPaused(object sender, EventArgs e)
        {
            MyDownLoadTasks dt = (MyDownLoadTasks)sender;
            // Redraws the paused row and saves the progress reached so far.
            dt.ti.FlushState();
            dt.SavaDownLoadProcess(); //通知表记录下载进度
        }

        /// <summary>
        /// 下载成功完成时触发
        /// </summary>
        private void OnDownLoadFinished(object sender, EventArgs e)
        {
            MyDownLoadTasks dt = (MyDownLoadTasks)sender;
            TaskItemControl ti = dt.ti;
            // Finished is set before FlushState so the row draws the finished state; the finished
            // flag is then saved.
            dt.Finished = true;
            ti.FlushState();
            dt.SavaFinished(); //通知表记录下载完成
        }

        /// <summary>
        /// 下载出错时触发
        /// </summary>
        private void OnDownLoadError(object sender, EventArgs e)
        {
            MyDownLoadTasks dt = (MyDownLoadTasks)sender;
            // The cast requires the task to raise this event with DownLoadErrorEventArgs; any
            // other EventArgs type throws InvalidCastException.
            DownLoadErrorEventArgs args = (DownLoadErrorEventArgs)e;

            TaskItemControl ti = dt.ti;
            ti.FlushState();
            // The row is refreshed first and then shown the error from the arguments; the progress
            // so far is saved after that.
            ti.HappenError(args.Error);
            dt.SavaDownLoadProcess(); //通知表记录下载进度
        }

        /// <summary>
        /// 开始下载时触发，此处作用于表刷新界面
        /// </summary>
        private void OnDownLoadStarted(object sender, EventArgs e)
        {
            MyDownLoadTasks dt = (MyDownLoadTasks)sender;
            dt.ti.FlushState();
        }

        /// <summary>
        /// 获得文件名时触发
        /// </summary>
        private void OnGetFileName(object sender, EventArgs e)
        {
            MyDownLoadTasks dt = (MyDownLoadTasks)sender;
            // Redraws the row with the file name just obtained and saves the name.
            dt.ti.FlushState();
            dt.SavaFileName();
        }

        /// <summary>
        /// 获得文件大小时触发
        /// </summary>
        private void OnGetFileSize(object sender, EventArgs e)
        {
            MyDownLoadTasks dt = (MyDownLoadTasks)sender;
            // Redraws the row with the file size just obtained and saves the size.
            dt.ti.FlushState();
            dt.SavaFileSize();
        }

        /// <summary>
        /// 下载进度改变时触发
        /// </summary>
        private void OnDownLoadProcess(object sender, EventArgs e)
        {
            MyDownLoadTasks dt = (MyDownLoadTasks)sender;
            DownLoadProcessEventArgs args = (DownLoadProcessEventArgs)e;

            TaskItemControl ti = dt.ti;
            // The row is refreshed and progress saved only when the byte count differs from the
            // last one seen. Example: reports of 500, 500 and 800 redraw and save twice. The field
            // is shared, so the previous report may have come from a different task.
            if (mDownLoadBytes != dt.DownLoadBytes)
            {
                mDownLoadBytes = dt.DownLoadBytes;
                ti.FlushProcess();
                dt.SavaDownLoadProcess();
            }
        }
      

        /// <summary>
        /// 设置按键
        /// </summary>      
        private void btnSetting_Click(object sender, EventArgs e)
        {
            frmSetting f = new frmSetting();
            f.ShowDialog();
        }

        /// <summary>
        /// 新建任务按键
        /// </summary>       
        private void btnNewTask_Click(object sender, EventArgs e)
        {
            frmNewTask f = new frmNewTask();
            f.ShowDialog();
        }

        /// <summary>
        /// 窗体关闭时
        /// </summary>        
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unless AppExit has set IsAppExit, the close is cancelled and the window hidden, so
            // the form and its rows remain for the next Instance call.
            if (!IsAppExit)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
        /// <summary>
        /// 彻底退出程序
        /// </summary>
        public void AppExit()
        {
            // Order matters: downloads stop first; IsAppExit must be true before Close, or
            // FormClosing would cancel the close; clearing _instance makes the next Instance call
            // build a new form.
            StopAllDownLoadTask();
            IsAppExit = true;
            Close();
            _instance = null;
        }

        /// <summary>
        /// 继续下载菜单
        /// </summary>
        private void mnStart_Click(object sender, EventArgs e)
        {
            try
            {
                // SourceControl is the row that opened the shared menu. Any failure, such as a bad
                // cast or a missing task, is swallowed, so the click then does nothing.
                TaskItemControl ti = (TaskItemControl)((ContextMenuStrip)((ToolStripMenuItem)sender).Owner).SourceControl;
                ti.StartTask();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 打开文件菜单
        /// </summary>
        private void mnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                TaskItemControl ti = (TaskItemControl)((ContextMenuStrip)((ToolStripMenuItem)sender).Owner).SourceControl;
                ti.OpenFile();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 打开文件夹菜单
        /// </summary>
        private void mnOpenFolder_Click(object sender, EventArgs e)
        {
            try
            {
                TaskItemControl ti = (TaskItemControl)((ContextMenuStrip)((ToolStripMenuItem)sender).Owner).SourceControl;
                ti.OpenFolder();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 删除任务菜单
        /// </summary>
        private void mnDeleteTask_Click(object sender, EventArgs e)
        {
            try
            {
                TaskItemControl ti = (TaskItemControl)((ContextMenuStrip)((ToolStripMenuItem)sender).Owner).SourceControl;
                TaskItem_TaskDelete(ti, e);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 删除任务及文件菜单
        /// </summary>
        private void mnDeleteTaskFile_Click(object sender, EventArgs e)
        {
            try
            {
                // The path is read before the task is deleted, with a null FileName becoming an
                // empty string. The file is deleted only after the task is stopped and removed,
                // and an error at any step skips the steps after it.
                TaskItemControl ti = (TaskItemControl)((ContextMenuStrip)((ToolStripMenuItem)sender).Owner).SourceControl;
                string savePath = ti.DownLoadTask.FileSavePath;
                string fileName = ti.DownLoadTask.FileName ?? "";
                string fullPath = MyCommon.GetFullPath(savePath, fileName);
                TaskItem_TaskDelete(ti, e);
                System.IO.File.Delete(fullPath);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 复制下载链接菜单
        /// </summary>
        private void mnCopyUrl_Click(object sender, EventArgs e)
        {
            try
            {
                TaskItemControl ti = (TaskItemControl)((ContextMenuStrip)((ToolStripMenuItem)sender).Owner).SourceControl;
                // Copies the task's URL; any error, for example a clipboard held by another
                // program, is swallowed.
                Clipboard.SetDataObject(ti.DownLoadTask.FileUrl);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 窗体关闭后
        /// </summary>
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A new delegate for the same method and target removes the earlier subscription, so
            // the static event stops referring to this form.
            MyDownLoadTasks.AddNewDownLoadTask -= new EventHandler(OnAddNewDownLoadTask);
            StopAllDownLoadTask();
        }

        /// <summary>
        /// 右键菜单打开时根据任务状态设置菜单项
        /// </summary>
        private void tiMenu_Opening(object sender, CancelEventArgs e)
        {
            // Recomputes the shared items for the row that opened the menu: Start only for a task
            // that is neither finished nor running, Open and Open Folder only for a finished one.
            // If the row has no task, the items keep their last state.
            TaskItemControl ti = (TaskItemControl)((ContextMenuStrip)sender).SourceControl;
            if (ti.DownLoadTask != null)
            {
                mnStart.Enabled = !ti.DownLoadTask.Finished && !ti.DownLoadTask.IsStart;
                mnOpen.Enabled = ti.DownLoadTask.Finished;
                mnOpenFolder.Enabled = mnOpen.Enabled;
            }
        }

        private void circularProgress_ValueChanged(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, not on a finalizer pass.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: a top strip with the two buttons, a bottom strip, and a fill
        /// panel holding the progress ring that tkcMain joins later. panelMain is added first, so
        /// it is docked last and its Fill takes the space the two strips leave. The Load,
        /// FormClosing and FormClosed handlers are wired at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.panelTop = new DevComponents.DotNetBar.PanelEx();
            this.panelFileUrl = new DevComponents.DotNetBar.PanelEx();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.btnNewTask = new DevComponents.DotNetBar.ButtonX();
            this.btnSetting = new DevComponents.DotNetBar.ButtonX();
            this.panelBottom = new DevComponents.DotNetBar.PanelEx();
            this.panelMain = new DevComponents.DotNetBar.PanelEx();
            this.tiMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnStart = new System.Windows.Forms.ToolStripMenuItem();
            this.mnOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnOpenFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnDeleteTask = new System.Windows.Forms.ToolStripMenuItem();
            this.mnDeleteTaskFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnCopyUrl = new System.Windows.Forms.ToolStripMenuItem();
            this.circularProgress = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.panelTop.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.tiMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelTop.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelTop.Controls.Add(this.panelFileUrl);
            this.panelTop.Controls.Add(this.panelEx1);
            this.panelTop.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Margin = new System.Windows.Forms.Padding(2);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(752, 55);
            this.panelTop.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelTop.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelTop.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelTop.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelTop.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelTop.Style.GradientAngle = 90;
            this.panelTop.TabIndex = 0;
            // 
            // panelFileUrl
            // 
            this.panelFileUrl.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelFileUrl.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelFileUrl.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelFileUrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFileUrl.Location = new System.Drawing.Point(0, 0);
            this.panelFileUrl.Margin = new System.Windows.Forms.Padding(2);
            this.panelFileUrl.Name = "panelFileUrl";
            this.panelFileUrl.Size = new System.Drawing.Size(457, 55);
            this.panelFileUrl.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelFileUrl.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelFileUrl.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelFileUrl.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelFileUrl.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelFileUrl.Style.GradientAngle = 90;
            this.panelFileUrl.TabIndex = 7;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.btnNewTask);
            this.panelEx1.Controls.Add(this.btnSetting);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx1.Location = new System.Drawing.Point(457, 0);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(2);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(295, 55);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 3;
            // 
            // btnNewTask
            // 
            this.btnNewTask.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNewTask.FocusCuesEnabled = false;
            this.btnNewTask.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNewTask.Location = new System.Drawing.Point(27, 7);
            this.btnNewTask.Margin = new System.Windows.Forms.Padding(0);
            this.btnNewTask.Name = "btnNewTask";
            this.btnNewTask.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(12);
            this.btnNewTask.Size = new System.Drawing.Size(107, 41);
            this.btnNewTask.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnNewTask.TabIndex = 0;
            this.btnNewTask.Text = "新建任务";
            this.btnNewTask.Click += new System.EventHandler(this.btnNewTask_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSetting.FocusCuesEnabled = false;
            this.btnSetting.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetting.Location = new System.Drawing.Point(155, 7);
            this.btnSetting.Margin = new System.Windows.Forms.Padding(0);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(12);
            this.btnSetting.Size = new System.Drawing.Size(107, 41);
            this.btnSetting.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSetting.TabIndex = 1;
            this.btnSetting.Text = "设置";
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // panelBottom
            // 
            this.panelBottom.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelBottom.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelBottom.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 473);
            this.panelBottom.Margin = new System.Windows.Forms.Padding(2);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(752, 9);
            this.panelBottom.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelBottom.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelBottom.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelBottom.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelBottom.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelBottom.Style.GradientAngle = 90;
            this.panelBottom.TabIndex = 4;
            // 
            // panelMain
            // 
            this.panelMain.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelMain.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelMain.Controls.Add(this.circularProgress);
            this.panelMain.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 55);
            this.panelMain.Margin = new System.Windows.Forms.Padding(2);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(752, 418);
            this.panelMain.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelMain.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelMain.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelMain.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelMain.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelMain.Style.GradientAngle = 90;
            this.panelMain.TabIndex = 8;
            // 
            // tiMenu
            // 
            this.tiMenu.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tiMenu.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tiMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnStart,
            this.mnOpen,
            this.mnOpenFolder,
            this.toolStripSeparator1,
            this.mnDeleteTask,
            this.mnDeleteTaskFile,
            this.toolStripSeparator2,
            this.mnCopyUrl});
            this.tiMenu.Name = "tiMenu";
            this.tiMenu.Size = new System.Drawing.Size(171, 244);
            this.tiMenu.Opening += new System.ComponentModel.CancelEventHandler(this.tiMenu_Opening);
            // 
            // mnStart
            // 
            this.mnStart.Name = "mnStart";
            this.mnStart.Size = new System.Drawing.Size(170, 38);
            this.mnStart.Text = "继续下载";
            this.mnStart.Click += new System.EventHandler(this.mnStart_Click);
            // 
            // mnOpen
            // 
            this.mnOpen.Name = "mnOpen";
            this.mnOpen.Size = new System.Drawing.Size(170, 38);
            this.mnOpen.Text = "打开文件";
            this.mnOpen.Click += new System.EventHandler(this.mnOpen_Click);
            // 
            // mnOpenFolder
            // 
            this.mnOpenFolder.Image = Xilium.CefGlue.Demo.Properties.Resources.folder;
            this.mnOpenFolder.Name = "mnOpenFolder";
            this.mnOpenFolder.Size = new System.Drawing.Size(170, 38);
            this.mnOpenFolder.Text = "打开文件夹";
            this.mnOpenFolder.Click += new System.EventHandler(this.mnOpenFolder_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(167, 6);
            // 
            // mnDeleteTask
            // 
            this.mnDeleteTask.Name = "mnDeleteTask";
            this.mnDeleteTask.Size = new System.Drawing.Size(170, 38);
            this.mnDeleteTask.Text = "删除任务";
            this.mnDeleteTask.Click += new System.EventHandler(this.mnDeleteTask_Click);
            // 
            // mnDeleteTaskFile
            // 
            this.mnDeleteTaskFile.Name = "mnDeleteTaskFile";
            this.mnDeleteTaskFile.Size = new System.Drawing.Size(170, 38);
            this.mnDeleteTaskFile.Text = "删除任务及文件";
            this.mnDeleteTaskFile.Click += new System.EventHandler(this.mnDeleteTaskFile_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(167, 6);
            // 
            // mnCopyUrl
            // 
            this.mnCopyUrl.Name = "mnCopyUrl";
            this.mnCopyUrl.Size = new System.Drawing.Size(170, 38);
            this.mnCopyUrl.Text = "复制下载链接";
            this.mnCopyUrl.Click += new System.EventHandler(this.mnCopyUrl_Click);
            // 
            // circularProgress
            // 
            this.circularProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.circularProgress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.circularProgress.Location = new System.Drawing.Point(278, 59);
            this.circularProgress.Name = "circularProgress";
            this.circularProgress.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            this.circularProgress.ProgressColor = System.Drawing.Color.YellowGreen;
            this.circularProgress.ProgressTextVisible = true;
            this.circularProgress.Size = new System.Drawing.Size(200, 200);
            this.circularProgress.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.circularProgress.TabIndex = 0;
            this.circularProgress.ValueChanged += new System.EventHandler(this.circularProgress_ValueChanged);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 482);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "下载管理器";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.panelTop.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.tiMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
