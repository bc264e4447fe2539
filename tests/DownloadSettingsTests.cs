/*
 * Checks that download settings written by the settings dialog, or by WriteLastSavePath, reach row
 * 1 of the DownloadSetting table and are read back by DownLoadCfg. Because xUnit builds a new
 * class instance for each test, the constructor resets the settings before every test.
 */
using System;
using System.Windows.Forms;
using Xilium.CefGlue.Demo;
using Xilium.CefGlue.Demo.LxDownLoader;
using Xunit;

namespace Browser.Tests
{
    public class DownloadSettingsTests
    {
        public DownloadSettingsTests()
        {
            Db.ResetSettings();
        }

        [Fact]
        public void ChangeSavedInTheDialogIsReadBack()
        {
            Ui.Run(() =>
            {
                var frm = new Xilium.CefGlue.Demo.LxDownLoader.frmSetting();
                Ui.Get<CheckBox>(frm, "chkQuietTask").Checked = true;
                Ui.Get<CheckBox>(frm, "chkAutoStartTask").Checked = false;
                Ui.Get<TextBox>(frm, "txtDownloadToolName").Text = "工具";
                Ui.Call(frm, "btnOK_Click", null, EventArgs.Empty);
            });
            // The fields are first set to the opposite values, so the asserts can only pass if
            // ReadDownLoadConfig reloads what btnOK_Click stored.
            DownLoadCfg cfg = DownLoadCfg.Instance;
            cfg.QuietTask = false;
            cfg.AutoStartTask = true;
            cfg.DownloadToolName = "";
            cfg.ReadDownLoadConfig();
            Assert.True(cfg.QuietTask);
            Assert.False(cfg.AutoStartTask);
            Assert.Equal("工具", cfg.DownloadToolName);
            Assert.True(cfg.UseLastPath);
        }

        [Fact]
        public void WriteLastSavePathSavesTheFolder()
        {
            DownLoadCfg.Instance.WriteLastSavePath("/tmp/下载");
            Assert.Equal("/tmp/下载", SQLiteHelper.GetEntity<DownloadSettingEntity>("DownloadSetting", 1).LastSavePath);
        }

        [Fact]
        public void WithoutRowOneTheDefaultsStayAndTheLastPathIsHeld()
        {
            Db.Clear("DownloadSetting");
            // A new instance made through the non-public constructor reads the empty table instead
            // of reusing the shared Instance. With no row 1, it keeps the defaults asserted below,
            // and the saved path is still held in memory.
            var cfg = (DownLoadCfg)Activator.CreateInstance(typeof(DownLoadCfg), true);
            Assert.True(cfg.UseLastPath);
            Assert.True(cfg.AutoStartTask);
            Assert.True(cfg.AutoOpenManager);
            Assert.False(cfg.QuietTask);
            Assert.Equal("", cfg.LastSavePath);
            cfg.WriteLastSavePath("/tmp/下载");
            Assert.Equal("/tmp/下载", cfg.LastSavePath);
        }
    }
}
