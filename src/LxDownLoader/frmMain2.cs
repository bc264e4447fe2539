/*
 * Shows every download task in a grid and lets the user start, pause, open, locate or delete each
 * one, keeping the rows in step with the tasks' progress events. Tasks come from MyDownLoadTasks
 * and its SQLite reader and are bound to the grid as a DataTable. Each task's ID, held in the
 * hidden colID cell, ties together a grid row, a TaskProgressControlEx overlay kept in
 * dicProgressControl, and the task object. Tasks run on threads of their own, so every row update
 * goes through Invoke to touch the grid on the form's thread. Overlays are child controls of the
 * grid, placed over the progress cells each time a row is painted. The form is a lazily built
 * singleton that hides when closed until AppExit lets it close for real.
 */
using CefGlue.Demo.Common;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xilium.CefGlue.Demo.Common;

namespace Xilium.CefGlue.Demo.LxDownLoader
{
    public partial class frmMain2 : Form
    {
        /// <summary>
        /// Checked by BindingProgressControl, which returns at once when it is true.
        /// </summary>
        private bool BindingControl;

        /// <summary>
        /// Set only by AppExit; while it is false, FormClosing cancels the close and hides the form
        /// instead.
        /// </summary>
        private bool IsAppExit;

        private const string TableName = "DownLoadTasks";

        /// <summary>
        /// Size given to each progress overlay; setupUI fills it in from the progress column width
        /// and the row template height.
        /// </summary>
        private Size mProgressControlSize;

        /// <summary>
        /// Base fill weight that setColumnVisible multiplies to share the grid width between the
        /// visible columns.
        /// </summary>
        private int normalFillWeight = 72;

        /// <summary>
        /// Makes setColumnVisible do its layout once, on the first data binding only.
        /// </summary>
        private bool bSetColumnVisible;

        /// <summary>
        /// Progress overlay for each task, keyed by task ID; an entry is added when a control is
        /// created and removed in DisposeProgressControl.
        /// </summary>
        private Dictionary<long, TaskProgressControlEx> dicProgressControl = new Dictionary<long, TaskProgressControlEx>();

        /// <summary>
        /// Built by InitExt: maps a file-type key, which is also the image key looked up in
        /// ilFileType, to the extensions that select it.
        /// </summary>
        private Dictionary<string, string[]> dicExt;

        private static string[] exl = new string[2] { "exl", "xl" };

        private string[] word = new string[1] { "doc" };

        private string[] exe = new string[1] { "exe" };

        private string[] ppt = new string[1] { "ppt" };

        private string[] pic = new string[6] { "img", "png", "ico", "gif", "bmp", "jpg" };

        private string[] mp3 = new string[9] { "mp3", "mp4", "wav", "mid", "asf", "mpg", "avi", "mid", "tti" };

        private string[] txt = new string[1] { "txt" };

        private string[] html = new string[4] { "htm", "js", "php", "asp" };

        private string[] pdf = new string[1] { "pdf" };

        private string[] zip = new string[4] { "zip", "rar", "7z", "arj" };

        private string[] other = new string[1] { "" };

        /// <summary>
        /// Form returned by Instance; AppExit clears it so the next access builds a new one.
        /// </summary>
        private static frmMain2 _instance = null;

        private static readonly object SynObject = new object();

        private static bool bTaskStart = false;

        /// <summary>
        /// Balloon currently shown, if any; PopupBalloon disposes it before making the next one.
        /// </summary>
        private AlertCustom m_AlertCustom;

        /// <summary>
        /// Builds the form on first use under SynObject's lock, so two threads asking at the same
        /// moment still get a single form.
        /// </summary>
        public static frmMain2 Instance
        {
            get
            {
                lock (SynObject)
                {
                    return _instance ?? (_instance = new frmMain2());
                }
            }
        }

        /// <summary>
        /// The font is assigned before InitializeComponent, so Font-mode autoscaling measures
        /// against it; its family and pixel size come from DownLoadCfg.
        /// </summary>
        public frmMain2()
        {
            AutoScaleMode = AutoScaleMode.Font;
            float sysFontSize = DownLoadCfg.Instance.SysFontSize(this);
            string family = DownLoadCfg.Instance.SysFontName();
            Font = new Font(family, sysFontSize, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            StartPosition = FormStartPosition.CenterScreen;
            InitializeComponent();
            // Creates the fixed download folder on drive C when it is not there yet.
            if (!Directory.Exists("c:\\云帆浏览器下载目录"))
            {
                Directory.CreateDirectory("c:\\云帆浏览器下载目录");
            }
            // Enlarges the new-task button by 6 percent with truncation, so 107 becomes 113 and 41
            // becomes 43; the settings button then copies that size so both match.
            btnNewTask.Width = (int)(btnNewTask.Width * 1.06);
            btnNewTask.Height = (int)(btnNewTask.Height * 1.06);
            btnNewTask.Refresh();
            btnSetting.Width = btnNewTask.Width;
            btnSetting.Height = btnNewTask.Height;
            MoveToCenterScreen();
            setupUI();
        }

        /// <summary>
        /// Alternates row colours and fixes the overlay size; with the designer's row height of 46
        /// the overlay is 44 pixels high, two less than the row.
        /// </summary>
        private void setupUI()
        {
            dataGridManager.RowsDefaultCellStyle.BackColor = SystemColors.Control;
            dataGridManager.AlternatingRowsDefaultCellStyle.BackColor = SystemColors.ControlLight;
            mProgressControlSize.Width = colProgress.Width;
            mProgressControlSize.Height = dataGridManager.RowTemplate.Height - 2;
        }

        /// <summary>
        /// Hides every column, then shows the chosen ones and sets their weights; in Fill mode each
        /// visible column gets width in proportion to its weight. With the base of 72, progress
        /// gets 792, address and date 288 each, error 144, and icon, folder, start and delete 72
        /// each; colFinished keeps its designer weight of 50. Progress therefore takes 792 of 1850,
        /// about 43 percent of the width.
        /// </summary>
        private void setColumnVisible()
        {
            if (bSetColumnVisible)
            {
                return;
            }
            bSetColumnVisible = true;
            foreach (DataGridViewColumn column in dataGridManager.Columns)
            {
                column.Visible = false;
                colProgress.FillWeight = normalFillWeight;
            }
            colIcon.Visible = colFinished.Visible = colProgress.Visible = colFolder.Visible = colStart.Visible = colDelete.Visible = colError.Visible = dataGridManager.Columns["colUrl"].Visible = dataGridManager.Columns["colDate"].Visible = dataGridManager.Columns["colStart"].Visible = true;
            colProgress.FillWeight = 11 * normalFillWeight;
            dataGridManager.Columns["colUrl"].FillWeight = 4 * normalFillWeight;
            dataGridManager.Columns["colDate"].FillWeight = 4 * normalFillWeight;
            dataGridManager.Columns["colFolder"].FillWeight = normalFillWeight;
            dataGridManager.Columns["colStart"].FillWeight = normalFillWeight;
            dataGridManager.Columns["colDelete"].FillWeight = normalFillWeight;
            dataGridManager.Columns["colError"].FillWeight = 2 * normalFillWeight;
            dataGridManager.Columns["colIcon"].FillWeight = normalFillWeight;
        }

        /// <summary>
        /// Centres the form in the primary screen's working area: a 1920×1040 area and a 960×540
        /// form give Left 480 and Top 250.
        /// </summary>
        private void MoveToCenterScreen()
        {
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            int left = (workingArea.Width - Width) / 2;
            int top = (workingArea.Height - Height) / 2;
            Left = left;
            Top = top;
        }

        private void StopAllDownLoadTask()
        {
            MyDownLoadTasks.StopAll();
        }

        /// <summary>
        /// Tasks are loaded and bound first; the subscription afterwards makes later additions
        /// rebuild the grid through OnAddNewDownLoadTask.
        /// </summary>
        private void frmMain2_Load(object sender, EventArgs e)
        {
            LoadAllTasksFromDB();
            MyDownLoadTasks.AddNewDownLoadTask += OnAddNewDownLoadTask;
        }

        /// <summary>
        /// Rebuilds the grid from storage. It reloads the configuration and the task list, ensures
        /// each task has an overlay, and binds a fresh DataTable read from
        /// MyDownLoadTasks.GetReader. Only then does it hook each task's events and refresh its
        /// row. The refresh must follow the binding, since GetRowById finds rows by the ID bound
        /// into colID. Runs on load, after a task is added and after a delete.
        /// </summary>
        private void LoadAllTasksFromDB()
        {
            DownLoadCfg.Instance.ReadDownLoadConfig();
            MyDownLoadTasks.LoadAllDownLoadTasks();
            BindingProgressControl();
            SQLiteDataReader reader = MyDownLoadTasks.GetReader();
            System.Data.DataTable table = new System.Data.DataTable();
            table.Load(reader);
            BindingSource bindingSource = new BindingSource();
            bindingSource.DataSource = table;
            // Only the designer's columns are used, each matched to a table column through its
            // DataPropertyName.
            dataGridManager.AutoGenerateColumns = false;
            dataGridManager.DataSource = bindingSource;
            foreach (MyDownLoadTasks task in MyDownLoadTasks.AllDownLoadTasks.Values)
            {
                InitDownloadTask(task);
                UpdateRowData(task);
            }
        }

        /// <summary>
        /// Creates a hidden overlay for each loaded task that lacks one, keeps existing ones, and
        /// adds them to the grid's controls. Every overlay is then given mProgressControlSize and
        /// the row template's background colour. Overlays stay hidden until ShowProgressControl
        /// positions them during row painting.
        /// </summary>
        private void BindingProgressControl()
        {
            if (BindingControl)
            {
                return;
            }
            TaskProgressControlEx taskProgressControlEx = null;
            foreach (MyDownLoadTasks task in MyDownLoadTasks.AllDownLoadTasks.Values)
            {
                if (!dicProgressControl.ContainsKey(task.ID))
                {
                    taskProgressControlEx = new TaskProgressControlEx(task.ID);
                    taskProgressControlEx.Visible = false;
                    dicProgressControl.Add(task.ID, taskProgressControlEx);
                }
            }
            if (dicProgressControl.Count > 0)
            {
                dataGridManager.Controls.AddRange(dicProgressControl.Values.ToArray());
            }
            foreach (TaskProgressControlEx progressControl in dicProgressControl.Values)
            {
                progressControl.Size = mProgressControlSize;
                progressControl.BackColor = dataGridManager.RowTemplate.DefaultCellStyle.BackColor;
            }
        }

        /// <summary>
        /// Hooks the form's handlers to the task's seven events, only when task.HaveBindEvent()
        /// returns false.
        /// </summary>
        private void InitDownloadTask(MyDownLoadTasks task)
        {
            if (!task.HaveBindEvent())
            {
                task.DownLoadFinished += OnDownLoadFinished;
                task.DownLoadStarted += OnDownLoadStarted;
                task.DownLoadPaused += OnDownLoadPaused;
                task.DownLoadError += OnDownLoadError;
                task.OnDownLoadProcess += OnDownLoadProcess;
                task.OnGetFileSize += OnGetFileSize;
                task.OnGetFileName += OnGetFileName;
            }
        }

        /// <summary>
        /// The handlers are hooked on the calling thread, while the grid reload is marshalled with
        /// Invoke onto the form's thread.
        /// </summary>
        private void OnAddNewDownLoadTask(object sender, EventArgs e)
        {
            MyDownLoadTasks task = (MyDownLoadTasks)sender;
            InitDownloadTask(task);
            Invoke(new Action(delegate
            {
                LoadAllTasksFromDB();
            }));
        }

        /// <summary>
        /// Runs task.Start on a new thread, only for a non-null task that is not already started;
        /// progress then comes back through the handlers hooked by InitDownloadTask, which marshal
        /// their grid updates with Invoke.
        /// </summary>
        private void StartTask(MyDownLoadTasks task)
        {
            // CheckForIllegalCrossThreadCalls is static, so this turns off the cross-thread check
            // for every control in the process.
            CheckForIllegalCrossThreadCalls = false;
            if (task != null && !task.IsStart)
            {
                InitDownloadTask(task);
                Thread thread = new Thread(task.Start);
                thread.Start();
            }
        }

        /// <summary>
        /// Removes the overlay first, then stops the task, deletes its stored record and drops it
        /// from AllDownLoadTasks, so the reload that follows finds neither the task nor its
        /// control. The grid is reloaded even when task is null.
        /// </summary>
        private void DeleteTask(MyDownLoadTasks task)
        {
            if (task != null)
            {
                DisposeProgressControl(task.ID);
                task.Stop();
                task.Delete(task.ID);
                MyDownLoadTasks.AllDownLoadTasks.Remove(task.ID);
            }
            LoadAllTasksFromDB();
        }

        /// <summary>
        /// Takes the overlay out of the dictionary and out of its parent's controls before
        /// disposing it; an ID with no overlay does nothing.
        /// </summary>
        private void DisposeProgressControl(long Id)
        {
            TaskProgressControlEx progressControlById = GetProgressControlById(Id);
            if (progressControlById != null)
            {
                dicProgressControl.Remove(Id);
                progressControlById.Parent.Controls.Remove(progressControlById);
                progressControlById.Dispose();
            }
        }

        private void OnDownLoadPaused(object sender, EventArgs e)
        {
            MyDownLoadTasks task = (MyDownLoadTasks)sender;
            UpdateRowData(task);
        }

        private void OnDownLoadFinished(object sender, EventArgs e)
        {
            MyDownLoadTasks task = (MyDownLoadTasks)sender;
            UpdateRowData(task);
        }

        /// <summary>
        /// The message goes to the error cell, and the start cell is redrawn from the task's
        /// Finished and IsStart flags to show its state after the failure.
        /// </summary>
        private void OnDownLoadError(object sender, EventArgs e)
        {
            MyDownLoadTasks task = (MyDownLoadTasks)sender;
            DownLoadErrorEventArgs downLoadErrorEventArgs = (DownLoadErrorEventArgs)e;
            UpdateErrorCellById(task.ID, downLoadErrorEventArgs.Error);
            UpdateStartCellById(task.ID, task.Finished, task.IsStart);
        }

        private void OnDownLoadStarted(object sender, EventArgs e)
        {
            MyDownLoadTasks task = (MyDownLoadTasks)sender;
            UpdateStartCellById(task.ID, task.Finished, task.IsStart);
        }

        private void OnGetFileName(object sender, EventArgs e)
        {
        }

        private void OnGetFileSize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Raised repeatedly while bytes arrive; only the overlay is updated, not the start cell or
        /// the icon.
        /// </summary>
        private void OnDownLoadProcess(object sender, EventArgs e)
        {
            MyDownLoadTasks task = (MyDownLoadTasks)sender;
            UpdateProcessBar(task);
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            frmSetting formSetting = new frmSetting();
            formSetting.ShowDialog();
        }

        private void btnNewTask_Click(object sender, EventArgs e)
        {
            frmNewTask formNewTask = new frmNewTask();
            formNewTask.ShowDialog();
        }

        /// <summary>
        /// A close by the user only hides the form, keeping the singleton and its running tasks
        /// alive.
        /// </summary>
        private void frmMain2_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!IsAppExit)
            {
                e.Cancel = true;
                Hide();
            }
        }

        /// <summary>
        /// Stops every task, then sets IsAppExit before Close so FormClosing lets the close go
        /// through; FormClosed then unsubscribes and calls StopAll again. Clearing _instance
        /// afterwards makes Instance build a new form on its next use.
        /// </summary>
        public void AppExit()
        {
            StopAllDownLoadTask();
            IsAppExit = true;
            Close();
            _instance = null;
        }

        /// <summary>
        /// tiMenu.Tag holds the task of the row the menu was opened for, set in
        /// dataGridManager_RowContextMenuStripNeeded; every exception from the cast or the action
        /// is swallowed, as in the other menu handlers.
        /// </summary>
        private void mnStart_Click(object sender, EventArgs e)
        {
            try
            {
                MyDownLoadTasks task = (MyDownLoadTasks)tiMenu.Tag;
                StartTask(task);
            }
            catch (Exception)
            {
            }
        }

        private void mnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                MyDownLoadTasks task = (MyDownLoadTasks)tiMenu.Tag;
                OpenFile(task);
            }
            catch (Exception)
            {
            }
        }

        private void mnOpenFolder_Click(object sender, EventArgs e)
        {
            try
            {
                MyDownLoadTasks task = (MyDownLoadTasks)tiMenu.Tag;
                OpenFolder(task);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Hands the file's full path to Process.Start; a null task does nothing and a failure to
        /// start is ignored.
        /// </summary>
        public void OpenFile(MyDownLoadTasks _task)
        {
            if (_task != null)
            {
                string fullPath = MyCommon.GetFullPath(_task.FileSavePath, _task.FileName);
                try
                {
                    Process.Start(fullPath);
                }
                catch (Exception)
                {
                }
            }
        }

        public void OpenFolder(MyDownLoadTasks _task)
        {
            if (_task != null)
            {
                // "/select," makes Explorer open the containing folder with the file highlighted.
                // The path is quoted, so a space or backslash in it stays part of the one argument.
                string arguments = "/select,\"" + MyCommon.GetFullPath(_task.FileSavePath, _task.FileName) + "\"";
                try
                {
                    Process.Start("Explorer.exe", arguments);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// When a non-negative index differs from the first selected row, selects that row, then
        /// returns the task whose ID is in the first selected row.
        /// </summary>
        private MyDownLoadTasks getSelectedTask(int selectIndex = -1)
        {
            MyDownLoadTasks result = null;
            if (selectIndex >= 0 && dataGridManager.SelectedRows[0].Index != selectIndex)
            {
                dataGridManager.Rows[selectIndex].Selected = true;
            }
            if (dataGridManager.SelectedRows != null)
            {
                DataGridViewRow row = dataGridManager.SelectedRows[0];
                result = MyDownLoadTasks.GetDownLoadTasks(getRowID(row));
            }
            return result;
        }

        /// <summary>
        /// Uses the dictionary indexer, so a row whose ID is missing from AllDownLoadTasks, such as
        /// -1 for an empty ID cell, throws KeyNotFoundException instead of returning null.
        /// </summary>
        private MyDownLoadTasks getRowTasks(int rowIndex)
        {
            DataGridViewRow row = dataGridManager.Rows[rowIndex];
            long key = getRowID(row);
            return MyDownLoadTasks.AllDownLoadTasks[key];
        }

        private void mnDeleteTask_Click(object sender, EventArgs e)
        {
            try
            {
                MyDownLoadTasks task = (MyDownLoadTasks)tiMenu.Tag;
                DeleteTask(task);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stops the task before deleting its file, then removes the task and its row; if
        /// File.Delete throws, the catch skips DeleteTask and the task stays listed.
        /// </summary>
        private void mnDeleteTaskFile_Click(object sender, EventArgs e)
        {
            try
            {
                MyDownLoadTasks task = (MyDownLoadTasks)tiMenu.Tag;
                task.Stop();
                string fileSavePath = task.FileSavePath;
                string fileName = task.FileName ?? "";
                File.Delete(MyCommon.GetFullPath(fileSavePath, fileName));
                DeleteTask(task);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The confirmation balloon points at the row's overlay; when the task has none,
        /// PopupBalloon builds the alert but does not show it.
        /// </summary>
        private void mnCopyUrl_Click(object sender, EventArgs e)
        {
            try
            {
                MyDownLoadTasks task = (MyDownLoadTasks)tiMenu.Tag;
                TaskProgressControlEx progressControlById = GetProgressControlById(task.ID);
                Clipboard.SetDataObject(task.FileUrl);
                PopupBalloon(progressControlById, null, Text, "已复制下载链接到剪贴板！");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs only on a real close; without the unsubscribe the static AddNewDownLoadTask event
        /// would keep calling OnAddNewDownLoadTask on the closed form.
        /// </summary>
        private void frmMain2_FormClosed(object sender, FormClosedEventArgs e)
        {
            MyDownLoadTasks.AddNewDownLoadTask -= OnAddNewDownLoadTask;
            StopAllDownLoadTask();
        }

        /// <summary>
        /// Places each painted row's overlay over its progress cell, and once the last row is
        /// painted hides the overlays lying below it; exceptions raised while painting are
        /// swallowed.
        /// </summary>
        private void dataGridManager_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                ShowProgressControl(e.RowIndex);
                if (e.RowIndex == dataGridManager.RowCount - 1)
                {
                    HideOutRangeProgressControl();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Creates the overlay on demand when the row has none, then fits it to the progress cell's
        /// displayed rectangle.
        /// </summary>
        private void ShowProgressControl(int rowIndex)
        {
            DataGridViewRow row = dataGridManager.Rows[rowIndex];
            long rowID = getRowID(row);
            TaskProgressControlEx taskProgressControlEx = GetProgressControlById(rowID);
            if (taskProgressControlEx == null)
            {
                taskProgressControlEx = new TaskProgressControlEx(rowID);
                dicProgressControl.Add(rowID, taskProgressControlEx);
                dataGridManager.Controls.Add(taskProgressControlEx);
                taskProgressControlEx.Size = mProgressControlSize;
                taskProgressControlEx.BackColor = dataGridManager.RowTemplate.DefaultCellStyle.BackColor;
                taskProgressControlEx.BringToFront();
            }
            Rectangle cellDisplayRectangle = dataGridManager.GetCellDisplayRectangle(colProgress.Index, rowIndex, false);
            // For a cell not on screen GetCellDisplayRectangle gives an empty rectangle, so Y plus
            // Height is 0, below the 40-pixel header height, and the overlay is hidden.
            if (cellDisplayRectangle.Y + cellDisplayRectangle.Height < dataGridManager.ColumnHeadersHeight)
            {
                if (taskProgressControlEx.Visible)
                {
                    taskProgressControlEx.Visible = false;
                }
            }
            else if (!taskProgressControlEx.Visible)
            {
                taskProgressControlEx.Visible = true;
                taskProgressControlEx.BringToFront();
            }
            // Location and Width are assigned only when they differ, so a repaint that changes
            // nothing does not move or resize the control.
            if (taskProgressControlEx.Location != cellDisplayRectangle.Location)
            {
                taskProgressControlEx.Location = cellDisplayRectangle.Location;
            }
            if (taskProgressControlEx.Width != cellDisplayRectangle.Width)
            {
                taskProgressControlEx.Width = cellDisplayRectangle.Width;
            }
        }

        private void dataGridManager_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            setColumnVisible();
        }

        private void dataGridManager_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on a header or the row-header area, index -1, are ignored.
            if (e.ColumnIndex == -1 || e.RowIndex == -1)
            {
                return;
            }
            // Mono raises no RowContextMenuStripNeeded: a right click comes here as a click.
            if (Control.MouseButtons == MouseButtons.Right)
            {
                dataGridManager_RowContextMenuStripNeeded(sender, new DataGridViewRowContextMenuStripNeededEventArgs(e.RowIndex) { ContextMenuStrip = tiMenu });
                tiMenu.Show(Cursor.Position);
                return;
            }
            DataGridViewColumn dataGridViewColumn = dataGridManager.Columns[e.ColumnIndex];
            // The start cell acts three ways on the task's flags: a finished task is opened, a
            // running one stopped, any other started.
            if (dataGridViewColumn.Name == "colStart")
            {
                DataGridViewRow row = dataGridManager.Rows[e.RowIndex];
                MyDownLoadTasks task = MyDownLoadTasks.GetDownLoadTasks(getRowID(row));
                if (task != null)
                {
                    if (task.Finished)
                    {
                        OpenFile(task);
                    }
                    else if (task.IsStart)
                    {
                        task.Stop();
                    }
                    else
                    {
                        StartTask(task);
                    }
                }
            }
            else if (dataGridViewColumn.Name == "colFolder")
            {
                DataGridViewRow row = dataGridManager.Rows[e.RowIndex];
                OpenFolder(MyDownLoadTasks.GetDownLoadTasks(getRowID(row)));
            }
            else if (dataGridViewColumn.Name == "colDelete")
            {
                DataGridViewRow row = dataGridManager.Rows[e.RowIndex];
                DeleteTask(MyDownLoadTasks.GetDownLoadTasks(getRowID(row)));
            }
        }

        /// <summary>
        /// Returns the first item whose Name equals name, or null. Each item is cast to
        /// ToolStripMenuItem as it is reached; the names looked up, mnStart and mnOpen, are
        /// tiMenu's first two items, so the walk stops before any separator.
        /// </summary>
        private ToolStripMenuItem getMenuItemByName(ContextMenuStrip menu, string name)
        {
            ToolStripMenuItem toolStripMenuItem = null;
            foreach (ToolStripMenuItem item in menu.Items)
            {
                if (item.Name != null && item.Name.Equals(name))
                {
                    toolStripMenuItem = item;
                    break;
                }
            }
            return toolStripMenuItem;
        }

        /// <summary>
        /// Stores the row's task in tiMenu.Tag for the menu handlers, enables mnStart only for a
        /// task that is neither finished nor running, and enables mnOpen only for a finished one.
        /// </summary>
        private void dataGridManager_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            int rowIndex = e.RowIndex;
            MyDownLoadTasks rowTasks = getRowTasks(rowIndex);
            tiMenu.Tag = rowTasks;
            if (rowTasks != null)
            {
                getMenuItemByName(e.ContextMenuStrip, "mnStart").Enabled = !rowTasks.Finished && !rowTasks.IsStart;
                getMenuItemByName(e.ContextMenuStrip, "mnOpen").Enabled = rowTasks.Finished;
            }
        }

        /// <summary>
        /// Full refresh of one row: overlay, start cell and icon, each marshalled by Invoke inside
        /// its own method.
        /// </summary>
        private void UpdateRowData(MyDownLoadTasks task)
        {
            UpdateProcessBar(task);
            UpdateStartCellById(task.ID, task.Finished, task.IsStart);
            UpdateIcon(task);
        }

        /// <summary>
        /// colStart is a three-state check box whose CheckValueIndeterminate is "Running", so true
        /// shows the checked image, "Running" the indeterminate one and false the unchecked one.
        /// Finished takes precedence over started. The Tag carries the hover text that
        /// dataGridManager_CellMouseEnter copies into the column's tooltip.
        /// </summary>
        private void UpdateStartCellById(long Id, bool bFinish, bool bStart)
        {
            Invoke(new Action(delegate
            {
                DataGridViewCheckBoxXCell dataGridViewCheckBoxXCell = (DataGridViewCheckBoxXCell)GetRowById(Id).Cells[colStart.Name];
                if (bFinish)
                {
                    dataGridViewCheckBoxXCell.Value = true;
                    dataGridViewCheckBoxXCell.Tag = "已下载完成，点击可打开";
                }
                else if (bStart)
                {
                    dataGridViewCheckBoxXCell.Value = "Running";
                    dataGridViewCheckBoxXCell.Tag = "正在下载...";
                }
                else
                {
                    dataGridViewCheckBoxXCell.Value = false;
                    dataGridViewCheckBoxXCell.Tag = "已停止，点击可下载";
                }
            }));
        }

        /// <summary>
        /// Writes the message both as the cell value and as ErrorText, so the grid also marks the
        /// cell with its error glyph carrying the message.
        /// </summary>
        private void UpdateErrorCellById(long Id, string error)
        {
            Invoke(new Action(delegate
            {
                DataGridViewCell dataGridViewCell = GetRowById(Id).Cells[colError.Name];
                dataGridViewCell.Value = error;
                dataGridViewCell.ErrorText = error;
            }));
        }

        private void UpdateIcon(MyDownLoadTasks task)
        {
            Invoke(new Action(delegate
            {
                ((DataGridViewImageCell)GetRowById(task.ID).Cells[colIcon.Name]).Value = GetFileIcon(task);
            }));
        }

        /// <summary>
        /// Builds dicExt once. Its keys are the values getFileType can return and the names
        /// GetFileIcon looks up in ilFileType; "exl" has no image there, so files of that group get
        /// no icon.
        /// </summary>
        private void InitExt()
        {
            if (dicExt == null)
            {
                dicExt = new Dictionary<string, string[]>();
                dicExt.Add("exl", exl);
                dicExt.Add("word", word);
                dicExt.Add("exe", exe);
                dicExt.Add("ppt", ppt);
                dicExt.Add("pic", pic);
                dicExt.Add("mp3", mp3);
                dicExt.Add("txt", txt);
                dicExt.Add("html", html);
                dicExt.Add("pdf", pdf);
                dicExt.Add("zip", zip);
                dicExt.Add("other", other);
            }
        }

        /// <summary>
        /// Only the extension of task.FileName matters. It is lower-cased, with a null extension
        /// treated as empty, and a type key that has no image in ilFileType yields null.
        /// </summary>
        private Image GetFileIcon(MyDownLoadTasks task)
        {
            InitExt();
            string filePath = MyCommon.GetFullPath(Path.GetTempPath(), task.FileName);
            string extension = Xilium.CefGlue.Demo.Common.FileHelper.GetExtension(filePath);
            string fileType = getFileType((extension ?? "").ToLower());
            if (!ilFileType.Images.ContainsKey(fileType))
            {
                return null;
            }
            return ilFileType.Images[fileType];
        }

        /// <summary>
        /// Tries each key's extensions in turn and returns the first key with an entry contained in
        /// extName, otherwise "other". Containment, not equality, decides: "docx" contains "doc"
        /// and maps to "word", "json" contains "js" and maps to "html", and "xlsx" contains "xl"
        /// and maps to "exl".
        /// </summary>
        private string getFileType(string extName)
        {
            InitExt();
            foreach (string key in dicExt.Keys)
            {
                foreach (string ext in dicExt[key])
                {
                    if (extName.Contains(ext))
                    {
                        return key;
                    }
                }
            }
            return "other";
        }

        /// <summary>
        /// Fills the overlay's labels: file name, downloaded and total size in MB with two
        /// decimals, and a state text in which Finished outranks IsStart.
        /// </summary>
        private void UpdateProgressControlState(MyDownLoadTasks task)
        {
            Invoke(new Action(delegate
            {
                TaskProgressControlEx progressControlById = GetProgressControlById(task.ID);
                if (progressControlById != null)
                {
                    progressControlById.lblFileName.Text = task.FileName;
                    // Divides by 1048576 bytes per MB, so 5242880 bytes show as 5.00; with no
                    // known FileSize the total repeats the downloaded amount, giving 5.00 MB/5.00
                    // MB.
                    double downloadedMB = task.DownLoadBytes / 1048576.0;
                    double totalMB = task.FileSize > 0 ? task.FileSize / 1048576.0 : downloadedMB;
                    progressControlById.lblDownLoadKB.Text = downloadedMB.ToString("F2") + " MB/" + totalMB.ToString("F2") + " MB";
                    string state = task.IsStart ? "正在下载..." : "已暂停";
                    state = task.Finished ? "已完成" : state;
                    progressControlById.lblState.Text = state;
                    progressControlById.lblFileName.Text = task.FileName;
                }
            }));
        }

        /// <summary>
        /// The overlay is looked up on the calling thread and the bar is set inside Invoke; returns
        /// the overlay, or null when the task has none.
        /// </summary>
        public TaskProgressControlEx UpdateProcessBar(MyDownLoadTasks task)
        {
            TaskProgressControlEx progressControl = GetProgressControlById(task.ID);
            Invoke(new Action(delegate
            {
                if (progressControl != null)
                {
                    ProgressBarX proBar = progressControl.proBar;
                    proBar.Maximum = 100;
                    if (task.Finished)
                    {
                        proBar.Value = 100;
                    }
                    else if (task.FileSize > 0)
                    {
                        // Percentage from bytes: 512 of 2048 bytes gives 51200 / 2048 = 25.
                        proBar.Value = (int)(task.DownLoadBytes * 100 / task.FileSize);
                    }
                    else if (proBar.Value < 100)
                    {
                        // With no known size the bar cycles instead: each report adds 1 up to 100,
                        // and the next report sets it back to 1.
                        proBar.Value++;
                    }
                    else
                    {
                        proBar.Value = 1;
                    }
                    UpdateProgressControlState(task);
                }
            }));
            return progressControl;
        }

        /// <summary>
        /// Reads the ID bound into the hidden colID cell; an empty cell gives -1, and a non-null
        /// value must be a boxed long for the unboxing cast to succeed.
        /// </summary>
        private long getRowID(DataGridViewRow row)
        {
            object id = row.Cells["colID"].Value;
            return id == null ? -1 : (long)id;
        }

        private TaskProgressControlEx GetProgressControlById(long Id)
        {
            if (!dicProgressControl.ContainsKey(Id))
            {
                return null;
            }
            return dicProgressControl[Id];
        }

        /// <summary>
        /// Linear scan of the rows by ID; returns null when no row matches.
        /// </summary>
        private DataGridViewRow GetRowById(long Id)
        {
            foreach (DataGridViewRow row in dataGridManager.Rows)
            {
                if (getRowID(row) == Id)
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// Hovering a start cell copies its Tag, set in UpdateStartCellById, into the column's Text
        /// and ToolTipText.
        /// </summary>
        private void dataGridManager_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != -1 && e.RowIndex != -1 && e.ColumnIndex == colStart.Index)
            {
                DataGridViewCell dataGridViewCell = dataGridManager.Rows[e.RowIndex].Cells[e.ColumnIndex];
                colStart.Text = (dataGridViewCell.Tag != null) ? dataGridViewCell.Tag.ToString() : null;
                colStart.ToolTipText = colStart.Text;
            }
        }

        /// <summary>
        /// Refresh repaints every row, which re-runs RowPostPaint and so repositions the overlays.
        /// </summary>
        private void frmMain2_Activated(object sender, EventArgs e)
        {
            dataGridManager.Refresh();
        }

        private void colProgress_BeforeCellPaint(object sender, BeforeCellPaintEventArgs e)
        {
        }

        /// <summary>
        /// Hides the visible overlays whose bottom lies below the last row's progress cell, such as
        /// those of rows no longer in the grid.
        /// </summary>
        private void HideOutRangeProgressControl()
        {
            int lastRow = dataGridManager.RowCount - 1;
            if (lastRow >= 0)
            {
                Rectangle cellDisplayRectangle = dataGridManager.GetCellDisplayRectangle(colProgress.Index, lastRow, false);
                foreach (TaskProgressControlEx progressControl in dicProgressControl.Values)
                {
                    if (progressControl.Bottom > cellDisplayRectangle.Bottom && progressControl.Visible)
                    {
                        progressControl.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the delete column as wide as the start column after each resize.
        /// </summary>
        private void frmMain2_SizeChanged(object sender, EventArgs e)
        {
            dataGridManager.Columns[colDelete.Name].Width = colStart.Width;
        }

        /// <summary>
        /// Runs on the form's thread and keeps one balloon at a time by disposing any earlier one
        /// first. With no icon given the form's own icon is used, and when control is null the
        /// alert is created but not shown.
        /// </summary>
        private void PopupBalloon(Control control, Icon icon, string CaptionText, string Text, int AutoCloseTimeOut = 5)
        {
            Invoke(new Action(delegate
            {
                if (m_AlertCustom != null && !m_AlertCustom.IsDisposed)
                {
                    m_AlertCustom.Dispose();
                }
                m_AlertCustom = new AlertCustom();
                m_AlertCustom.Style = eBallonStyle.Balloon;
                m_AlertCustom.Icon = icon;
                if (m_AlertCustom.Icon == null)
                {
                    m_AlertCustom.Icon = Icon;
                }
                m_AlertCustom.setCaption(CaptionText);
                m_AlertCustom.setText(Text);
                m_AlertCustom.AutoClose = true;
                m_AlertCustom.AutoCloseTimeOut = AutoCloseTimeOut;
                m_AlertCustom.Owner = this;
                if (control != null)
                {
                    m_AlertCustom.Show(control, false);
                }
            }));
        }
    }
}
