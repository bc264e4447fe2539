namespace Xilium.CefGlue.Demo {
    partial class BookmarkControl {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BookmarkControl));
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.lvBookMark = new System.Windows.Forms.ListView();
            this.colTitle = new System.Windows.Forms.ColumnHeader();
            this.colAddr = new System.Windows.Forms.ColumnHeader();
            this.ilBookMark = new System.Windows.Forms.ImageList(this.components);
            this.tvBookMark = new System.Windows.Forms.TreeView();
            this.menu_tvBookMark = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menu_tvBookMark_NewFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_tvBookMark_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_tvBookMark_ReName = new System.Windows.Forms.ToolStripMenuItem();
            this.panelBookMarkTop = new DevComponents.DotNetBar.PanelEx();
            this.lblMsg = new System.Windows.Forms.Label();
            this.btn_lvBookMark_Close = new DevComponents.DotNetBar.ButtonX();
            this.btn_lvBookMark_SelectInvert = new DevComponents.DotNetBar.ButtonX();
            this.btn_lvBookMark_SelectAll = new DevComponents.DotNetBar.ButtonX();
            this.btn_tvBookMark_NewFolder = new DevComponents.DotNetBar.ButtonX();
            this.btn_lvBookMark_Delete = new DevComponents.DotNetBar.ButtonX();
            this.menu_tvBookMark.SuspendLayout();
            this.panelBookMarkTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(200)))), ((int)(((byte)(103)))));
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(226)))), ((int)(((byte)(135)))));
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.Location = new System.Drawing.Point(231, 60);
            this.expandableSplitter1.Margin = new System.Windows.Forms.Padding(2);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(3, 554);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 6;
            this.expandableSplitter1.TabStop = false;
            // 
            // lvBookMark
            // 
            this.lvBookMark.CheckBoxes = true;
            this.lvBookMark.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTitle,
            this.colAddr});
            this.lvBookMark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvBookMark.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.lvBookMark.FullRowSelect = true;
            this.lvBookMark.HoverSelection = true;
            this.lvBookMark.LabelEdit = true;
            this.lvBookMark.Location = new System.Drawing.Point(231, 60);
            this.lvBookMark.Margin = new System.Windows.Forms.Padding(2);
            this.lvBookMark.Name = "lvBookMark";
            this.lvBookMark.Size = new System.Drawing.Size(848, 554);
            this.lvBookMark.SmallImageList = this.ilBookMark;
            this.lvBookMark.TabIndex = 1;
            this.lvBookMark.UseCompatibleStateImageBehavior = false;
            this.lvBookMark.View = System.Windows.Forms.View.Details;
            this.lvBookMark.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvBookMark_AfterLabelEdit);
            this.lvBookMark.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvBookMark_ItemChecked);
            this.lvBookMark.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvBookMark_ItemDrag);
            this.lvBookMark.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.lvBookMark_GiveFeedback);
            this.lvBookMark.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvBookMark_MouseDoubleClick);
            // 
            // colTitle
            // 
            this.colTitle.Text = "网络书签";
            this.colTitle.Width = 600;
            // 
            // colAddr
            // 
            this.colAddr.Text = "网址";
            this.colAddr.Width = 634;
            // 
            // ilBookMark
            // 
            this.ilBookMark.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilBookMark.ImageStream")));
            this.ilBookMark.TransparentColor = System.Drawing.Color.Transparent;
            this.ilBookMark.Images.SetKeyName(0, "folder");
            // 
            // tvBookMark
            // 
            this.tvBookMark.AllowDrop = true;
            this.tvBookMark.ContextMenuStrip = this.menu_tvBookMark;
            this.tvBookMark.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvBookMark.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.tvBookMark.FullRowSelect = true;
            this.tvBookMark.ImageIndex = 0;
            this.tvBookMark.ImageList = this.ilBookMark;
            this.tvBookMark.Indent = 24;
            this.tvBookMark.ItemHeight = 36;
            this.tvBookMark.LabelEdit = true;
            this.tvBookMark.Location = new System.Drawing.Point(0, 60);
            this.tvBookMark.Margin = new System.Windows.Forms.Padding(2);
            this.tvBookMark.Name = "tvBookMark";
            this.tvBookMark.SelectedImageKey = "folder";
            this.tvBookMark.Size = new System.Drawing.Size(231, 554);
            this.tvBookMark.TabIndex = 0;
            this.tvBookMark.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvBookMark_AfterLabelEdit);
            this.tvBookMark.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvBookMark_BeforeSelect);
            this.tvBookMark.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvBookMark_NodeMouseClick);
            this.tvBookMark.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvBookMark_DragDrop);
            this.tvBookMark.DragOver += new System.Windows.Forms.DragEventHandler(this.tvBookMark_DragOver);
            // 
            // menu_tvBookMark
            // 
            this.menu_tvBookMark.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.menu_tvBookMark.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_tvBookMark_NewFolder,
            this.toolStripSeparator1,
            this.menu_tvBookMark_Delete,
            this.menu_tvBookMark_ReName});
            this.menu_tvBookMark.Name = "menu_tvBookMark";
            this.menu_tvBookMark.Size = new System.Drawing.Size(137, 92);
            this.menu_tvBookMark.Opening += new System.ComponentModel.CancelEventHandler(this.menu_tvBookMark_Opening);
            // 
            // menu_tvBookMark_NewFolder
            // 
            this.menu_tvBookMark_NewFolder.AutoSize = false;
            this.menu_tvBookMark_NewFolder.Name = "menu_tvBookMark_NewFolder";
            this.menu_tvBookMark_NewFolder.Size = new System.Drawing.Size(269, 38);
            this.menu_tvBookMark_NewFolder.Text = "新建文件夹";
            this.menu_tvBookMark_NewFolder.Click += new System.EventHandler(this.menu_tvBookMark_NewFolder_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(133, 6);
            // 
            // menu_tvBookMark_Delete
            // 
            this.menu_tvBookMark_Delete.Name = "menu_tvBookMark_Delete";
            this.menu_tvBookMark_Delete.Size = new System.Drawing.Size(136, 22);
            this.menu_tvBookMark_Delete.Text = "删除";
            this.menu_tvBookMark_Delete.Click += new System.EventHandler(this.menu_tvBookMark_Delete_Click);
            // 
            // menu_tvBookMark_ReName
            // 
            this.menu_tvBookMark_ReName.Name = "menu_tvBookMark_ReName";
            this.menu_tvBookMark_ReName.Size = new System.Drawing.Size(136, 22);
            this.menu_tvBookMark_ReName.Text = "重命名";
            this.menu_tvBookMark_ReName.Click += new System.EventHandler(this.menu_tvBookMark_ReName_Click);
            // 
            // panelBookMarkTop
            // 
            this.panelBookMarkTop.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelBookMarkTop.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelBookMarkTop.Controls.Add(this.lblMsg);
            this.panelBookMarkTop.Controls.Add(this.btn_lvBookMark_Close);
            this.panelBookMarkTop.Controls.Add(this.btn_lvBookMark_SelectInvert);
            this.panelBookMarkTop.Controls.Add(this.btn_lvBookMark_SelectAll);
            this.panelBookMarkTop.Controls.Add(this.btn_tvBookMark_NewFolder);
            this.panelBookMarkTop.Controls.Add(this.btn_lvBookMark_Delete);
            this.panelBookMarkTop.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelBookMarkTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBookMarkTop.Location = new System.Drawing.Point(0, 0);
            this.panelBookMarkTop.Margin = new System.Windows.Forms.Padding(2);
            this.panelBookMarkTop.Name = "panelBookMarkTop";
            this.panelBookMarkTop.Size = new System.Drawing.Size(1079, 60);
            this.panelBookMarkTop.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelBookMarkTop.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelBookMarkTop.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelBookMarkTop.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelBookMarkTop.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelBookMarkTop.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelBookMarkTop.Style.GradientAngle = 90;
            this.panelBookMarkTop.TabIndex = 2;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(112, 32);
            this.lblMsg.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(0, 12);
            this.lblMsg.TabIndex = 6;
            // 
            // btn_lvBookMark_Close
            // 
            this.btn_lvBookMark_Close.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_lvBookMark_Close.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_lvBookMark_Close.Location = new System.Drawing.Point(530, 28);
            this.btn_lvBookMark_Close.Margin = new System.Windows.Forms.Padding(2);
            this.btn_lvBookMark_Close.Name = "btn_lvBookMark_Close";
            this.btn_lvBookMark_Close.Size = new System.Drawing.Size(63, 24);
            this.btn_lvBookMark_Close.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_lvBookMark_Close.TabIndex = 5;
            this.btn_lvBookMark_Close.Text = "关闭(&C)";
            this.btn_lvBookMark_Close.Click += new System.EventHandler(this.btn_lvBookMark_Close_Click);
            // 
            // btn_lvBookMark_SelectInvert
            // 
            this.btn_lvBookMark_SelectInvert.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_lvBookMark_SelectInvert.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_lvBookMark_SelectInvert.Location = new System.Drawing.Point(405, 28);
            this.btn_lvBookMark_SelectInvert.Margin = new System.Windows.Forms.Padding(2);
            this.btn_lvBookMark_SelectInvert.Name = "btn_lvBookMark_SelectInvert";
            this.btn_lvBookMark_SelectInvert.Size = new System.Drawing.Size(63, 24);
            this.btn_lvBookMark_SelectInvert.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_lvBookMark_SelectInvert.TabIndex = 4;
            this.btn_lvBookMark_SelectInvert.Text = "反选(&R)";
            this.btn_lvBookMark_SelectInvert.Click += new System.EventHandler(this.btn_lvBookMark_SelectInvert_Click);
            // 
            // btn_lvBookMark_SelectAll
            // 
            this.btn_lvBookMark_SelectAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_lvBookMark_SelectAll.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_lvBookMark_SelectAll.Location = new System.Drawing.Point(337, 28);
            this.btn_lvBookMark_SelectAll.Margin = new System.Windows.Forms.Padding(2);
            this.btn_lvBookMark_SelectAll.Name = "btn_lvBookMark_SelectAll";
            this.btn_lvBookMark_SelectAll.Size = new System.Drawing.Size(63, 24);
            this.btn_lvBookMark_SelectAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_lvBookMark_SelectAll.TabIndex = 3;
            this.btn_lvBookMark_SelectAll.Text = "全选(&A)";
            this.btn_lvBookMark_SelectAll.Click += new System.EventHandler(this.btn_lvBookMark_SelectAll_Click);
            // 
            // btn_tvBookMark_NewFolder
            // 
            this.btn_tvBookMark_NewFolder.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_tvBookMark_NewFolder.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_tvBookMark_NewFolder.Location = new System.Drawing.Point(6, 28);
            this.btn_tvBookMark_NewFolder.Margin = new System.Windows.Forms.Padding(2);
            this.btn_tvBookMark_NewFolder.Name = "btn_tvBookMark_NewFolder";
            this.btn_tvBookMark_NewFolder.Size = new System.Drawing.Size(103, 24);
            this.btn_tvBookMark_NewFolder.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_tvBookMark_NewFolder.TabIndex = 2;
            this.btn_tvBookMark_NewFolder.Text = "新建文件夹(&N)";
            this.btn_tvBookMark_NewFolder.Click += new System.EventHandler(this.btn_tvBookMark_NewFolder_Click);
            // 
            // btn_lvBookMark_Delete
            // 
            this.btn_lvBookMark_Delete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_lvBookMark_Delete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_lvBookMark_Delete.Enabled = false;
            this.btn_lvBookMark_Delete.Location = new System.Drawing.Point(229, 28);
            this.btn_lvBookMark_Delete.Margin = new System.Windows.Forms.Padding(2);
            this.btn_lvBookMark_Delete.Name = "btn_lvBookMark_Delete";
            this.btn_lvBookMark_Delete.Size = new System.Drawing.Size(103, 24);
            this.btn_lvBookMark_Delete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_lvBookMark_Delete.TabIndex = 0;
            this.btn_lvBookMark_Delete.Text = "删除选中项(&D)";
            this.btn_lvBookMark_Delete.Click += new System.EventHandler(this.btn_lvBookMark_Delete_Click);
            // 
            // BookmarkControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.expandableSplitter1);
            this.Controls.Add(this.lvBookMark);
            this.Controls.Add(this.tvBookMark);
            this.Controls.Add(this.panelBookMarkTop);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "BookmarkControl";
            this.Size = new System.Drawing.Size(1079, 614);
            this.menu_tvBookMark.ResumeLayout(false);
            this.panelBookMarkTop.ResumeLayout(false);
            this.panelBookMarkTop.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private static BookmarkControl mInstance;
        public static BookmarkControl Instance {
            get {
                if (mInstance == null) {
                    mInstance = new BookmarkControl();
                }
                if (mInstance.IsDisposed) {
                    mInstance = new BookmarkControl();
                }
                return mInstance;
            }
        }
        public void Dispose()
        {
            this.Parent.Controls.Remove(this);
            base.Dispose();
            mInstance = null;
            mBookmark = null;
        }
        DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private System.Windows.Forms.ListView lvBookMark;
        private System.Windows.Forms.ColumnHeader colTitle;
        private System.Windows.Forms.ColumnHeader colAddr;
        private System.Windows.Forms.TreeView tvBookMark;
        private DevComponents.DotNetBar.PanelEx panelBookMarkTop;
        private DevComponents.DotNetBar.ButtonX btn_lvBookMark_Close;
        private DevComponents.DotNetBar.ButtonX btn_lvBookMark_SelectInvert;
        private DevComponents.DotNetBar.ButtonX btn_lvBookMark_SelectAll;
        private DevComponents.DotNetBar.ButtonX btn_tvBookMark_NewFolder;
        private DevComponents.DotNetBar.ButtonX btn_lvBookMark_Delete;
        private System.Windows.Forms.ContextMenuStrip menu_tvBookMark;
        private System.Windows.Forms.ToolStripMenuItem menu_tvBookMark_NewFolder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menu_tvBookMark_Delete;
        private System.Windows.Forms.ToolStripMenuItem menu_tvBookMark_ReName;
        private Telviren.App.Bookmark mBookmark = Telviren.App.Bookmark.getInstanceSingle();
        private System.Windows.Forms.ImageList ilBookMark;
        private System.Windows.Forms.Label lblMsg;
        private long m_NewID= -100;
    }
}
