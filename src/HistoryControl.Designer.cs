namespace Xilium.CefGlue.Demo
{
    partial class HistoryControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HistoryControl));
            this.expandableSplitter2 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.lvHistory = new System.Windows.Forms.ListView();
            this.colHis_DateTime = new System.Windows.Forms.ColumnHeader();
            this.colHis_Title = new System.Windows.Forms.ColumnHeader();
            this.colHis_NetAddr = new System.Windows.Forms.ColumnHeader();
            this.ilHistory = new System.Windows.Forms.ImageList(this.components);
            this.panelHistory_Left = new DevComponents.DotNetBar.PanelEx();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.btnClear = new DevComponents.DotNetBar.ButtonX();
            this.btnLast = new DevComponents.DotNetBar.ButtonX();
            this.btnNext = new DevComponents.DotNetBar.ButtonX();
            this.btnPre = new DevComponents.DotNetBar.ButtonX();
            this.btnFirst = new DevComponents.DotNetBar.ButtonX();
            this.btn_lvHistory_Close = new DevComponents.DotNetBar.ButtonX();
            this.btn_lvHistory_SelectInvert = new DevComponents.DotNetBar.ButtonX();
            this.btn_lvHistory_SelectAll = new DevComponents.DotNetBar.ButtonX();
            this.btn_lvHistory_DeleteSelect = new DevComponents.DotNetBar.ButtonX();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // expandableSplitter2
            // 
            this.expandableSplitter2.BackColor2 = System.Drawing.Color.FromArgb(93, 108, 122);
            this.expandableSplitter2.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter2.ExpandFillColor = System.Drawing.Color.FromArgb(93, 108, 122);
            this.expandableSplitter2.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.ExpandLineColor = System.Drawing.Color.FromArgb(31, 57, 120);
            this.expandableSplitter2.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter2.GripDarkColor = System.Drawing.Color.FromArgb(31, 57, 120);
            this.expandableSplitter2.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter2.GripLightColor = System.Drawing.Color.FromArgb(220, 232, 246);
            this.expandableSplitter2.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter2.HotBackColor = System.Drawing.Color.FromArgb(246, 200, 103);
            this.expandableSplitter2.HotBackColor2 = System.Drawing.Color.FromArgb(254, 226, 135);
            this.expandableSplitter2.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter2.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter2.HotExpandFillColor = System.Drawing.Color.FromArgb(93, 108, 122);
            this.expandableSplitter2.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.HotExpandLineColor = System.Drawing.Color.FromArgb(31, 57, 120);
            this.expandableSplitter2.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter2.HotGripDarkColor = System.Drawing.Color.FromArgb(93, 108, 122);
            this.expandableSplitter2.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.HotGripLightColor = System.Drawing.Color.FromArgb(220, 232, 246);
            this.expandableSplitter2.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter2.Location = new System.Drawing.Point(144, 60);
            this.expandableSplitter2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.expandableSplitter2.Name = "expandableSplitter2";
            this.expandableSplitter2.Size = new System.Drawing.Size(5, 454);
            this.expandableSplitter2.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter2.TabIndex = 20;
            this.expandableSplitter2.TabStop = false;
            // 
            // lvHistory
            // 
            this.lvHistory.CheckBoxes = true;
            this.lvHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHis_DateTime,
            this.colHis_Title,
            this.colHis_NetAddr});
            this.lvHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvHistory.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.lvHistory.FullRowSelect = true;
            this.lvHistory.HoverSelection = true;
            this.lvHistory.Location = new System.Drawing.Point(144, 60);
            this.lvHistory.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lvHistory.Name = "lvHistory";
            this.lvHistory.Size = new System.Drawing.Size(870, 454);
            this.lvHistory.SmallImageList = this.ilHistory;
            this.lvHistory.TabIndex = 13;
            this.lvHistory.UseCompatibleStateImageBehavior = false;
            this.lvHistory.View = System.Windows.Forms.View.Details;
            this.lvHistory.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvHistory_ItemChecked);
            this.lvHistory.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvHistory_MouseDoubleClick);
            // 
            // colHis_DateTime
            // 
            this.colHis_DateTime.Text = "时间";
            this.colHis_DateTime.Width = 480;
            // 
            // colHis_Title
            // 
            this.colHis_Title.Text = "网站";
            this.colHis_Title.Width = 480;
            // 
            // colHis_NetAddr
            // 
            this.colHis_NetAddr.Text = "网址";
            this.colHis_NetAddr.Width = 300;
            // 
            // ilHistory
            // 
            this.ilHistory.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilHistory.ImageStream")));
            this.ilHistory.TransparentColor = System.Drawing.Color.Transparent;
            this.ilHistory.Images.SetKeyName(0, "folder");
            // 
            // panelHistory_Left
            // 
            this.panelHistory_Left.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelHistory_Left.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelHistory_Left.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelHistory_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelHistory_Left.Location = new System.Drawing.Point(0, 60);
            this.panelHistory_Left.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panelHistory_Left.Name = "panelHistory_Left";
            this.panelHistory_Left.Size = new System.Drawing.Size(144, 454);
            this.panelHistory_Left.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelHistory_Left.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelHistory_Left.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelHistory_Left.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelHistory_Left.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelHistory_Left.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelHistory_Left.Style.GradientAngle = 90;
            this.panelHistory_Left.TabIndex = 6;
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.btnClear);
            this.panelEx2.Controls.Add(this.btnLast);
            this.panelEx2.Controls.Add(this.btnNext);
            this.panelEx2.Controls.Add(this.btnPre);
            this.panelEx2.Controls.Add(this.btnFirst);
            this.panelEx2.Controls.Add(this.btn_lvHistory_Close);
            this.panelEx2.Controls.Add(this.btn_lvHistory_SelectInvert);
            this.panelEx2.Controls.Add(this.btn_lvHistory_SelectAll);
            this.panelEx2.Controls.Add(this.btn_lvHistory_DeleteSelect);
            this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(1014, 60);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 2;
            // 
            // btnClear
            // 
            this.btnClear.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClear.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClear.Location = new System.Drawing.Point(40, 32);
            this.btnClear.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(103, 24);
            this.btnClear.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClear.TabIndex = 0;
            this.btnClear.Text = "清空历史记录(&C)";
            this.btnClear.Tooltip = "清空历史记录，全部！";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnLast
            // 
            this.btnLast.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLast.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnLast.Location = new System.Drawing.Point(678, 32);
            this.btnLast.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(80, 24);
            this.btnLast.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnLast.TabIndex = 6;
            this.btnLast.Text = "最后一页(&L)";
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnNext
            // 
            this.btnNext.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNext.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnNext.Location = new System.Drawing.Point(596, 32);
            this.btnNext.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(80, 24);
            this.btnNext.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnNext.TabIndex = 5;
            this.btnNext.Text = "下一页(&N)";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPre
            // 
            this.btnPre.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPre.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPre.Location = new System.Drawing.Point(512, 32);
            this.btnPre.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnPre.Name = "btnPre";
            this.btnPre.Size = new System.Drawing.Size(80, 24);
            this.btnPre.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnPre.TabIndex = 4;
            this.btnPre.Text = "前一页(&P)";
            this.btnPre.Click += new System.EventHandler(this.btnPre_Click);
            // 
            // btnFirst
            // 
            this.btnFirst.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFirst.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFirst.Location = new System.Drawing.Point(430, 32);
            this.btnFirst.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(80, 24);
            this.btnFirst.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFirst.TabIndex = 3;
            this.btnFirst.Text = "第一页(&1)";
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btn_lvHistory_Close
            // 
            this.btn_lvHistory_Close.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_lvHistory_Close.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_lvHistory_Close.Location = new System.Drawing.Point(945, 32);
            this.btn_lvHistory_Close.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btn_lvHistory_Close.Name = "btn_lvHistory_Close";
            this.btn_lvHistory_Close.Size = new System.Drawing.Size(63, 24);
            this.btn_lvHistory_Close.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_lvHistory_Close.TabIndex = 7;
            this.btn_lvHistory_Close.Text = "关闭(&C)";
            this.btn_lvHistory_Close.Click += new System.EventHandler(this.btn_lvHistory_Close_Click);
            // 
            // btn_lvHistory_SelectInvert
            // 
            this.btn_lvHistory_SelectInvert.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_lvHistory_SelectInvert.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_lvHistory_SelectInvert.Location = new System.Drawing.Point(326, 32);
            this.btn_lvHistory_SelectInvert.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btn_lvHistory_SelectInvert.Name = "btn_lvHistory_SelectInvert";
            this.btn_lvHistory_SelectInvert.Size = new System.Drawing.Size(63, 24);
            this.btn_lvHistory_SelectInvert.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_lvHistory_SelectInvert.TabIndex = 2;
            this.btn_lvHistory_SelectInvert.Text = "反选(&R)";
            this.btn_lvHistory_SelectInvert.Click += new System.EventHandler(this.btn_lvHistory_SelectInvert_Click);
            // 
            // btn_lvHistory_SelectAll
            // 
            this.btn_lvHistory_SelectAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_lvHistory_SelectAll.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_lvHistory_SelectAll.Location = new System.Drawing.Point(258, 32);
            this.btn_lvHistory_SelectAll.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btn_lvHistory_SelectAll.Name = "btn_lvHistory_SelectAll";
            this.btn_lvHistory_SelectAll.Size = new System.Drawing.Size(63, 24);
            this.btn_lvHistory_SelectAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_lvHistory_SelectAll.TabIndex = 1;
            this.btn_lvHistory_SelectAll.Text = "全选(&A)";
            this.btn_lvHistory_SelectAll.Click += new System.EventHandler(this.btn_lvHistory_SelectAll_Click);
            // 
            // btn_lvHistory_DeleteSelect
            // 
            this.btn_lvHistory_DeleteSelect.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_lvHistory_DeleteSelect.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_lvHistory_DeleteSelect.Enabled = false;
            this.btn_lvHistory_DeleteSelect.Location = new System.Drawing.Point(150, 32);
            this.btn_lvHistory_DeleteSelect.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btn_lvHistory_DeleteSelect.Name = "btn_lvHistory_DeleteSelect";
            this.btn_lvHistory_DeleteSelect.Size = new System.Drawing.Size(103, 24);
            this.btn_lvHistory_DeleteSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_lvHistory_DeleteSelect.TabIndex = 0;
            this.btn_lvHistory_DeleteSelect.Text = "删除选中项(&D)";
            this.btn_lvHistory_DeleteSelect.Click += new System.EventHandler(this.btn_lvHistory_DeleteSelect_Click);
            // 
            // HistoryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.expandableSplitter2);
            this.Controls.Add(this.lvHistory);
            this.Controls.Add(this.panelHistory_Left);
            this.Controls.Add(this.panelEx2);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "HistoryControl";
            this.Size = new System.Drawing.Size(1014, 514);
            this.TabIndexChanged += new System.EventHandler(this.HistoryControl_TabIndexChanged);
            this.VisibleChanged += new System.EventHandler(this.HistoryControl_VisibleChanged);
            this.Leave += new System.EventHandler(this.HistoryControl_Leave);
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter2;
        private System.Windows.Forms.ListView lvHistory;
        private System.Windows.Forms.ColumnHeader colHis_DateTime;
        private System.Windows.Forms.ColumnHeader colHis_Title;
        private System.Windows.Forms.ColumnHeader colHis_NetAddr;
        private DevComponents.DotNetBar.PanelEx panelHistory_Left;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.ButtonX btn_lvHistory_Close;
        private DevComponents.DotNetBar.ButtonX btn_lvHistory_SelectInvert;
        private DevComponents.DotNetBar.ButtonX btn_lvHistory_SelectAll;
        private DevComponents.DotNetBar.ButtonX btn_lvHistory_DeleteSelect;
        private DevComponents.DotNetBar.ButtonX btnLast;
        private DevComponents.DotNetBar.ButtonX btnNext;
        private DevComponents.DotNetBar.ButtonX btnPre;
        private DevComponents.DotNetBar.ButtonX btnFirst;
        private System.Windows.Forms.ImageList ilHistory;
        private DevComponents.DotNetBar.ButtonX btnClear;
    }
}
