using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Net;
using System.Net.Mime;

namespace Xilium.CefGlue.Demo.LxDownLoader
{
    /// <summary>
    /// 浏览器内核报告的下载状态
    /// </summary>
    public enum DownLoadState
    {
        DownLoading,
        Paused,
        Complate,
        Fail
    }

    /// <summary>
    /// 一个下载任务及全部任务的列表。Start 在调用它的线程上通过HTTP下载文件，
    /// 已有部分文件时用 Range 续传；由浏览器内核下载的任务只通过 UpdateChromeDownLoad 更新
    /// </summary>
    public class MyDownLoadTasks
    {
        public static Dictionary<long, MyDownLoadTasks> AllDownLoadTasks = new Dictionary<long, MyDownLoadTasks>();

        /// <summary>
        /// 新任务存入数据库后触发，sender 为该任务
        /// </summary>
        public static event EventHandler AddNewDownLoadTask;

        public event EventHandler DownLoadStarted;
        public event EventHandler DownLoadPaused;
        public event EventHandler DownLoadFinished;
        public event EventHandler DownLoadError;
        public event EventHandler OnDownLoadProcess;
        public event EventHandler OnGetFileSize;
        public event EventHandler OnGetFileName;

        /// <summary>
        /// 旧下载窗口 frmMain 中对应的任务行
        /// </summary>
        public TaskItemControl ti;

        private DownLoadTasksEntity mEntity;
        private volatile bool mStop = false;

        private MyDownLoadTasks(DownLoadTasksEntity entity)
        {
            mEntity = entity;
        }

        public long ID { get { return mEntity.ID; } }
        public string FileUrl { get { return mEntity.FileUrl; } }
        public string FileSavePath { get { return mEntity.FileSavePath; } }
        public string FileName { get { return mEntity.FileName; } }
        public long FileSize { get { return mEntity.FileSize; } }
        public long DownLoadBytes { get { return mEntity.DownLoadBytes; } set { mEntity.DownLoadBytes = value; } }
        public bool Finished { get { return mEntity.Finished; } set { mEntity.Finished = value; } }
        public bool IsStart { get; private set; }

        /// <summary>
        /// 把数据库中还没有载入的任务载入列表，已载入（可能正在下载）的任务保持不变
        /// </summary>
        public static void LoadAllDownLoadTasks()
        {
            foreach (DownLoadTasksEntity entity in SQLiteHelper.GetEntities<DownLoadTasksEntity>("SELECT * FROM DownLoadTasks ORDER BY ID"))
            {
                if (!AllDownLoadTasks.ContainsKey(entity.ID))
                {
                    AllDownLoadTasks.Add(entity.ID, new MyDownLoadTasks(entity));
                }
            }
        }

        public static SQLiteDataReader GetReader()
        {
            return SQLiteHelper.ExecuteReader("SELECT * FROM DownLoadTasks ORDER BY ID");
        }

        public static MyDownLoadTasks AddNewTaskToDB(DownLoadTasksEntity entity)
        {
            entity.ID = SQLiteHelper.InsertEntity(entity);
            MyDownLoadTasks task = new MyDownLoadTasks(entity);
            AllDownLoadTasks.Add(entity.ID, task);
            AddNewDownLoadTask?.Invoke(task, EventArgs.Empty);
            return task;
        }

        public static MyDownLoadTasks GetDownLoadTasks(long id)
        {
            MyDownLoadTasks task;
            AllDownLoadTasks.TryGetValue(id, out task);
            return task;
        }

        public static MyDownLoadTasks GetDownLoadTaskByChromeID(long chromeID)
        {
            foreach (MyDownLoadTasks task in AllDownLoadTasks.Values)
            {
                if (task.mEntity.IsChromeDownload && task.mEntity.ChromeID == chromeID)
                {
                    return task;
                }
            }
            return null;
        }

        /// <summary>
        /// 只在监听任务的窗口关闭时调用：停止全部任务并解除其事件，下载线程结束时不再调用已关闭的窗口
        /// </summary>
        public static void StopAll()
        {
            foreach (MyDownLoadTasks task in AllDownLoadTasks.Values)
            {
                task.Stop();
                task.DownLoadStarted = task.DownLoadPaused = task.DownLoadFinished = task.DownLoadError = null;
                task.OnDownLoadProcess = task.OnGetFileSize = task.OnGetFileName = null;
            }
        }

        public bool HaveBindEvent()
        {
            return DownLoadStarted != null;
        }

        public void Start()
        {
            mStop = false;
            IsStart = true;
            DownLoadStarted?.Invoke(this, EventArgs.Empty);
            if (mEntity.IsChromeDownload)
            {
                return;
            }
            try
            {
                string fullPath = MyCommon.GetFullPath(FileSavePath, FileName);
                long from = !string.IsNullOrEmpty(FileName) && File.Exists(fullPath) ? new FileInfo(fullPath).Length : 0;
                using (RangeWebClient client = new RangeWebClient(from))
                {
                    client.Headers[HttpRequestHeader.UserAgent] = DownLoadCfg.UserAgent;
                    using (Stream input = client.OpenRead(FileUrl))
                    {
                        // 服务器不支持续传时返回整个文件，从头写起
                        if (client.ResponseHeaders["Content-Range"] == null)
                        {
                            from = 0;
                        }
                        long length;
                        if (long.TryParse(client.ResponseHeaders["Content-Length"], out length))
                        {
                            mEntity.FileSize = from + length;
                            SavaFileSize();
                            OnGetFileSize?.Invoke(this, EventArgs.Empty);
                        }
                        if (string.IsNullOrEmpty(FileName))
                        {
                            mEntity.FileName = GetFileName(client);
                            fullPath = MyCommon.GetFullPath(FileSavePath, FileName);
                            SavaFileName();
                            OnGetFileName?.Invoke(this, EventArgs.Empty);
                        }
                        Directory.CreateDirectory(FileSavePath);
                        using (FileStream output = new FileStream(fullPath, from > 0 ? FileMode.Append : FileMode.Create))
                        {
                            DownLoadBytes = from;
                            byte[] buffer = new byte[64 * 1024];
                            int read;
                            int lastSave = Environment.TickCount;
                            while (!mStop && (read = input.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                output.Write(buffer, 0, read);
                                DownLoadBytes += read;
                                OnDownLoadProcess?.Invoke(this, new DownLoadProcessEventArgs(DownLoadBytes, FileSize));
                                if (Environment.TickCount - lastSave > 1000)
                                {
                                    SavaDownLoadProcess();
                                    lastSave = Environment.TickCount;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // 停止后的异常（如窗口已关闭）只是停止
                UpdateChromeDownLoad(mStop ? DownLoadState.Paused : DownLoadState.Fail, ex.Message);
                return;
            }
            UpdateChromeDownLoad(mStop ? DownLoadState.Paused : DownLoadState.Complate, null);
        }

        /// <summary>
        /// 正在进行的下载读完当前一块后停止
        /// </summary>
        public void Stop()
        {
            mStop = true;
        }

        public void Delete(long id)
        {
            SQLiteHelper.ExecuteNonQuery("DELETE FROM DownLoadTasks WHERE ID=@ID", SQLiteHelper.Param("@ID", id));
        }

        /// <summary>
        /// 把下载状态转为任务的事件并保存；Start 自己的下载结束时也经过这里
        /// </summary>
        public void UpdateChromeDownLoad(DownLoadState State, string errMsg)
        {
            IsStart = State == DownLoadState.DownLoading;
            switch (State)
            {
                case DownLoadState.DownLoading:
                    DownLoadStarted?.Invoke(this, EventArgs.Empty);
                    break;
                case DownLoadState.Paused:
                    SavaDownLoadProcess();
                    DownLoadPaused?.Invoke(this, EventArgs.Empty);
                    break;
                case DownLoadState.Complate:
                    Finished = true;
                    SavaDownLoadProcess();
                    SavaFinished();
                    DownLoadFinished?.Invoke(this, EventArgs.Empty);
                    break;
                case DownLoadState.Fail:
                    mEntity.ErrorInfo = errMsg;
                    SavaDownLoadProcess();
                    SaveCol("ErrorInfo", errMsg, DbType.String);
                    DownLoadError?.Invoke(this, new DownLoadErrorEventArgs(errMsg));
                    break;
            }
        }

        public void SavaDownLoadProcess()
        {
            SaveCol("DownLoadBytes", DownLoadBytes, DbType.Int64);
        }

        public void SavaFinished()
        {
            SaveCol("Finished", Finished, DbType.Boolean);
        }

        public void SavaFileName()
        {
            SaveCol("FileName", FileName, DbType.String);
        }

        public void SavaFileSize()
        {
            SaveCol("FileSize", FileSize, DbType.Int64);
        }

        private void SaveCol(string column, object value, DbType type)
        {
            SQLiteHelper.UpdateCol("DownLoadTasks", column, value, type, ID);
        }

        /// <summary>
        /// 文件名取自 Content-Disposition，没有时取自最终地址的最后一段
        /// </summary>
        private static string GetFileName(CookieAwareWebClient client)
        {
            string disposition = client.ResponseHeaders["Content-Disposition"];
            if (!string.IsNullOrEmpty(disposition))
            {
                try
                {
                    string name = new ContentDisposition(disposition).FileName;
                    if (!string.IsNullOrEmpty(name))
                    {
                        return name;
                    }
                }
                catch (FormatException)
                {
                }
            }
            return Path.GetFileName(client.ResponseUri.LocalPath);
        }

        /// <summary>
        /// 从已下载的字节处续传的请求
        /// </summary>
        private class RangeWebClient : CookieAwareWebClient
        {
            private long mFrom;

            public RangeWebClient(long from)
            {
                mFrom = from;
            }

            protected override WebRequest GetWebRequest(Uri address)
            {
                WebRequest request = base.GetWebRequest(address);
                if (mFrom > 0 && request is HttpWebRequest)
                {
                    ((HttpWebRequest)request).AddRange(mFrom);
                }
                return request;
            }
        }
    }
}
