/*
 * Checks the main window through its MainViewImpl singleton on the UI thread. It covers opening
 * tabs, showing and closing the bookmark and history panels from frmSetting, the view-source item
 * and the clear dialog. Private handlers and fields are reached by name through Ui.Call and
 * Ui.Get, so renaming them in the forms breaks these tests.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Mutiway.App;
using Xilium.CefGlue.Demo;
using Xilium.CefGlue.WindowsForms;
using Xunit;

namespace Browser.Tests
{
    public class MainWindowTests
    {
        static TabControl Tabs(MainViewImpl main)
        {
            return Ui.Get<TabControl>(main, "tabMain");
        }

        [Fact]
        public void NewTabAddsAndSelectsATabWithTheAddress()
        {
            Ui.Run(() =>
            {
                MainViewImpl main = MainViewImpl.Instance;
                // The count is read first because the singleton window keeps tabs opened by
                // earlier tests.
                int count = Tabs(main).TabCount;
                main.NewTab("http://page.test/a");
                Assert.Equal(count + 1, Tabs(main).TabCount);
                // The new tab must be selected and hold the browser, showing the given address, as
                // its first control.
                Assert.Equal("http://page.test/a", ((CefWebBrowser)Tabs(main).SelectedTab.Controls[0]).Address);
            });
        }

        [Fact]
        public void PanelButtonsPutTheirControlOnTheMainWindowAndCloseTakesItOff()
        {
            Ui.Run(() =>
            {
                MainViewImpl main = MainViewImpl.Instance;
                frmSetting panel = frmSetting.Instance();
                // The panel's button must add the shared BookmarkControl to the main window, and
                // the control's close handler must remove it again.
                Ui.Call(panel, "btiZhengLiBookMark_Click", null, EventArgs.Empty);
                BookmarkControl bookmarks = BookmarkControl.Instance;
                Assert.True(main.Controls.Contains(bookmarks));
                Ui.Call(bookmarks, "btn_lvBookMark_Close_Click", null, EventArgs.Empty);
                Assert.False(main.Controls.Contains(bookmarks));

                Ui.Call(panel, "buttonX2_Click", null, EventArgs.Empty);
                HistoryControl history = HistoryControl.Instance;
                Assert.True(main.Controls.Contains(history));
                Ui.Call(history, "btn_lvHistory_Close_Click", null, EventArgs.Empty);
                Assert.False(main.Controls.Contains(history));
                panel.Dispose();
            });
        }

        [Fact]
        public void SourceCodeItemOpensTheViewSourceTab()
        {
            Ui.Run(() =>
            {
                MainViewImpl main = MainViewImpl.Instance;
                main.NewTab("http://page.test/b");
                frmSetting panel = frmSetting.Instance();
                // RaiseClick fires the menu item as a user click would. The new tab's title is the
                // selected page's address behind view-source:.
                Ui.Get<ButtonItem>(panel, "miSourceCode").RaiseClick();
                Assert.Equal("view-source:http://page.test/b", Tabs(main).SelectedTab.Text);
                panel.Dispose();
            });
        }

        [Fact]
        public void ClearDialogEmptiesTheHistory()
        {
            Ui.Run(() =>
            {
                SQLiteHelper.ExecuteNonQuery("INSERT INTO History (Title, NetAddr, CreateTime, IconID) VALUES ('a', 'http://a.test/', '2026-12-01 08:00:00', 0)");
                // OK on the clear dialog must empty History, including the row just inserted.
                Ui.Call(frmClear.Instance, "btnOK_Click", null, EventArgs.Empty);
                Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM History"));
            });
        }
    }
}
