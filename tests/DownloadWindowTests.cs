/*
 * Runs the download manager windows against a local TestServer that returns a 50000-byte body,
 * then checks the saved file, the DownLoadTasks rows and the grid or list shown. Each test
 * instance gets its own temporary folder, which Dispose deletes, and the constructor resets the
 * settings before each test. Tests either add tasks through frmNewTask or insert rows directly,
 * and then open frmMain2 or frmMain, which load them. Each test ends by calling AppExit on the
 * window it opened.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xilium.CefGlue.Demo.LxDownLoader;
using Xunit;

namespace Browser.Tests
{
    public class DownloadWindowTests : IDisposable
    {
        /// <summary>
        /// A new folder name for each test instance, so tests never share downloaded files.
        /// </summary>
        readonly string mDir = Path.Combine(Path.GetTempPath(), "browser-tests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Served by the test server and compared byte for byte with the file written to disk.
        /// </summary>
        readonly byte[] mBody = new byte[50000];

        public DownloadWindowTests()
        {
            Db.ResetSettings();
        }

        public void Dispose()
        {
            if (Directory.Exists(mDir))
                Directory.Delete(mDir, true);
        }

        /// <summary>
        /// Fills in the address and folder as a user would. The file name box is filled from the
        /// address: "/files/report.txt?v=2" gives "report.txt", with the query dropped.
        /// </summary>
        static frmNewTask NewTask(string url, string folder)
        {
            var frm = new frmNewTask();
            Ui.Get<TextBox>(frm, "txtUrl").Text = url;
            Ui.Get<TextBox>(frm, "txtSavePath").Text = folder;
            return frm;
        }

        [Fact]
        public void NewTaskBecomesAGridRowAndItsDeleteCellRemovesIt()
        {
            using (var server = new TestServer(c => TestServer.Send(c, mBody)))
            {
                Ui.Run(() =>
                {
                    Db.ClearTasks();
                    frmMain2 manager = frmMain2.Instance;
                    manager.Show();
                    DataGridView grid = Ui.Get<DataGridView>(manager, "dataGridManager");

                    frmNewTask frm = NewTask(server.Url("/files/report.txt?v=2"), mDir);
                    Assert.Equal("report.txt", Ui.Get<TextBox>(frm, "txtFileName").Text);
                    Ui.Call(frm, "btnOK_Click", null, EventArgs.Empty);
                    // The newest ID is the task just added, and its grid row is found by the colID
                    // cell.
                    long id = (long)Db.Scalar("SELECT MAX(ID) FROM DownLoadTasks");
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => id.Equals(r.Cells["colID"].Value));
                    Assert.Equal(12, grid.Columns.Count);
                    // The file is read only after the row's colStart cell holds true. The dialog
                    // also records the folder it used as LastSavePath.
                    Ui.WaitFor(() => true.Equals(row.Cells["colStart"].Value));
                    Assert.Equal(mBody, File.ReadAllBytes(Path.Combine(mDir, "report.txt")));
                    Assert.Equal(mDir, DownLoadCfg.Instance.LastSavePath);

                    ContextMenuStrip menu = Ui.Get<ContextMenuStrip>(manager, "tiMenu");
                    // The event args carry the menu, as the grid would pass it. For this row,
                    // Start is disabled and Open is enabled.
                    Ui.Call(manager, "dataGridManager_RowContextMenuStripNeeded", grid, new DataGridViewRowContextMenuStripNeededEventArgs(row.Index) { ContextMenuStrip = menu });
                    Assert.False(menu.Items["mnStart"].Enabled);
                    Assert.True(menu.Items["mnOpen"].Enabled);

                    // A click on the colDelete cell must remove both the database row and the grid
                    // row.
                    Ui.Call(manager, "dataGridManager_CellClick", grid, new DataGridViewCellEventArgs(grid.Columns["colDelete"].Index, row.Index));
                    Assert.Null(Db.Scalar("SELECT ID FROM DownLoadTasks WHERE ID=" + id));
                    Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => id.Equals(r.Cells["colID"].Value));
                    manager.AppExit();
                });
            }
        }

        [Fact]
        public void RowUpdatesFromTheDownloadThreadGoThroughTheWindowThread()
        {
            using (var server = new TestServer(c => TestServer.Send(c, mBody)))
            {
                Ui.Run(() =>
                {
                    Db.ClearTasks();
                    Xilium.CefGlue.Demo.SQLiteHelper.InsertEntity(new DownLoadTasksEntity { FileUrl = server.Url("/e.pdf"), FileSavePath = mDir, FileName = "e.pdf", CreateTime = DateTime.Now });
                    frmMain2 manager = frmMain2.Instance;
                    manager.Show();
                    DataGridViewRow row = Ui.Get<DataGridView>(manager, "dataGridManager").Rows[0];
                    // The single inserted row becomes the only entry in AllDownLoadTasks.
                    MyDownLoadTasks task = MyDownLoadTasks.AllDownLoadTasks.Values.Single();
                    Exception error = null;
                    // Any exception from Start on the background thread is stored in error, so it
                    // fails the assert below instead of ending the thread silently.
                    var thread = new System.Threading.Thread(() =>
                    {
                        try { task.Start(); }
                        catch (Exception e) { error = e; }
                    });
                    // With the check on, any direct access to a control from the download thread
                    // throws. The finally block turns the check off again even when waiting fails.
                    Control.CheckForIllegalCrossThreadCalls = true;
                    try
                    {
                        thread.Start();
                        Ui.WaitFor(() => !thread.IsAlive);
                    }
                    finally
                    {
                        Control.CheckForIllegalCrossThreadCalls = false;
                    }
                    Assert.Null(error);
                    Assert.Equal(true, row.Cells["colStart"].Value);
                    Assert.NotNull(row.Cells["colIcon"].Value);
                    manager.AppExit();
                });
            }
        }

        [Fact]
        public void EveryRowShowsItsOverlayAndTheGridThenStopsPainting()
        {
            Ui.Run(() =>
            {
                Db.ClearTasks();
                // Both rows are already finished, with 10 of 10 bytes, and point at port 1, so
                // nothing is downloaded.
                foreach (string name in new[] { "a.bin", "b.bin" })
                    Xilium.CefGlue.Demo.SQLiteHelper.InsertEntity(new DownLoadTasksEntity { FileUrl = "http://127.0.0.1:1/" + name, FileSavePath = mDir, FileName = name, FileSize = 10, DownLoadBytes = 10, Finished = true, CreateTime = DateTime.Now });
                frmMain2 manager = frmMain2.Instance;
                DataGridView grid = Ui.Get<DataGridView>(manager, "dataGridManager");
                int paints = 0;
                // A grid that keeps painting never lets the message queue empty: it is hidden
                // after 100 paints, so the test can end.
                grid.RowPostPaint += (s, e) => { if (++paints == 100) grid.Visible = false; };
                manager.Show();
                // After a second, each of the two rows must show a visible progress overlay.
                DateTime settled = DateTime.Now.AddSeconds(1);
                Ui.WaitFor(() => DateTime.Now > settled);
                Assert.Equal(2, grid.Controls.OfType<TaskProgressControlEx>().Count(c => c.Visible));
                // The counter is reset; a second with no RowPostPaint calls shows that the grid
                // has stopped repainting.
                paints = 0;
                DateTime idle = DateTime.Now.AddSeconds(1);
                Ui.WaitFor(() => DateTime.Now > idle);
                Assert.Equal(0, paints);
                manager.AppExit();
            });
        }

        [Fact]
        public void EmptyAddressIsRefusedWithAMessage()
        {
            Ui.Run(() =>
            {
                Db.ClearTasks();
                // Exactly one message box must appear, answered with the queued OK, and no task
                // row may be written.
                int shown = Ui.MessageBoxes;
                Ui.AnswerMessageBox(DialogResult.OK);
                Ui.Call(NewTask("  ", mDir), "btnOK_Click", null, EventArgs.Empty);
                Assert.Equal(shown + 1, Ui.MessageBoxes);
                Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM DownLoadTasks"));
            });
        }

        [Fact]
        public void FileTypeIsTheFirstGroupWhoseNameTheExtensionHolds()
        {
            Ui.Run(() =>
            {
                frmMain2 manager = frmMain2.Instance;
                // Each extension maps to a group name, and the first matching group wins: mp4
                // falls in "mp3" and json in "html". An extension in no group, such as iso, gives
                // "other".
                Assert.Equal("word", Ui.Call(manager, "getFileType", "docx"));
                Assert.Equal("mp3", Ui.Call(manager, "getFileType", "mp4"));
                Assert.Equal("html", Ui.Call(manager, "getFileType", "json"));
                Assert.Equal("pic", Ui.Call(manager, "getFileType", "png"));
                Assert.Equal("other", Ui.Call(manager, "getFileType", "iso"));
                manager.AppExit();
            });
        }

        [Fact]
        public void OlderWindowDownloadsItsRowsAndDeletesThem()
        {
            using (var server = new TestServer(c => TestServer.Send(c, mBody)))
            {
                Ui.Run(() =>
                {
                    Db.ClearTasks();
                    Xilium.CefGlue.Demo.SQLiteHelper.InsertEntity(new DownLoadTasksEntity { FileUrl = server.Url("/old.bin"), FileSavePath = mDir, FileName = "old.bin", CreateTime = DateTime.Now });
                    frmMain window = frmMain.Instance;
                    // Records the thread of each progress change, so the test can check they all
                    // ran on the test's own UI thread.
                    var loadThreads = new System.Collections.Generic.List<int>();
                    Ui.Get<DevComponents.DotNetBar.Controls.CircularProgress>(window, "circularProgress").ValueChanged += (s, e) => loadThreads.Add(Environment.CurrentManagedThreadId);
                    window.Show();
                    TaskControl list = Ui.Get<TaskControl>(window, "tkcMain");
                    Ui.WaitFor(() => list.Items.Count == 1 && list.Items[0].DownLoadTask.Finished);
                    Assert.Equal(new[] { Environment.CurrentManagedThreadId }, loadThreads.Distinct());
                    // The window must not have switched the cross-thread check on.
                    Assert.False(Control.CheckForIllegalCrossThreadCalls);
                    Assert.Equal(mBody, File.ReadAllBytes(Path.Combine(mDir, "old.bin")));
                    Assert.Equal(true, Db.Scalar("SELECT Finished FROM DownLoadTasks"));

                    // Deleting through the task item's event must empty the list and the
                    // DownLoadTasks table.
                    Ui.Call(window, "TaskItem_TaskDelete", list.Items[0], EventArgs.Empty);
                    Assert.Empty(list.Items);
                    Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM DownLoadTasks"));
                    window.AppExit();
                });
            }
        }
    }
}
