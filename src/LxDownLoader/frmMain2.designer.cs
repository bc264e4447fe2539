using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Xilium.CefGlue.Demo.Properties;
using System;

namespace Xilium.CefGlue.Demo.LxDownLoader
{
    partial class frmMain2
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMain2));
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            this.panelTop = new DevComponents.DotNetBar.PanelEx();
            this.panelFileUrl = new DevComponents.DotNetBar.PanelEx();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.btnNewTask = new DevComponents.DotNetBar.ButtonX();
            this.btnSetting = new DevComponents.DotNetBar.ButtonX();
            this.panelMain = new DevComponents.DotNetBar.PanelEx();
            this.dataGridManager = new System.Windows.Forms.DataGridView();
            this.colID = new DevComponents.DotNetBar.Controls.DataGridViewIntegerInputColumn();
            this.colIcon = new System.Windows.Forms.DataGridViewImageColumn();
            this.colFinished = new DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn();
            this.colFileName = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.colProgress = new DevComponents.DotNetBar.Controls.DataGridViewProgressBarXColumn();
            this.colFolder = new DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn();
            this.colStart = new DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn();
            this.colDelete = new DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn();
            this.colDate = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.colUrl = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.colError = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.colFromPage = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.tiMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnStart = new System.Windows.Forms.ToolStripMenuItem();
            this.mnOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnOpenFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnDeleteTask = new System.Windows.Forms.ToolStripMenuItem();
            this.mnDeleteTaskFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnCopyUrl = new System.Windows.Forms.ToolStripMenuItem();
            this.ilFileType = new System.Windows.Forms.ImageList(this.components);
            this.panelTop.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridManager)).BeginInit();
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
            this.panelTop.Size = new System.Drawing.Size(943, 55);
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
            this.panelFileUrl.Size = new System.Drawing.Size(648, 55);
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
            this.panelEx1.Location = new System.Drawing.Point(648, 0);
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
            // panelMain
            // 
            this.panelMain.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelMain.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelMain.Controls.Add(this.dataGridManager);
            this.panelMain.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Font = new System.Drawing.Font("宋体", 9.5F);
            this.panelMain.Location = new System.Drawing.Point(0, 55);
            this.panelMain.Margin = new System.Windows.Forms.Padding(2);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(943, 473);
            this.panelMain.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelMain.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelMain.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelMain.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelMain.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelMain.Style.GradientAngle = 90;
            this.panelMain.TabIndex = 8;
            // 
            // dataGridManager
            // 
            this.dataGridManager.AllowUserToAddRows = false;
            this.dataGridManager.AllowUserToOrderColumns = true;
            this.dataGridManager.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridManager.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dataGridManager.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridManager.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridManager.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlDark;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9.5F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlDark;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridManager.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridManager.ColumnHeadersHeight = 40;
            this.dataGridManager.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridManager.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colID,
            this.colIcon,
            this.colFinished,
            this.colFileName,
            this.colProgress,
            this.colFolder,
            this.colStart,
            this.colDelete,
            this.colDate,
            this.colUrl,
            this.colError,
            this.colFromPage});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9.5F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridManager.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridManager.Location = new System.Drawing.Point(0, 0);
            this.dataGridManager.Name = "dataGridManager";
            this.dataGridManager.ReadOnly = true;
            this.dataGridManager.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGridManager.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridManager.RowTemplate.ContextMenuStrip = this.tiMenu;
            this.dataGridManager.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridManager.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridManager.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridManager.RowTemplate.DividerHeight = 1;
            this.dataGridManager.RowTemplate.Height = 46;
            this.dataGridManager.RowTemplate.ReadOnly = true;
            this.dataGridManager.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridManager.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridManager.Size = new System.Drawing.Size(943, 473);
            this.dataGridManager.TabIndex = 0;
            this.dataGridManager.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridManager_CellClick);
            this.dataGridManager.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridManager_CellMouseEnter);
            this.dataGridManager.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridManager_DataBindingComplete);
            this.dataGridManager.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.dataGridManager_RowContextMenuStripNeeded);
            this.dataGridManager.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridManager_RowPostPaint);
            // 
            // colID
            // 
            this.colID.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.colID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.colID.DataPropertyName = "ID";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.ControlLight;
            this.colID.DefaultCellStyle = dataGridViewCellStyle4;
            this.colID.HeaderText = "ID";
            this.colID.Name = "colID";
            this.colID.ReadOnly = true;
            this.colID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colID.Visible = false;
            // 
            // colIcon
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle3.NullValue")));
            this.colIcon.DefaultCellStyle = dataGridViewCellStyle5;
            this.colIcon.HeaderText = "";
            this.colIcon.Name = "colIcon";
            this.colIcon.ReadOnly = true;
            this.colIcon.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // colFinished
            // 
            this.colFinished.Checked = true;
            this.colFinished.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.colFinished.CheckValue = "N";
            this.colFinished.DataPropertyName = "Finished";
            this.colFinished.HeaderText = "下载完成";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colFinished.DefaultCellStyle = dataGridViewCellStyle6;
            this.colFinished.FillWeight = 50F;
            this.colFinished.Name = "colFinished";
            this.colFinished.ReadOnly = true;
            this.colFinished.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colFinished.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colFileName
            // 
            this.colFileName.DataPropertyName = "FileName";
            this.colFileName.HeaderText = "文件";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colFileName.DefaultCellStyle = dataGridViewCellStyle7;
            this.colFileName.Name = "colFileName";
            this.colFileName.ReadOnly = true;
            this.colFileName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colProgress
            // 
            this.colProgress.HeaderText = "进度";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colProgress.DefaultCellStyle = dataGridViewCellStyle8;
            this.colProgress.Name = "colProgress";
            this.colProgress.ReadOnly = true;
            this.colProgress.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colProgress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colProgress.Text = null;
            this.colProgress.TextVisible = true;
            this.colProgress.BeforeCellPaint += new System.EventHandler<DevComponents.DotNetBar.Controls.BeforeCellPaintEventArgs>(this.colProgress_BeforeCellPaint);
            // 
            // colFolder
            // 
            this.colFolder.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colFolder.HeaderText = "目录";
            this.colFolder.Image = ((System.Drawing.Image)(resources.GetObject("colFolder.Image")));
            this.colFolder.Name = "colFolder";
            this.colFolder.ReadOnly = true;
            this.colFolder.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colFolder.Text = null;
            // 
            // colStart
            // 
            this.colStart.CheckBoxImageChecked = Resources.openfile;
            this.colStart.CheckBoxImageIndeterminate = Resources.runpause20;
            this.colStart.CheckBoxImageUnChecked = Resources.runtask;
            this.colStart.Checked = true;
            this.colStart.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.colStart.CheckValue = "N";
            this.colStart.CheckValueIndeterminate = "Running";
            this.colStart.HeaderText = "开始";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colStart.DefaultCellStyle = dataGridViewCellStyle9;
            this.colStart.Name = "colStart";
            this.colStart.ReadOnly = true;
            this.colStart.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colStart.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colStart.Text = "点击开始/暂停/打开...";
            this.colStart.TextVisible = false;
            this.colStart.ThreeState = true;
            this.colStart.ToolTipText = "点击开始/暂停/打开...";
            // 
            // colDelete
            // 
            this.colDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colDelete.HeaderText = "删除";
            this.colDelete.Image = ((System.Drawing.Image)(resources.GetObject("colDelete.Image")));
            this.colDelete.Name = "colDelete";
            this.colDelete.ReadOnly = true;
            this.colDelete.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colDelete.Text = "删除";
            // 
            // colDate
            // 
            this.colDate.DataPropertyName = "CreateTime";
            this.colDate.HeaderText = "日期";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colDate.DefaultCellStyle = dataGridViewCellStyle10;
            this.colDate.Name = "colDate";
            this.colDate.PaddingRight = 2;
            this.colDate.ReadOnly = true;
            this.colDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colUrl
            // 
            this.colUrl.DataPropertyName = "FileUrl";
            this.colUrl.HeaderText = "网址";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colUrl.DefaultCellStyle = dataGridViewCellStyle11;
            this.colUrl.Name = "colUrl";
            this.colUrl.PaddingRight = 2;
            this.colUrl.ReadOnly = true;
            this.colUrl.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colUrl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colError
            // 
            this.colError.DataPropertyName = "ErrorInfo";
            this.colError.HeaderText = "错误信息";
            this.colError.Name = "colError";
            this.colError.ReadOnly = true;
            // 
            // colFromPage
            // 
            this.colFromPage.DataPropertyName = "ReferUrl";
            this.colFromPage.HeaderText = "来源网页";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colFromPage.DefaultCellStyle = dataGridViewCellStyle12;
            this.colFromPage.Name = "colFromPage";
            this.colFromPage.ReadOnly = true;
            // 
            // tiMenu
            // 
            this.tiMenu.Font = new System.Drawing.Font("宋体", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.tiMenu.Size = new System.Drawing.Size(182, 244);
            // 
            // mnStart
            // 
            this.mnStart.Name = "mnStart";
            this.mnStart.Size = new System.Drawing.Size(181, 38);
            this.mnStart.Text = "继续下载";
            this.mnStart.Click += new System.EventHandler(this.mnStart_Click);
            // 
            // mnOpen
            // 
            this.mnOpen.Name = "mnOpen";
            this.mnOpen.Size = new System.Drawing.Size(181, 38);
            this.mnOpen.Text = "打开文件";
            this.mnOpen.Click += new System.EventHandler(this.mnOpen_Click);
            // 
            // mnOpenFolder
            // 
            this.mnOpenFolder.Image = global::Xilium.CefGlue.Demo.Properties.Resources.folder;
            this.mnOpenFolder.Name = "mnOpenFolder";
            this.mnOpenFolder.Size = new System.Drawing.Size(181, 38);
            this.mnOpenFolder.Text = "打开文件夹";
            this.mnOpenFolder.Click += new System.EventHandler(this.mnOpenFolder_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(178, 6);
            // 
            // mnDeleteTask
            // 
            this.mnDeleteTask.Name = "mnDeleteTask";
            this.mnDeleteTask.Size = new System.Drawing.Size(181, 38);
            this.mnDeleteTask.Text = "删除任务";
            this.mnDeleteTask.Click += new System.EventHandler(this.mnDeleteTask_Click);
            // 
            // mnDeleteTaskFile
            // 
            this.mnDeleteTaskFile.Name = "mnDeleteTaskFile";
            this.mnDeleteTaskFile.Size = new System.Drawing.Size(181, 38);
            this.mnDeleteTaskFile.Text = "删除任务及文件";
            this.mnDeleteTaskFile.Click += new System.EventHandler(this.mnDeleteTaskFile_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(178, 6);
            // 
            // mnCopyUrl
            // 
            this.mnCopyUrl.Name = "mnCopyUrl";
            this.mnCopyUrl.Size = new System.Drawing.Size(181, 38);
            this.mnCopyUrl.Text = "复制下载链接";
            this.mnCopyUrl.Click += new System.EventHandler(this.mnCopyUrl_Click);
            // 
            // ilFileType
            // 
            this.ilFileType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFileType.ImageStream")));
            this.ilFileType.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFileType.Images.SetKeyName(0, "normal");
            this.ilFileType.Images.SetKeyName(1, "epub");
            this.ilFileType.Images.SetKeyName(2, "mp3");
            this.ilFileType.Images.SetKeyName(3, "pt.png");
            this.ilFileType.Images.SetKeyName(4, "pic");
            this.ilFileType.Images.SetKeyName(5, "ppt2");
            this.ilFileType.Images.SetKeyName(6, "txt");
            this.ilFileType.Images.SetKeyName(7, "html");
            this.ilFileType.Images.SetKeyName(8, "doc");
            this.ilFileType.Images.SetKeyName(9, "excel");
            this.ilFileType.Images.SetKeyName(10, "other");
            this.ilFileType.Images.SetKeyName(11, "pdf");
            this.ilFileType.Images.SetKeyName(12, "photo");
            this.ilFileType.Images.SetKeyName(13, "ppt");
            this.ilFileType.Images.SetKeyName(14, "word");
            this.ilFileType.Images.SetKeyName(15, "zip");
            this.ilFileType.Images.SetKeyName(16, "exe");
            // 
            // frmMain2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(943, 528);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "frmMain2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "云帆下载管理器";
            this.Activated += new System.EventHandler(this.frmMain2_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain2_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain2_FormClosed);
            this.Load += new System.EventHandler(this.frmMain2_Load);
            this.SizeChanged += new System.EventHandler(this.frmMain2_SizeChanged);
            this.panelTop.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridManager)).EndInit();
            this.tiMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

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
        private DevComponents.DotNetBar.PanelEx panelMain;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX btnSetting;
        private DevComponents.DotNetBar.ButtonX btnNewTask;
        private DevComponents.DotNetBar.PanelEx panelFileUrl;
        private System.Windows.Forms.DataGridView dataGridManager;
        private System.Windows.Forms.ImageList ilFileType;
        private DevComponents.DotNetBar.Controls.DataGridViewIntegerInputColumn colID;
        private System.Windows.Forms.DataGridViewImageColumn colIcon;
        private DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn colFinished;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colFileName;
        private DevComponents.DotNetBar.Controls.DataGridViewProgressBarXColumn colProgress;
        private DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn colFolder;
        private DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn colStart;
        private DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn colDelete;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colDate;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colUrl;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colError;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colFromPage;
    }
}
