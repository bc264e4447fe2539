/*
 * Builds a dropdown-like form for the browser's main window: a header, a grid of large buttons and
 * an explorer bar of grouped links. Many of its handlers forward to the shared
 * MainViewImpl.Instance. Instance() creates the form lazily and keeps a single cached copy. When
 * the form loses focus it disposes itself, and its Disposed handler clears the cache, so the next
 * Instance() call builds a fresh form. Handlers that open a modal dialog dispose this form first.
 */
using DevComponents.DotNetBar;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xilium.CefGlue.Demo.Common;

namespace Xilium.CefGlue.Demo
{
    public class frmSetting : RibbonForm
    {
        /// <summary>
        /// Cached form; Instance() sets it and frmSetting_Disposed resets it to null.
        /// </summary>
        private static frmSetting _instance;
        /// <summary>
        /// Component container; Dispose releases it when it is non-null.
        /// </summary>
        private IContainer components;
        private PanelEx panelTop;
        private PanelEx panelFull;
        private LabelX labelX2;
        private LabelX labelX1;
        private PictureBox pictureBox1;
        private ButtonX btiZhengLiBookMark;
        private ButtonX btnSkin;
        private ButtonX btnSetting;
        private ButtonX btnPrint;
        private ButtonX btnDownload;
        private ButtonX btnAppCenter;
        private ButtonX btnClear;
        private ButtonX buttonX2;
        private ButtonItem btiHtml;
        private ButtonItem btiPdf;
        private ButtonItem btiPic;
        private PanelEx panelBottom;
        private ButtonX btnPageZoom;
        private ButtonItem btiTools;
        private ButtonItem btiFeedback;
        private ButtonItem buttonItem1;
        private ButtonItem buttonItem2;
        private ButtonItem buttonItem3;
        private ExplorerBar explorerBar1;
        private ExplorerBarGroupItem explorerBarGroupItem1;
        private ButtonItem miFind;
        private ButtonItem miSound;
        private ButtonItem miSourceCode;
        private ButtonItem miDevTools;
        private ButtonItem miNetOption;
        private ExplorerBarGroupItem explorerBarGroupItem2;
        private ButtonItem miFeedback;
        private ButtonItem miHelp;
        private ButtonItem miDefaultBrowser;
        private ExplorerBarGroupItem explorerBarGroupItem3;
        private ButtonItem btiAbout;
        private ButtonItem btiCallMe;
        private PanelEx panelCenter;

        public frmSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the cached form, creating one on the first call or after the previous form was
        /// disposed; a disposed form is not handed back because Disposed nulls the field.
        /// </summary>
        public static frmSetting Instance()
        {
            if (_instance == null)
            {
                _instance = new frmSetting();
            }
            return _instance;
        }

        private void frmSetting_Load(object sender, EventArgs e)
        {
            // Right-aligns the form on the primary screen with a 40 px gap: for a 1920 px screen
            // and a 320 px wide form, Left = 1920 - 320 - 40 = 1560.
            Left = Screen.PrimaryScreen.Bounds.Width-Width-40;
            Top = 120;
            SetupUi();
        }

        private void SetupUi()
        {
            // Stacks the panels: the center panel starts where the top panel ends. Its height is
            // the bottom of the last button row plus the top offset of the first row, which leaves
            // equal space above and below the grid. With the designer values, 190 + 64 = 254 plus
            // 28 gives 282, and the bottom panel starts right below it.
            panelCenter.Top = panelTop.Top + panelTop.Height;
            panelCenter.Height = btnSetting.Bottom + btiZhengLiBookMark.Top;
            panelBottom.Top = panelCenter.Top + panelCenter.Height;
        }

        private void frmSetting_Deactivate(object sender, EventArgs e)
        {
            // Disposing on focus loss closes the form like a dropdown, and the Disposed event then
            // resets the cached instance.
            Dispose();
        }

        private void frmSetting_Disposed(object sender, EventArgs e)
        {
            _instance = null;
        }

        private void btiZhengLiBookMark_Click(object sender, EventArgs e)
        {
            MainViewImpl.Instance.btiMN_ZhengLi_Click(sender,e);
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            MainViewImpl.Instance.btiHistory_Click(sender, e);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Disposing before ShowDialog removes this form and clears the cached instance before
            // the modal dialog blocks.
            Dispose();
            ClearSpoor();
        }

        private void ClearSpoor()
        {
            frmClear.Instance.ShowDialog();
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            MainViewImpl.Instance.btiDownload_Click(sender, e);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            MainViewImpl.Instance.PrintWebPage();
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            MainViewImpl.Instance.SystemSetting();
        }

        private void btiPic_Click(object sender, EventArgs e)
        {
            MessageBox.Show("暂时没有实现，敬请期待");
        }

        private void btiPdf_Click(object sender, EventArgs e)
        {
            MainViewImpl.Instance.PrintWebPageToPdf();
        }

        private void btiHtml_Click(object sender, EventArgs e)
        {
            MessageBox.Show("请在网页右键菜单，选择 另存为(A)...");
        }

        private void btnPageZoom_Click(object sender, EventArgs e)
        {
            MainViewImpl.Instance.btnbarStateZoomOut_Click(sender, e);
        }

        private void miFind_Click(object sender, EventArgs e)
        {
            // Builds a synthetic F3 key event and passes it to the main view's key handler, so
            // this item runs whatever that handler does for F3.
            KeyEventArgs k = new KeyEventArgs(Keys.F3);
            MainViewImpl.Instance.MainViewImpl_KeyDown(sender, k);
        }

        private void miSound_Click(object sender, EventArgs e)
        {
        }

        private void miSourceCode_Click(object sender, EventArgs e)
        {
            MainViewImpl.Instance.WebPageSourceCode();
        }

        private void miDevTools_Click(object sender, EventArgs e)
        {
            MainViewImpl.Instance.OpenDeveloperTools();
        }

        private void miDefaultBrowser_Click(object sender, EventArgs e)
        {
            string exePath = System.Windows.Forms.Application.ExecutablePath;
            // Both paths sit under HKEY_CLASSES_ROOT and cover only the http scheme.
            string commandKey = "http\\shell\\open\\command";
            string ddeexec = "http\\shell\\open\\ddeexec\\Application";
            Microsoft.Win32.RegistryKey key = null;
            try
            {
                key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(commandKey, true);
                if (key != null)
                {
                    // The default value becomes the quoted executable path followed by -- and a
                    // quoted %1 placeholder. For C:\App\Browser.exe it reads "C:\App\Browser.exe"
                    // -- "%1".
                    key.SetValue("", "\"" + exePath + "\" -- \"%1\"");
                    key.Close();
                    // The DDE application name is written only when the command key existed and
                    // was updated; for the same path it is Browser.
                    key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(ddeexec, true);
                    if (key != null)
                    {
                        key.SetValue("", Path.GetFileNameWithoutExtension(exePath));
                        key.Close();
                    }
                }
            }
            catch (Exception)
            {
                // Any exception is swallowed, including the SecurityException that OpenSubKey
                // throws for write access without rights. The handle is closed if one was open,
                // and nothing is reported to the user.
                if (key != null)
                {
                    key.Close();
                }
            }
        }

        private void btiAbout_Click(object sender, EventArgs e)
        {
            // Same ordering as btnClear_Click: the form goes away before the modal About dialog
            // opens.
            Dispose();
            frmAbout.Instance.ShowDialog();
        }

        private void btiCallMe_Click(object sender, EventArgs e)
        {
            OpenToUser();
        }

        private void OpenToUser()
        {
            MainViewImpl.Instance.NewTab("http://m.browser.example/index.html");
        }

        private void miUpdate_Click(object sender, EventArgs e)
        {
            DLCommon.StartUpdate(true);
        }

        /// <summary>
        /// Releases the component container only when managed state is being disposed, then lets
        /// the base form dispose its controls, which raises Disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a docked top header, a top-docked center panel with nine 64 x 64 buttons in three
        /// rows, and a fill-docked bottom panel holding an explorer bar with three expanded groups.
        /// It then wires the Click handlers and the form's Load, Deactivate and Disposed events.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSetting));
            panelTop = new PanelEx();
            labelX2 = new LabelX();
            labelX1 = new LabelX();
            pictureBox1 = new PictureBox();
            panelFull = new PanelEx();
            panelCenter = new PanelEx();
            btnPageZoom = new ButtonX();
            btnSkin = new ButtonX();
            btnSetting = new ButtonX();
            btnPrint = new ButtonX();
            btnDownload = new ButtonX();
            btnAppCenter = new ButtonX();
            btnClear = new ButtonX();
            buttonX2 = new ButtonX();
            btiZhengLiBookMark = new ButtonX();
            btiTools = new ButtonItem();
            btiFeedback = new ButtonItem();
            btiHtml = new ButtonItem();
            btiPdf = new ButtonItem();
            btiPic = new ButtonItem();
            panelBottom = new PanelEx();
            explorerBar1 = new ExplorerBar();
            explorerBarGroupItem3 = new ExplorerBarGroupItem();
            explorerBarGroupItem1 = new ExplorerBarGroupItem();
            miFind = new ButtonItem();
            miSound = new ButtonItem();
            miSourceCode = new ButtonItem();
            miDevTools = new ButtonItem();
            miNetOption = new ButtonItem();
            explorerBarGroupItem2 = new ExplorerBarGroupItem();
            miFeedback = new ButtonItem();
            miHelp = new ButtonItem();
            miDefaultBrowser = new ButtonItem();
            btiCallMe = new ButtonItem();
            btiAbout = new ButtonItem();
            buttonItem1 = new ButtonItem();
            buttonItem2 = new ButtonItem();
            buttonItem3 = new ButtonItem();
            panelTop.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            panelCenter.SuspendLayout();
            panelBottom.SuspendLayout();
            ((ISupportInitialize)explorerBar1).BeginInit();
            SuspendLayout();
            // 
            // panelTop
            // 
            panelTop.CanvasColor = SystemColors.Control;
            panelTop.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            panelTop.Controls.Add(labelX2);
            panelTop.Controls.Add(labelX1);
            panelTop.Controls.Add(pictureBox1);
            panelTop.DisabledBackColor = Color.Empty;
            panelTop.Dock = DockStyle.Top;
            panelTop.Location = new Point(5, 1);
            panelTop.Margin = new Padding(2);
            panelTop.Name = "panelTop";
            panelTop.Size = new Size(293, 72);
            panelTop.Style.Alignment = StringAlignment.Center;
            panelTop.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            panelTop.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            panelTop.Style.Border = eBorderType.SingleLine;
            panelTop.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            panelTop.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            panelTop.Style.GradientAngle = 90;
            panelTop.TabIndex = 0;
            // 
            // labelX2
            // 
            labelX2.AutoSize = true;
            labelX2.BackgroundStyle.CornerType = eCornerType.Square;
            labelX2.Location = new Point(137, 43);
            labelX2.Margin = new Padding(2);
            labelX2.Name = "labelX2";
            labelX2.Size = new Size(68, 16);
            labelX2.TabIndex = 2;
            labelX2.Text = "1234567890";
            // 
            // labelX1
            // 
            labelX1.AutoSize = true;
            labelX1.BackgroundStyle.CornerType = eCornerType.Square;
            labelX1.Location = new Point(137, 19);
            labelX1.Margin = new Padding(2);
            labelX1.Name = "labelX1";
            labelX1.Size = new Size(81, 18);
            labelX1.TabIndex = 1;
            labelX1.Text = "我的个人中心";
            // 
            // pictureBox1
            // 
            pictureBox1.ErrorImage = Properties.Resources.logout;
            pictureBox1.Image = Properties.Resources.logout;
            pictureBox1.Location = new Point(74, 12);
            pictureBox1.Margin = new Padding(2);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(60, 60);
            pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // panelFull
            // 
            panelFull.CanvasColor = SystemColors.Control;
            panelFull.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            panelFull.DisabledBackColor = Color.Empty;
            panelFull.Dock = DockStyle.Fill;
            panelFull.Location = new Point(5, 1);
            panelFull.Margin = new Padding(2);
            panelFull.Name = "panelFull";
            panelFull.Size = new Size(293, 749);
            panelFull.Style.Alignment = StringAlignment.Center;
            panelFull.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            panelFull.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            panelFull.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            panelFull.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            panelFull.Style.GradientAngle = 90;
            panelFull.TabIndex = 4;
            // 
            // panelCenter
            // 
            panelCenter.CanvasColor = SystemColors.Control;
            panelCenter.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            panelCenter.Controls.Add(btnPageZoom);
            panelCenter.Controls.Add(btnSkin);
            panelCenter.Controls.Add(btnSetting);
            panelCenter.Controls.Add(btnPrint);
            panelCenter.Controls.Add(btnDownload);
            panelCenter.Controls.Add(btnAppCenter);
            panelCenter.Controls.Add(btnClear);
            panelCenter.Controls.Add(buttonX2);
            panelCenter.Controls.Add(btiZhengLiBookMark);
            panelCenter.DisabledBackColor = Color.Empty;
            panelCenter.Dock = DockStyle.Top;
            panelCenter.Location = new Point(5, 73);
            panelCenter.Name = "panelCenter";
            panelCenter.Size = new Size(293, 280);
            panelCenter.Style.Alignment = StringAlignment.Center;
            panelCenter.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            panelCenter.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            panelCenter.Style.Border = eBorderType.SingleLine;
            panelCenter.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            panelCenter.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            panelCenter.Style.GradientAngle = 90;
            panelCenter.TabIndex = 9;
            panelCenter.Text = "panelEx1";
            // 
            // btnPageZoom
            // 
            btnPageZoom.AccessibleRole = AccessibleRole.PushButton;
            btnPageZoom.ColorTable = eButtonColor.OrangeWithBackground;
            btnPageZoom.Image = Properties.Resources.A_Zoom;
            btnPageZoom.ImagePosition = eImagePosition.Top;
            btnPageZoom.Location = new Point(201, 190);
            btnPageZoom.Margin = new Padding(2);
            btnPageZoom.Name = "btnPageZoom";
            btnPageZoom.Size = new Size(64, 64);
            btnPageZoom.Style = eDotNetBarStyle.StyleManagerControlled;
            btnPageZoom.TabIndex = 8;
            btnPageZoom.Text = "缩放网页";
            btnPageZoom.Click += new EventHandler(btnPageZoom_Click);
            // 
            // btnSkin
            // 
            btnSkin.AccessibleRole = AccessibleRole.PushButton;
            btnSkin.ColorTable = eButtonColor.OrangeWithBackground;
            btnSkin.Image = Properties.Resources.A_Skin;
            btnSkin.ImagePosition = eImagePosition.Top;
            btnSkin.Location = new Point(116, 190);
            btnSkin.Margin = new Padding(2);
            btnSkin.Name = "btnSkin";
            btnSkin.Size = new Size(64, 64);
            btnSkin.Style = eDotNetBarStyle.StyleManagerControlled;
            btnSkin.TabIndex = 7;
            btnSkin.Text = "换肤";
            // 
            // btnSetting
            // 
            btnSetting.AccessibleRole = AccessibleRole.PushButton;
            btnSetting.ColorTable = eButtonColor.OrangeWithBackground;
            btnSetting.Image = Properties.Resources.A_Setting;
            btnSetting.ImagePosition = eImagePosition.Top;
            btnSetting.Location = new Point(31, 190);
            btnSetting.Margin = new Padding(2);
            btnSetting.Name = "btnSetting";
            btnSetting.Size = new Size(64, 64);
            btnSetting.Style = eDotNetBarStyle.StyleManagerControlled;
            btnSetting.TabIndex = 6;
            btnSetting.Text = "设置";
            btnSetting.Click += new EventHandler(btnSetting_Click);
            // 
            // btnPrint
            // 
            btnPrint.AccessibleRole = AccessibleRole.PushButton;
            btnPrint.ColorTable = eButtonColor.OrangeWithBackground;
            btnPrint.Image = Properties.Resources.A_Print;
            btnPrint.ImagePosition = eImagePosition.Top;
            btnPrint.Location = new Point(202, 108);
            btnPrint.Margin = new Padding(2);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new Size(64, 64);
            btnPrint.Style = eDotNetBarStyle.StyleManagerControlled;
            btnPrint.TabIndex = 5;
            btnPrint.Text = "打印";
            btnPrint.Click += new EventHandler(btnPrint_Click);
            // 
            // btnDownload
            // 
            btnDownload.AccessibleRole = AccessibleRole.PushButton;
            btnDownload.ColorTable = eButtonColor.OrangeWithBackground;
            btnDownload.Image = Properties.Resources.A_Download;
            btnDownload.ImagePosition = eImagePosition.Top;
            btnDownload.Location = new Point(116, 108);
            btnDownload.Margin = new Padding(2);
            btnDownload.Name = "btnDownload";
            btnDownload.Size = new Size(64, 64);
            btnDownload.Style = eDotNetBarStyle.StyleManagerControlled;
            btnDownload.TabIndex = 4;
            btnDownload.Text = "下载";
            btnDownload.Click += new EventHandler(btnDownload_Click);
            // 
            // btnAppCenter
            // 
            btnAppCenter.AccessibleRole = AccessibleRole.PushButton;
            btnAppCenter.ColorTable = eButtonColor.OrangeWithBackground;
            btnAppCenter.Image = Properties.Resources.A_AppCenter;
            btnAppCenter.ImagePosition = eImagePosition.Top;
            btnAppCenter.Location = new Point(31, 108);
            btnAppCenter.Margin = new Padding(2);
            btnAppCenter.Name = "btnAppCenter";
            btnAppCenter.Size = new Size(64, 64);
            btnAppCenter.Style = eDotNetBarStyle.StyleManagerControlled;
            btnAppCenter.TabIndex = 3;
            btnAppCenter.Text = "应用中心";
            // 
            // btnClear
            // 
            btnClear.AccessibleRole = AccessibleRole.PushButton;
            btnClear.ColorTable = eButtonColor.OrangeWithBackground;
            btnClear.Image = Properties.Resources.A_Clear;
            btnClear.ImagePosition = eImagePosition.Top;
            btnClear.Location = new Point(201, 28);
            btnClear.Margin = new Padding(2);
            btnClear.Name = "btnClear";
            btnClear.Size = new Size(64, 64);
            btnClear.Style = eDotNetBarStyle.StyleManagerControlled;
            btnClear.TabIndex = 2;
            btnClear.Text = "清理";
            btnClear.Click += new EventHandler(btnClear_Click);
            // 
            // buttonX2
            // 
            buttonX2.AccessibleRole = AccessibleRole.PushButton;
            buttonX2.ColorTable = eButtonColor.OrangeWithBackground;
            buttonX2.Image = Properties.Resources.A_History;
            buttonX2.ImagePosition = eImagePosition.Top;
            buttonX2.Location = new Point(116, 28);
            buttonX2.Margin = new Padding(2);
            buttonX2.Name = "buttonX2";
            buttonX2.Size = new Size(64, 64);
            buttonX2.Style = eDotNetBarStyle.StyleManagerControlled;
            buttonX2.TabIndex = 1;
            buttonX2.Text = "历史";
            buttonX2.Click += new EventHandler(buttonX2_Click);
            // 
            // btiZhengLiBookMark
            // 
            btiZhengLiBookMark.AccessibleRole = AccessibleRole.PushButton;
            btiZhengLiBookMark.ColorTable = eButtonColor.OrangeWithBackground;
            btiZhengLiBookMark.Image = Properties.Resources._35106;
            btiZhengLiBookMark.ImagePosition = eImagePosition.Top;
            btiZhengLiBookMark.Location = new Point(31, 28);
            btiZhengLiBookMark.Margin = new Padding(2);
            btiZhengLiBookMark.Name = "btiZhengLiBookMark";
            btiZhengLiBookMark.Size = new Size(64, 64);
            btiZhengLiBookMark.Style = eDotNetBarStyle.StyleManagerControlled;
            btiZhengLiBookMark.TabIndex = 0;
            btiZhengLiBookMark.Text = "书签";
            btiZhengLiBookMark.Click += new EventHandler(btiZhengLiBookMark_Click);
            // 
            // btiTools
            // 
            btiTools.ButtonStyle = eButtonStyle.ImageAndText;
            btiTools.Cursor = Cursors.Hand;
            btiTools.ForeColor = Color.FromArgb(33, 93, 198);
            btiTools.HotFontUnderline = true;
            btiTools.HotForeColor = Color.FromArgb(66, 142, 255);
            btiTools.HotTrackingStyle = eHotTrackingStyle.None;
            btiTools.Name = "btiTools";
            btiTools.Text = "工具(&T))";
            // 
            // btiFeedback
            // 
            btiFeedback.ButtonStyle = eButtonStyle.ImageAndText;
            btiFeedback.Cursor = Cursors.Hand;
            btiFeedback.ForeColor = Color.FromArgb(33, 93, 198);
            btiFeedback.HotFontUnderline = true;
            btiFeedback.HotForeColor = Color.FromArgb(66, 142, 255);
            btiFeedback.HotTrackingStyle = eHotTrackingStyle.None;
            btiFeedback.Name = "btiFeedback";
            btiFeedback.Text = "反馈建议";
            // 
            // btiHtml
            // 
            btiHtml.AccessibleRole = AccessibleRole.PushButton;
            btiHtml.ColorTable = eButtonColor.OrangeWithBackground;
            btiHtml.ForeColor = Color.FromArgb(33, 93, 198);
            btiHtml.HotForeColor = Color.FromArgb(66, 142, 255);
            btiHtml.Name = "btiHtml";
            btiHtml.Text = "    Html文件";
            btiHtml.Click += new EventHandler(btiHtml_Click);
            // 
            // btiPdf
            // 
            btiPdf.AccessibleRole = AccessibleRole.PushButton;
            btiPdf.ColorTable = eButtonColor.OrangeWithBackground;
            btiPdf.ForeColor = Color.FromArgb(33, 93, 198);
            btiPdf.HotForeColor = Color.FromArgb(66, 142, 255);
            btiPdf.Name = "btiPdf";
            btiPdf.Text = "    Pdf文件";
            btiPdf.Click += new EventHandler(btiPdf_Click);
            // 
            // btiPic
            // 
            btiPic.AccessibleRole = AccessibleRole.PushButton;
            btiPic.ColorTable = eButtonColor.OrangeWithBackground;
            btiPic.ForeColor = Color.FromArgb(33, 93, 198);
            btiPic.HotForeColor = Color.FromArgb(66, 142, 255);
            btiPic.Name = "btiPic";
            btiPic.Text = "    图片";
            btiPic.Click += new EventHandler(btiPic_Click);
            // 
            // panelBottom
            // 
            panelBottom.AutoScroll = true;
            panelBottom.CanvasColor = SystemColors.Control;
            panelBottom.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            panelBottom.Controls.Add(explorerBar1);
            panelBottom.DisabledBackColor = Color.Empty;
            panelBottom.Dock = DockStyle.Fill;
            panelBottom.Location = new Point(5, 353);
            panelBottom.Margin = new Padding(2);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new Size(293, 414);
            panelBottom.Style.Alignment = StringAlignment.Center;
            panelBottom.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            panelBottom.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            panelBottom.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            panelBottom.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            panelBottom.Style.GradientAngle = 90;
            panelBottom.TabIndex = 20;
            // 
            // explorerBar1
            // 
            explorerBar1.AccessibleRole = AccessibleRole.ToolBar;
            explorerBar1.BackColor = SystemColors.Control;
            explorerBar1.BackStyle.BackColor2SchemePart = eColorSchemePart.ExplorerBarBackground2;
            explorerBar1.BackStyle.BackColorGradientAngle = 90;
            explorerBar1.BackStyle.BackColorSchemePart = eColorSchemePart.ExplorerBarBackground;
            explorerBar1.BackStyle.CornerType = eCornerType.Square;
            explorerBar1.Cursor = Cursors.Default;
            explorerBar1.Dock = DockStyle.Fill;
            explorerBar1.GroupImages = null;
            explorerBar1.Groups.AddRange(new BaseItem[] { explorerBarGroupItem3, explorerBarGroupItem1, explorerBarGroupItem2 });
            explorerBar1.Images = null;
            explorerBar1.Location = new Point(0, 0);
            explorerBar1.Name = "explorerBar1";
            explorerBar1.Size = new Size(293, 414);
            explorerBar1.StockStyle = eExplorerBarStockStyle.SystemColors;
            explorerBar1.TabIndex = 10;
            explorerBar1.Text = "explorerBar1";
            // 
            // explorerBarGroupItem3
            // 
            explorerBarGroupItem3.BackStyle.BackColor = Color.FromArgb(214, 223, 247);
            explorerBarGroupItem3.BackStyle.BorderBottom = eStyleBorderType.Solid;
            explorerBarGroupItem3.BackStyle.BorderBottomWidth = 1;
            explorerBarGroupItem3.BackStyle.BorderColor = Color.White;
            explorerBarGroupItem3.BackStyle.BorderLeft = eStyleBorderType.Solid;
            explorerBarGroupItem3.BackStyle.BorderLeftWidth = 1;
            explorerBarGroupItem3.BackStyle.BorderRight = eStyleBorderType.Solid;
            explorerBarGroupItem3.BackStyle.BorderRightWidth = 1;
            explorerBarGroupItem3.BackStyle.CornerType = eCornerType.Square;
            explorerBarGroupItem3.Cursor = Cursors.Default;
            explorerBarGroupItem3.Expanded = true;
            explorerBarGroupItem3.Name = "explorerBarGroupItem3";
            explorerBarGroupItem3.StockStyle = eExplorerBarStockStyle.SystemColors;
            explorerBarGroupItem3.SubItems.AddRange(new BaseItem[] { btiPic, btiPdf, btiHtml });
            explorerBarGroupItem3.Text = "网页另存为......";
            explorerBarGroupItem3.TitleHotStyle.BackColor = Color.White;
            explorerBarGroupItem3.TitleHotStyle.BackColor2 = Color.FromArgb(199, 211, 247);
            explorerBarGroupItem3.TitleHotStyle.CornerDiameter = 3;
            explorerBarGroupItem3.TitleHotStyle.CornerType = eCornerType.Square;
            explorerBarGroupItem3.TitleHotStyle.CornerTypeTopLeft = eCornerType.Rounded;
            explorerBarGroupItem3.TitleHotStyle.CornerTypeTopRight = eCornerType.Rounded;
            explorerBarGroupItem3.TitleHotStyle.TextColor = Color.FromArgb(66, 142, 255);
            explorerBarGroupItem3.TitleStyle.BackColor = Color.White;
            explorerBarGroupItem3.TitleStyle.BackColor2 = Color.FromArgb(199, 211, 247);
            explorerBarGroupItem3.TitleStyle.CornerDiameter = 3;
            explorerBarGroupItem3.TitleStyle.CornerType = eCornerType.Square;
            explorerBarGroupItem3.TitleStyle.CornerTypeTopLeft = eCornerType.Rounded;
            explorerBarGroupItem3.TitleStyle.CornerTypeTopRight = eCornerType.Rounded;
            explorerBarGroupItem3.TitleStyle.TextColor = Color.FromArgb(33, 93, 198);
            // 
            // explorerBarGroupItem1
            // 
            explorerBarGroupItem1.BackStyle.BackColor = Color.FromArgb(214, 223, 247);
            explorerBarGroupItem1.BackStyle.BorderBottom = eStyleBorderType.Solid;
            explorerBarGroupItem1.BackStyle.BorderBottomWidth = 1;
            explorerBarGroupItem1.BackStyle.BorderColor = Color.White;
            explorerBarGroupItem1.BackStyle.BorderLeft = eStyleBorderType.Solid;
            explorerBarGroupItem1.BackStyle.BorderLeftWidth = 1;
            explorerBarGroupItem1.BackStyle.BorderRight = eStyleBorderType.Solid;
            explorerBarGroupItem1.BackStyle.BorderRightWidth = 1;
            explorerBarGroupItem1.BackStyle.CornerType = eCornerType.Square;
            explorerBarGroupItem1.Cursor = Cursors.Default;
            explorerBarGroupItem1.Expanded = true;
            explorerBarGroupItem1.Name = "explorerBarGroupItem1";
            explorerBarGroupItem1.StockStyle = eExplorerBarStockStyle.SystemColors;
            explorerBarGroupItem1.SubItems.AddRange(new BaseItem[] { miFind, miSound, miSourceCode, miDevTools, miNetOption });
            explorerBarGroupItem1.Text = "工具(&T)";
            explorerBarGroupItem1.TitleHotStyle.BackColor = Color.White;
            explorerBarGroupItem1.TitleHotStyle.BackColor2 = Color.FromArgb(199, 211, 247);
            explorerBarGroupItem1.TitleHotStyle.CornerDiameter = 3;
            explorerBarGroupItem1.TitleHotStyle.CornerType = eCornerType.Square;
            explorerBarGroupItem1.TitleHotStyle.CornerTypeTopLeft = eCornerType.Rounded;
            explorerBarGroupItem1.TitleHotStyle.CornerTypeTopRight = eCornerType.Rounded;
            explorerBarGroupItem1.TitleHotStyle.TextColor = Color.FromArgb(66, 142, 255);
            explorerBarGroupItem1.TitleStyle.BackColor = Color.White;
            explorerBarGroupItem1.TitleStyle.BackColor2 = Color.FromArgb(199, 211, 247);
            explorerBarGroupItem1.TitleStyle.CornerDiameter = 3;
            explorerBarGroupItem1.TitleStyle.CornerType = eCornerType.Square;
            explorerBarGroupItem1.TitleStyle.CornerTypeTopLeft = eCornerType.Rounded;
            explorerBarGroupItem1.TitleStyle.CornerTypeTopRight = eCornerType.Rounded;
            explorerBarGroupItem1.TitleStyle.TextColor = Color.FromArgb(33, 93, 198);
            // 
            // miFind
            // 
            miFind.ForeColor = Color.FromArgb(33, 93, 198);
            miFind.HotForeColor = Color.FromArgb(66, 142, 255);
            miFind.Name = "miFind";
            miFind.Text = "    搜索当前网页     .";
            miFind.Click += new EventHandler(miFind_Click);
            // 
            // miSound
            // 
            miSound.ForeColor = Color.FromArgb(33, 93, 198);
            miSound.HotForeColor = Color.FromArgb(66, 142, 255);
            miSound.Name = "miSound";
            miSound.Text = "    网页静音";
            miSound.Visible = false;
            // 
            // miSourceCode
            // 
            miSourceCode.ForeColor = Color.FromArgb(33, 93, 198);
            miSourceCode.HotForeColor = Color.FromArgb(66, 142, 255);
            miSourceCode.Name = "miSourceCode";
            miSourceCode.Text = "    查看源文件";
            miSourceCode.Click += new EventHandler(miSourceCode_Click);
            // 
            // miDevTools
            // 
            miDevTools.ForeColor = Color.FromArgb(33, 93, 198);
            miDevTools.HotForeColor = Color.FromArgb(66, 142, 255);
            miDevTools.Name = "miDevTools";
            miDevTools.Text = "    开发者工具";
            miDevTools.Click += new EventHandler(miDevTools_Click);
            // 
            // miNetOption
            // 
            miNetOption.ForeColor = Color.FromArgb(33, 93, 198);
            miNetOption.HotForeColor = Color.FromArgb(66, 142, 255);
            miNetOption.Name = "miNetOption";
            miNetOption.Text = "    Internet选项";
            // 
            // explorerBarGroupItem2
            // 
            explorerBarGroupItem2.BackStyle.BackColor = Color.FromArgb(214, 223, 247);
            explorerBarGroupItem2.BackStyle.BorderBottom = eStyleBorderType.Solid;
            explorerBarGroupItem2.BackStyle.BorderBottomWidth = 1;
            explorerBarGroupItem2.BackStyle.BorderColor = Color.White;
            explorerBarGroupItem2.BackStyle.BorderLeft = eStyleBorderType.Solid;
            explorerBarGroupItem2.BackStyle.BorderLeftWidth = 1;
            explorerBarGroupItem2.BackStyle.BorderRight = eStyleBorderType.Solid;
            explorerBarGroupItem2.BackStyle.BorderRightWidth = 1;
            explorerBarGroupItem2.BackStyle.CornerType = eCornerType.Square;
            explorerBarGroupItem2.Cursor = Cursors.Default;
            explorerBarGroupItem2.Expanded = true;
            explorerBarGroupItem2.Name = "explorerBarGroupItem2";
            explorerBarGroupItem2.StockStyle = eExplorerBarStockStyle.SystemColors;
            explorerBarGroupItem2.SubItems.AddRange(new BaseItem[] { miFeedback, miHelp, miDefaultBrowser, btiCallMe, btiAbout });
            explorerBarGroupItem2.Text = "其他";
            explorerBarGroupItem2.TitleHotStyle.BackColor = Color.White;
            explorerBarGroupItem2.TitleHotStyle.BackColor2 = Color.FromArgb(199, 211, 247);
            explorerBarGroupItem2.TitleHotStyle.CornerDiameter = 3;
            explorerBarGroupItem2.TitleHotStyle.CornerType = eCornerType.Square;
            explorerBarGroupItem2.TitleHotStyle.CornerTypeTopLeft = eCornerType.Rounded;
            explorerBarGroupItem2.TitleHotStyle.CornerTypeTopRight = eCornerType.Rounded;
            explorerBarGroupItem2.TitleHotStyle.TextColor = Color.FromArgb(66, 142, 255);
            explorerBarGroupItem2.TitleStyle.BackColor = Color.White;
            explorerBarGroupItem2.TitleStyle.BackColor2 = Color.FromArgb(199, 211, 247);
            explorerBarGroupItem2.TitleStyle.CornerDiameter = 3;
            explorerBarGroupItem2.TitleStyle.CornerType = eCornerType.Square;
            explorerBarGroupItem2.TitleStyle.CornerTypeTopLeft = eCornerType.Rounded;
            explorerBarGroupItem2.TitleStyle.CornerTypeTopRight = eCornerType.Rounded;
            explorerBarGroupItem2.TitleStyle.TextColor = Color.FromArgb(33, 93, 198);
            // 
            // miFeedback
            // 
            miFeedback.ForeColor = Color.FromArgb(33, 93, 198);
            miFeedback.HotForeColor = Color.FromArgb(66, 142, 255);
            miFeedback.Name = "miFeedback";
            miFeedback.Text = "    反馈建议";
            // 
            // miHelp
            // 
            miHelp.ForeColor = Color.FromArgb(33, 93, 198);
            miHelp.HotForeColor = Color.FromArgb(66, 142, 255);
            miHelp.Name = "miHelp";
            miHelp.Text = "    帮助";
            // 
            // miDefaultBrowser
            // 
            miDefaultBrowser.ForeColor = Color.FromArgb(33, 93, 198);
            miDefaultBrowser.HotForeColor = Color.FromArgb(66, 142, 255);
            miDefaultBrowser.Name = "miDefaultBrowser";
            miDefaultBrowser.Text = "    设为默认浏览器";
            miDefaultBrowser.Click += new EventHandler(miDefaultBrowser_Click);
            // 
            // btiCallMe
            // 
            btiCallMe.ForeColor = Color.FromArgb(33, 93, 198);
            btiCallMe.HotForeColor = Color.FromArgb(66, 142, 255);
            btiCallMe.Name = "btiCallMe";
            btiCallMe.Text = "    致星帆的朋友们(&C)...";
            btiCallMe.Click += new EventHandler(btiCallMe_Click);
            // 
            // btiAbout
            // 
            btiAbout.ForeColor = Color.FromArgb(33, 93, 198);
            btiAbout.HotForeColor = Color.FromArgb(66, 142, 255);
            btiAbout.Name = "btiAbout";
            btiAbout.Text = "    关于(&A)...";
            btiAbout.Click += new EventHandler(btiAbout_Click);
            // 
            // buttonItem1
            // 
            buttonItem1.Name = "buttonItem1";
            buttonItem1.Text = "buttonItem1";
            // 
            // buttonItem2
            // 
            buttonItem2.ButtonStyle = eButtonStyle.ImageAndText;
            buttonItem2.Cursor = Cursors.Hand;
            buttonItem2.ForeColor = Color.FromArgb(33, 93, 198);
            buttonItem2.HotFontUnderline = true;
            buttonItem2.HotForeColor = Color.FromArgb(66, 142, 255);
            buttonItem2.HotTrackingStyle = eHotTrackingStyle.None;
            buttonItem2.Name = "buttonItem2";
            buttonItem2.Text = "New Button";
            // 
            // buttonItem3
            // 
            buttonItem3.ButtonStyle = eButtonStyle.ImageAndText;
            buttonItem3.Cursor = Cursors.Hand;
            buttonItem3.ForeColor = Color.FromArgb(33, 93, 198);
            buttonItem3.HotFontUnderline = true;
            buttonItem3.HotForeColor = Color.FromArgb(66, 142, 255);
            buttonItem3.HotTrackingStyle = eHotTrackingStyle.None;
            buttonItem3.Name = "buttonItem3";
            buttonItem3.Text = "New Button";
            // 
            // frmSetting
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(303, 769);
            Controls.Add(panelBottom);
            Controls.Add(panelCenter);
            Controls.Add(panelTop);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(2);
            Name = "frmSetting";
            StartPosition = FormStartPosition.Manual;
            Text = "frmSetting";
            Deactivate += new EventHandler(frmSetting_Deactivate);
            Load += new EventHandler(frmSetting_Load);
            Disposed += new EventHandler(frmSetting_Disposed);
            panelTop.ResumeLayout(false);
            panelTop.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            panelCenter.ResumeLayout(false);
            panelBottom.ResumeLayout(false);
            ((ISupportInitialize)explorerBar1).EndInit();
            ResumeLayout(false);
        }
    }
}
