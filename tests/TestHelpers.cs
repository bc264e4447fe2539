/*
 * Provides the shared test infrastructure. Ui keeps one STA thread running a message loop and
 * marshals test code onto it, Db gives raw access to the program's SQLite database, and TestServer
 * serves HTTP on a loopback port. Tests in different classes share the database, static singletons
 * and the default proxy, so the assembly attribute turns off parallel runs. Any code that creates
 * or touches forms must run inside Ui.Run.
 */
using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xilium.CefGlue.Demo;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Browser.Tests
{
    /// <summary>
    /// Runs test code on one UI thread with a message loop, as the program runs its windows.
    /// </summary>
    static class Ui
    {
        static Form mHost;

        static Ui()
        {
            // Sends requests straight to the loopback servers rather than through a system proxy.
            WebRequest.DefaultWebProxy = null;
            // The thread must not touch this class's statics while this constructor runs.
            ManualResetEvent ready = new ManualResetEvent(false);
            Form host = null;
            Thread thread = new Thread(() =>
            {
                host = new Form();
                // Reading Handle creates the window on this thread, which Invoke needs before
                // mHost is used.
                IntPtr handle = host.Handle;
                ready.Set();
                // Application.Run with no form keeps pumping messages for the life of the process,
                // and IsBackground lets the process exit anyway.
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            // Waiting here means mHost is set before any caller can reach Run.
            ready.WaitOne();
            mHost = host;
        }

        public static void Run(Action action)
        {
            Exception error = null;
            // Invoke blocks until the action has run on the UI thread. An exception is caught
            // there and rethrown here, with the UI-thread stack kept in its message.
            mHost.Invoke(new MethodInvoker(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
            }));
            if (error != null)
                throw new Exception(error.ToString());
        }

        /// <summary>Pumps messages until the condition holds; fails after 20 seconds.</summary>
        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException();
                // DoEvents lets queued messages such as handlers and timers run while waiting,
                // which matters when WaitFor is called from inside Run.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static int MessageBoxes;

        /// <summary>Answers the next message box with the result, and counts it.</summary>
        public static void AnswerMessageBox(DialogResult result)
        {
            // A Forms timer ticks on the UI thread and keeps ticking while a modal box runs its
            // own loop, so it can answer a box opened by the next call.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // OpenForms is copied first because setting DialogResult closes the form and
                // changes the collection.
                foreach (Form form in new ArrayList(Application.OpenForms))
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        // Disposed on the first match, so each call answers one box.
                        timer.Dispose();
                        MessageBoxes++;
                        form.DialogResult = result;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Includes non-public members, so designer fields and click handlers can be reached.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>Calls a method, event handlers included, by name.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, Any).Invoke(target, args);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Any).GetValue(target);
        }
    }

    static class Db
    {
        public static void Clear(params string[] tables)
        {
            foreach (string table in tables)
                SQLiteHelper.ExecuteNonQuery("DELETE FROM " + table);
        }

        /// <summary>Puts back the download settings row that a new database holds.</summary>
        public static void ResetSettings()
        {
            Clear("DownloadSetting");
            SQLiteHelper.ExecuteNonQuery("INSERT INTO DownloadSetting VALUES (1, '', '', 1, '', 0, 1, 1)");
            // Reloads the config so the in-memory settings match the row again.
            Xilium.CefGlue.Demo.LxDownLoader.DownLoadCfg.Instance.ReadDownLoadConfig();
        }

        /// <summary>Empties the task table and the tasks held in memory.</summary>
        public static void ClearTasks()
        {
            Clear("DownLoadTasks");
            Xilium.CefGlue.Demo.LxDownLoader.MyDownLoadTasks.AllDownLoadTasks.Clear();
        }

        public static object Scalar(string sql)
        {
            using (var reader = SQLiteHelper.ExecuteReader(sql))
                return reader.Read() ? reader.GetValue(0) : null;
        }
    }

    /// <summary>A loopback HTTP server that answers each request with the handler.</summary>
    sealed class TestServer : IDisposable
    {
        readonly HttpListener mListener = new HttpListener();
        public readonly int Port;

        public TestServer(Action<HttpListenerContext> handler, string host = "127.0.0.1")
        {
            // Binding to port 0 lets the system pick a free port, which the HttpListener then
            // takes.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // A host of * accepts requests for any host name, which the proxy test needs.
            mListener.Prefixes.Add("http://" + host + ":" + Port + "/");
            mListener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context;
                    // GetContext throws once Dispose closes the listener, which ends this loop.
                    try { context = mListener.GetContext(); }
                    catch (Exception) { return; }
                    // Each request gets a pool thread, so a handler blocked on a gate doesn't hold
                    // up other requests. Handler errors are dropped and the response is always
                    // closed, so the client sees the answer end.
                    ThreadPool.QueueUserWorkItem(_ =>
                    {
                        try { handler(context); }
                        catch (Exception) { }
                        try { context.Response.Close(); }
                        catch (Exception) { }
                    });
                }
            }) { IsBackground = true }.Start();
        }

        public string Url(string path)
        {
            // Always uses the loopback address, even for a server started with *.
            return "http://127.0.0.1:" + Port + path;
        }

        public static void Send(HttpListenerContext context, byte[] body, string contentType = "application/octet-stream")
        {
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
        }

        public void Dispose()
        {
            mListener.Close();
        }
    }
}
