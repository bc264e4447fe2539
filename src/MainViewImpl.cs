/*
 * The main browser window. It has a tab strip whose pages each hold one CefWebBrowser, plus a top
 * bar with a menu button. Page commands go through CurrentBrowser and do nothing when no tab is
 * selected. Closing the window stops the favicon worker and then ends downloads, either through
 * the download window (if it was opened) or directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xilium.CefGlue.Demo.LxDownLoader;
using Xilium.CefGlue.WindowsForms;

namespace Xilium.CefGlue.Demo
{
    /// <summary>
    /// 浏览器主窗口：多个标签页，每页一个浏览器控件；菜单按钮打开菜单面板
    /// </summary>
    public class MainViewImpl : Form
    {
        /// <summary>
        /// Instance builds a new window when the last one is disposed. A form run by
        /// Application.Run or Show is disposed on close, so a later call gets a fresh window with
        /// no tabs.
        /// </summary>
        private static MainViewImpl mInstance = null;

        public static MainViewImpl Instance
        {
            get
            {
                if (mInstance == null || mInstance.IsDisposed)
                {
                    mInstance = new MainViewImpl();
                }
                return mInstance;
            }
        }

        private Panel panelTop;
        private Button btnMenu;
        private TabControl tabMain;
        private FavIconNetBugs mFavIconNetBugs = new FavIconNetBugs();
        /// <summary>
        /// Set when the download window is shown and never cleared here; FormClosed uses it to pick
        /// how downloads are ended.
        /// </summary>
        private bool mDownloadOpened = false;

        public MainViewImpl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 当前标签页的浏览器控件
        /// </summary>
        private CefWebBrowser CurrentBrowser
        {
            // The cast holds only for pages built by NewTab, whose sole control is a
            // CefWebBrowser.
            get { return tabMain.SelectedTab == null ? null : (CefWebBrowser)tabMain.SelectedTab.Controls[0]; }
        }

        public void NewTab(string url)
        {
            // The URL doubles as the tab caption. Selecting the new page makes CurrentBrowser
            // return its browser at once.
            TabPage page = new TabPage(url);
            CefWebBrowser browser = new CefWebBrowser();
            browser.Address = url;
            browser.Dock = DockStyle.Fill;
            page.Controls.Add(browser);
            tabMain.TabPages.Add(page);
            tabMain.SelectedTab = page;
        }

        /// <summary>
        /// 在标签页之上显示整页的控件，控件关闭时自己移除
        /// </summary>
        private void ShowOverTabs(Control control)
        {
            // The control is added to the form, not to a tab, and BringToFront draws it above the
            // tab strip.
            control.Dock = DockStyle.Fill;
            Controls.Add(control);
            control.BringToFront();
        }

        public void btiMN_ZhengLi_Click(object sender, EventArgs e)
        {
            ShowOverTabs(BookmarkControl.Instance);
        }

        public void btiHistory_Click(object sender, EventArgs e)
        {
            ShowOverTabs(HistoryControl.Instance);
        }

        public void btiDownload_Click(object sender, EventArgs e)
        {
            mDownloadOpened = true;
            frmMain2.Instance.Show();
            frmMain2.Instance.Activate();
        }

        public void PrintWebPage()
        {
            CurrentBrowser?.Print();
        }

        public void PrintWebPageToPdf()
        {
            if (CurrentBrowser == null)
            {
                return;
            }
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "PDF文件|*.pdf";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    CurrentBrowser.PrintToPdf(dlg.FileName);
                }
            }
        }

        public void btnbarStateZoomOut_Click(object sender, EventArgs e)
        {
            if (CurrentBrowser != null)
            {
                CurrentBrowser.ZoomLevel -= 1;
            }
        }

        /// <summary>
        /// KeyPreview is set, so F3 reaches this handler even when a browser has focus. InputBox
        /// returns an empty string on cancel, which the length check skips.
        /// </summary>
        public void MainViewImpl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3 && CurrentBrowser != null)
            {
                string text = Microsoft.VisualBasic.Interaction.InputBox("查找内容：", "在网页中查找");
                if (text.Length > 0)
                {
                    CurrentBrowser.Find(text);
                }
            }
        }

        public void OpenDeveloperTools()
        {
            CurrentBrowser?.ShowDevTools();
        }

        public void WebPageSourceCode()
        {
            if (CurrentBrowser != null)
            {
                // Opens the source in a new tab by prefixing the address with view-source:, which
                // Chromium shows as page source.
                NewTab("view-source:" + CurrentBrowser.Address);
            }
        }

        /// <summary>
        /// 本程序的设置只有下载设置
        /// </summary>
        public void SystemSetting()
        {
            using (LxDownLoader.frmSetting frm = new LxDownLoader.frmSetting())
            {
                frm.ShowDialog(this);
            }
        }

        private void btnMenu_Click(object sender, EventArgs e)
        {
            // This cannot be the LxDownLoader form, which has no Instance method. Show(this) makes
            // the main window its owner, so it closes along with it.
            frmSetting.Instance().Show(this);
        }

        private void MainViewImpl_Load(object sender, EventArgs e)
        {
            mFavIconNetBugs.Start();
        }

        private void MainViewImpl_FormClosed(object sender, FormClosedEventArgs e)
        {
            mFavIconNetBugs.Stop();
            // If the download window was opened, ending downloads is left to its AppExit;
            // otherwise every task is stopped here.
            if (mDownloadOpened)
            {
                frmMain2.Instance.AppExit();
            }
            else
            {
                MyDownLoadTasks.StopAll();
            }
        }

        private void InitializeComponent()
        {
            this.panelTop = new Panel();
            this.btnMenu = new Button();
            this.tabMain = new TabControl();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            this.btnMenu.Dock = DockStyle.Right;
            this.btnMenu.Size = new Size(60, 30);
            this.btnMenu.Text = "菜单";
            this.btnMenu.Click += new EventHandler(this.btnMenu_Click);
            this.panelTop.Controls.Add(this.btnMenu);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Height = 30;
            this.tabMain.Dock = DockStyle.Fill;
            this.ClientSize = new Size(1024, 700);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.panelTop);
            this.KeyPreview = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.WindowState = FormWindowState.Maximized;
            this.Text = "示例浏览器";
            this.KeyDown += new KeyEventHandler(this.MainViewImpl_KeyDown);
            this.Load += new EventHandler(this.MainViewImpl_Load);
            this.FormClosed += new FormClosedEventHandler(this.MainViewImpl_FormClosed);
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
