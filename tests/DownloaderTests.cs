/*
 * Drives the download manager end to end against a loopback TestServer and a temp folder kept for
 * each test. Each test adds a task through Add, which hooks the task's events before it starts.
 * The test then waits on ManualResetEvents set by those events and checks the saved file, the
 * task's DownLoadTasks row and its in-memory flags. Serve honours open-ended Range requests, so
 * resume can be checked. Other handlers hold a response open on a gate so a download can be
 * stopped, paused or closed mid-transfer. The constructor resets the download settings, so a
 * setting changed by one test doesn't reach the next.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Xilium.CefGlue.Demo;
using Xilium.CefGlue.Demo.LxDownLoader;
using Xunit;

namespace Browser.Tests
{
    public class DownloaderTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own folder, and Dispose deletes it with everything
        /// downloaded into it.
        /// </summary>
        readonly string mDir = Path.Combine(Path.GetTempPath(), "browser-tests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The body is 300000 bytes, large enough that the gated tests can send the first 100000
        /// and hold back the rest.
        /// </summary>
        readonly byte[] mBody = new byte[300000];
        MyDownLoadTasks mTask;
        /// <summary>
        /// Kept in a field so Dispose can still unhook the handler if AddNewTaskToDB throws before
        /// Add unhooks it.
        /// </summary>
        EventHandler mOnNew;

        public DownloaderTests()
        {
            // A fixed seed gives the same body on every run, and random bytes make a misplaced
            // chunk show up in the byte comparisons.
            new Random(7).NextBytes(mBody);
            // NewTaskStartsOnlyWhenTheCallerAndTheSettingAllowIt turns AutoStartTask off, so the
            // settings are put back before each test.
            Db.ResetSettings();
        }

        public void Dispose()
        {
            MyDownLoadTasks.AddNewDownLoadTask -= mOnNew;
            if (Directory.Exists(mDir))
                Directory.Delete(mDir, true);
        }

        /// <summary>Answers with the body from the requested Range on, as 206, or whole.</summary>
        static void Serve(HttpListenerContext c, byte[] body, int from = 0)
        {
            string range = c.Request.Headers["Range"];
            if (range != null)
            {
                // Only the form bytes=N- is read. For bytes=100000- the trailing dash is trimmed,
                // from becomes 100000, and the header reads bytes 100000-299999/300000.
                from = int.Parse(range.Substring("bytes=".Length).TrimEnd('-'));
                c.Response.StatusCode = 206;
                c.Response.AddHeader("Content-Range", "bytes " + from + "-" + (body.Length - 1) + "/" + body.Length);
            }
            // Without a Range header, from keeps its argument, so with the default 0 all 300000
            // bytes go out under status 200. With bytes=100000-, 200000 bytes follow the 206.
            c.Response.ContentLength64 = body.Length - from;
            c.Response.OutputStream.Write(body, from, body.Length - from);
        }

        /// <summary>Adds a task as the new-task dialog does; hooks is run on it before it starts.</summary>
        MyDownLoadTasks Add(string url, string fileName, Action<MyDownLoadTasks> hooks, bool isChromeDownload = false, long chromeID = -1)
        {
            // The static event fires for each new task from inside AddNewTaskToDB, so the hooks
            // attach before the download can raise anything. Unhooking right after keeps later
            // tasks free of this handler.
            mOnNew = (s, e) => hooks((MyDownLoadTasks)s);
            MyDownLoadTasks.AddNewDownLoadTask += mOnNew;
            // The fourth argument is the caller's start request. The test below passes false to
            // hold a task.
            mTask = DownLoadService.AddNewTaskToDB(mDir, fileName, url, true, isChromeDownload, chromeID);
            MyDownLoadTasks.AddNewDownLoadTask -= mOnNew;
            return mTask;
        }

        static DownLoadTasksEntity Row(MyDownLoadTasks task)
        {
            // Reads the stored row by the task's ID, so the checks see what was saved rather than
            // the in-memory object.
            return SQLiteHelper.GetEntity<DownLoadTasksEntity>("DownLoadTasks", task.ID);
        }

        [Fact]
        public void WholeDownloadIsSavedWithItsRow()
        {
            using (var server = new TestServer(c => Serve(c, mBody)))
            {
                var finished = new ManualResetEvent(false);
                int reports = 0;
                MyDownLoadTasks task = Add(server.Url("/a.bin"), "a.bin", t =>
                {
                    t.OnDownLoadProcess += (s, e) => reports++;
                    t.DownLoadFinished += (s, e) => finished.Set();
                });
                // Each wait is bounded at 20 seconds, so a stalled download fails the test instead
                // of hanging it.
                Assert.True(finished.WaitOne(20000));
                Assert.Equal(mBody, File.ReadAllBytes(Path.Combine(mDir, "a.bin")));
                DownLoadTasksEntity row = Row(task);
                Assert.True(row.Finished);
                Assert.Equal(mBody.Length, row.FileSize);
                Assert.Equal(mBody.Length, row.DownLoadBytes);
                // At least one progress report must have come, and IsStart must be cleared once
                // the task has ended.
                Assert.True(reports > 0);
                Assert.False(task.IsStart);
            }
        }

        [Fact]
        public void TaskWithoutANameTakesTheOneTheServerGives()
        {
            using (var server = new TestServer(c =>
            {
                // With an empty file name, the task must take its name from this header and save
                // the file under it.
                c.Response.AddHeader("Content-Disposition", "attachment; filename=\"report.pdf\"");
                Serve(c, mBody);
            }))
            {
                var finished = new ManualResetEvent(false);
                MyDownLoadTasks task = Add(server.Url("/get?id=1"), "", t => t.DownLoadFinished += (s, e) => finished.Set());
                Assert.True(finished.WaitOne(20000));
                Assert.Equal("report.pdf", Row(task).FileName);
                Assert.Equal(mBody, File.ReadAllBytes(Path.Combine(mDir, "report.pdf")));
            }
        }

        [Fact]
        public void NewTaskStartsOnlyWhenTheCallerAndTheSettingAllowIt()
        {
            int requests = 0;
            using (var server = new TestServer(c => { Interlocked.Increment(ref requests); Serve(c, mBody); }))
            {
                // Neither task may send a request: held is refused by its caller and off by the
                // setting. The one-second sleep gives a wrongly started task time to reach the
                // server.
                MyDownLoadTasks held = DownLoadService.AddNewTaskToDB(mDir, "held.bin", server.Url("/held.bin"), false);
                DownLoadCfg.Instance.AutoStartTask = false;
                MyDownLoadTasks off = DownLoadService.AddNewTaskToDB(mDir, "off.bin", server.Url("/off.bin"));
                Thread.Sleep(1000);
                Assert.Equal(0, requests);
                Assert.False(held.IsStart || off.IsStart);
            }
        }

        [Fact]
        public void FileAddressIsDownloadedToo()
        {
            Directory.CreateDirectory(mDir);
            string source = Path.Combine(mDir, "source.bin");
            File.WriteAllBytes(source, mBody);
            var finished = new ManualResetEvent(false);
            // Uri.AbsoluteUri turns the local path into a file: URI, so the task reads from disk
            // with no server involved.
            MyDownLoadTasks task = Add(new Uri(source).AbsoluteUri, "copy.bin", t => t.DownLoadFinished += (s, e) => finished.Set());
            Assert.True(finished.WaitOne(20000));
            Assert.Equal(mBody, File.ReadAllBytes(Path.Combine(mDir, "copy.bin")));
            Assert.True(Row(task).Finished);
        }

        [Fact]
        public void ClientSendsTheCallersCookiesAndKeepsTheOthers()
        {
            string sent = null;
            using (var server = new TestServer(c => { sent = c.Request.Headers["Cookie"]; Serve(c, mBody); }))
            {
                var jar = new CookieContainer();
                // Only the cookie added for the server's address may be sent. The container passed
                // in must stay the client's own and still hold the other host's cookie.
                jar.Add(new Uri(server.Url("/")), new Cookie("session", "1"));
                jar.Add(new Uri("http://other.test/"), new Cookie("other", "2"));
                var client = new CookieAwareWebClient(jar);
                client.DownloadData(server.Url("/d.bin"));
                Assert.Equal("session=1", sent);
                Assert.Same(jar, client.Cookies);
                Assert.Equal("other=2", jar.GetCookieHeader(new Uri("http://other.test/")));
            }
        }

        [Fact]
        public void StoppedDownloadResumesFromTheSavedBytes()
        {
            var gate = new ManualResetEvent(false);
            string resumedRange = "none";
            using (var server = new TestServer(c =>
            {
                // Once resumedRange has left "none", or when a Range header arrives, the handler
                // records that header (null if absent) and answers through Serve.
                if (c.Request.Headers["Range"] != null || resumedRange != "none")
                {
                    resumedRange = c.Request.Headers["Range"];
                    Serve(c, mBody);
                    return;
                }
                // The first plain request sends 100000 bytes and flushes so the client sees them,
                // then blocks on gate before sending the rest.
                c.Response.ContentLength64 = mBody.Length;
                c.Response.OutputStream.Write(mBody, 0, 100000);
                c.Response.OutputStream.Flush();
                gate.WaitOne(20000);
                c.Response.OutputStream.Write(mBody, 100000, mBody.Length - 100000);
            }))
            {
                var paused = new ManualResetEvent(false);
                var finished = new ManualResetEvent(false);
                MyDownLoadTasks task = Add(server.Url("/b.bin"), "b.bin", t =>
                {
                    t.OnDownLoadProcess += (s, e) =>
                    {
                        // On the first progress report gate is still unset, so the task is
                        // stopped. Setting gate then frees the blocked server thread. Later
                        // reports find gate set and leave the task running.
                        if (!gate.WaitOne(0))
                            t.Stop();
                        gate.Set();
                    };
                    t.DownLoadPaused += (s, e) => paused.Set();
                    t.DownLoadFinished += (s, e) => finished.Set();
                });
                Assert.True(paused.WaitOne(20000));
                Assert.False(task.IsStart);
                // The partial file must be neither empty nor whole, and its size must match the
                // byte count in the row, since that is where resume starts.
                long saved = new FileInfo(Path.Combine(mDir, "b.bin")).Length;
                Assert.True(saved > 0 && saved < mBody.Length);
                Assert.Equal(saved, Row(task).DownLoadBytes);

                // Null marks that the resumed request has come, and lets a later request without a
                // Range header show up as null.
                resumedRange = null;
                new Thread(task.Start).Start();
                Assert.True(finished.WaitOne(20000));
                // Resume must ask for exactly the saved count; for example, 150000 saved bytes
                // give bytes=150000-.
                Assert.Equal("bytes=" + saved + "-", resumedRange);
                Assert.Equal(mBody, File.ReadAllBytes(Path.Combine(mDir, "b.bin")));

                // With the partial file gone, a restart must send no Range and fetch the whole
                // body. Start is called on this thread, so the assertions right after it expect it
                // to return once the download is done.
                File.Delete(Path.Combine(mDir, "b.bin"));
                finished.Reset();
                task.Start();
                Assert.Null(resumedRange);
                Assert.Equal(mBody, File.ReadAllBytes(Path.Combine(mDir, "b.bin")));
            }
        }

        [Fact]
        public void ClosingTheManagerDuringADownloadSavesItsBytesWithoutCallingTheClosedWindow()
        {
            var gate = new ManualResetEvent(false);
            using (var server = new TestServer(c =>
            {
                c.Response.ContentLength64 = mBody.Length;
                c.Response.OutputStream.Write(mBody, 0, 100000);
                c.Response.OutputStream.Flush();
                gate.WaitOne(20000);
                c.Response.OutputStream.Write(mBody, 100000, mBody.Length - 100000);
            }))
            {
                // Runs on the UI thread because the manager form is shown. ClearTasks empties both
                // the table and memory, so Single must find exactly the one task built from the
                // row inserted here.
                Ui.Run(() =>
                {
                    Db.ClearTasks();
                    SQLiteHelper.InsertEntity(new DownLoadTasksEntity { FileUrl = server.Url("/c.bin"), FileSavePath = mDir, FileName = "c.bin", CreateTime = DateTime.Now });
                    frmMain2 manager = frmMain2.Instance;
                    manager.Show();
                    MyDownLoadTasks task = MyDownLoadTasks.AllDownLoadTasks.Values.Single();
                    Exception error = null;
                    var thread = new Thread(() =>
                    {
                        try { task.Start(); }
                        catch (Exception e) { error = e; }
                    });
                    thread.Start();
                    // WaitFor pumps the UI loop while the server holds after 100000 bytes, so the
                    // task is mid-download when AppExit runs.
                    Ui.WaitFor(() => task.DownLoadBytes == 100000);
                    manager.AppExit();
                    // Releasing gate lets the transfer continue after the manager has closed. The
                    // download thread must then end without throwing.
                    gate.Set();
                    Ui.WaitFor(() => !thread.IsAlive);
                    Assert.Null(error);
                    // The task must be stopped with its event handlers gone, and the row must
                    // count every byte now in the file.
                    Assert.False(task.IsStart || task.HaveBindEvent());
                    Assert.Equal(new FileInfo(Path.Combine(mDir, "c.bin")).Length, Row(task).DownLoadBytes);
                });
            }
        }

        [Fact]
        public void FailedDownloadsEndInDownLoadErrorWithTheReasonSaved()
        {
            using (var server = new TestServer(c => c.Response.StatusCode = 404))
            {
                // A 404 answer and a refused connection on port 1 must both end in DownLoadError.
                foreach (string url in new[] { server.Url("/missing.bin"), "http://127.0.0.1:1/refused.bin" })
                {
                    var failed = new ManualResetEvent(false);
                    string error = null;
                    MyDownLoadTasks task = Add(url, "x.bin", t => t.DownLoadError += (s, e) => { error = ((DownLoadErrorEventArgs)e).Error; failed.Set(); });
                    Assert.True(failed.WaitOne(20000));
                    Assert.False(string.IsNullOrEmpty(error));
                    // The reason handed to the handler must be the one stored in ErrorInfo.
                    Assert.Equal(error, Row(task).ErrorInfo);
                    Assert.False(task.IsStart || task.Finished);
                }
            }
        }

        [Fact]
        public void EngineDownloadFollowsTheStateTheEngineReports()
        {
            var started = new ManualResetEvent(false);
            var finished = new ManualResetEvent(false);
            // With isChromeDownload set and engine ID 4242, the task must start without fetching
            // the unreachable address itself, and its state then comes from UpdateChromeDownLoad.
            MyDownLoadTasks task = Add("http://127.0.0.1:1/engine.bin", "engine.bin", t =>
            {
                t.DownLoadStarted += (s, e) => started.Set();
                t.DownLoadFinished += (s, e) => finished.Set();
            }, true, 4242);
            Assert.True(started.WaitOne(20000));
            // The task must be found by its engine ID.
            Assert.Same(task, DownLoadService.GetDownLoadTask(4242));

            DownLoadService.UpdateChromeDownLoad(task, DownLoadState.Complate, null);
            // WaitOne(0) checks that DownLoadFinished was raised inside UpdateChromeDownLoad,
            // before that call returned.
            Assert.True(finished.WaitOne(0));
            Assert.True(Row(task).Finished);
            Assert.False(task.IsStart);
        }

        [Fact]
        public void PercentageTruncatesAndIsZeroWithoutASize()
        {
            // 999 of 1000 is 99.9 percent, cut to 99. A size of 0 gives 0 instead of dividing by
            // zero.
            Assert.Equal(99, new DownLoadProcessEventArgs(999, 1000).Percentage);
            Assert.Equal(0, new DownLoadProcessEventArgs(5, 0).Percentage);
        }
    }
}
