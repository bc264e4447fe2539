/*
 * Keeps download settings in a single shared instance, built under a lock, that loads row 1 of the
 * DownloadSetting table when it is first created and writes values back on request. Two
 * event-argument types carry either an error message or a byte count with a percentage derived
 * from it. DownLoadService saves new tasks through MyDownLoadTasks and starts each one on its own
 * thread when both the caller and the AutoStartTask setting allow it. Settings are read only in
 * the constructor, so ReadDownLoadConfig must be called again to pick up later database changes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Xilium.CefGlue.Demo.LxDownLoader
{
    internal class DownLoadCfg
    {
        public const string DefaultPath = "c:\\示例浏览器下载目录";
        public static readonly string UserAgent = GlobalConfig.UserAgent;
        private static DownLoadCfg _instance = null;
        private static readonly object SynObject = new object();

        public bool QuietTask = false; //是否安静下载


        public string DownloadTool = ""; //下载工具路径
        public string DownloadToolName = ""; //下载工具名称
        public bool UseLastPath = true; //使用上次保存的路径
        public string LastSavePath = ""; //上一次下载的路径
        public bool AutoStartTask = true; //自动开始任务
        public bool AutoOpenManager = true; //自动打开文件管理器

        /// <summary>
        /// Screen size and font size are taken once, when the single instance is built, so later
        /// display changes do not show up here.
        /// </summary>
        public int ScreenHeight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
        public int ScreenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
        public float DefaultFontSize = System.Drawing.SystemFonts.DefaultFont.Size;
        /// <summary>
        /// Holds the row last read or written. It stays null when row 1 was not found, and
        /// WriteDownLoadConfig then creates it.
        /// </summary>
        private DownloadSettingEntity m_entity = null;

        private DownLoadCfg()
        {
            LoadConfig();
        }

        public static DownLoadCfg Instance
        {
            get
            {
                lock (SynObject)
                {
                    // Every call takes the lock, even after creation, so only one instance is
                    // built when several threads ask at once.
                    return _instance ?? (_instance = new DownLoadCfg());
                }
            }
        }

        /// <summary>
        /// 获取窗体适宜的字号
        /// </summary>
        /// <param name="frm"></param>
        /// <returns></returns>
        public float SysFontSize(Form frm)
        {
            // Only the horizontal DPI is used, and the Graphics is disposed as soon as it has been
            // read.
            Graphics g = frm.CreateGraphics();
            float dpi = g.DpiX;
            g.Dispose();

            // A 9pt default font at 96 DPI gives 9 * 96 / 100 * 1.06 ≈ 9.16; at 144 DPI it gives
            // about 13.74.
            double sz = SystemFonts.DefaultFont.Size * dpi / 100 * 1.06;

            return (float)sz;
        }

        /// <summary>
        /// 获取默认的UI字号名称
        /// </summary>
        /// <returns></returns>
        public string SysFontName()
        {
            return SystemFonts.DefaultFont.Name;
        }

        public void ReadDownLoadConfig()
        {
            // When no row with ID 1 exists, every field keeps its declared default.
            m_entity = SQLiteHelper.GetEntity<DownloadSettingEntity>("DownloadSetting", 1);

            if (m_entity != null)
            {
                DownloadTool = m_entity.DownloadTool;
                DownloadToolName = m_entity.DownloadToolName;
                UseLastPath = m_entity.UseLastPath;
                LastSavePath = m_entity.LastSavePath;
                QuietTask = m_entity.QuietTask;
                AutoStartTask = m_entity.AutoStartTask;
                AutoOpenManager = m_entity.AutoOpenManager;
            }
        }

        public void WriteDownLoadConfig()
        {
            if (m_entity == null)
                m_entity = new DownloadSettingEntity();

            // ID is forced to 1 so the update goes to the same row that ReadDownLoadConfig reads.
            m_entity.ID = 1;
            m_entity.DownloadTool = DownloadTool;
            m_entity.DownloadToolName = DownloadToolName;
            m_entity.UseLastPath = UseLastPath;
            m_entity.LastSavePath = LastSavePath;
            m_entity.QuietTask = QuietTask;
            m_entity.AutoStartTask = AutoStartTask;
            m_entity.AutoOpenManager = AutoOpenManager;

            SQLiteHelper.UpdateEntity<DownloadSettingEntity>(m_entity);
        }

        /// <summary>
        /// 写入最后保存的路径
        /// </summary>
        /// <param name="lsPath"></param>
        public void WriteLastSavePath(string lsPath)
        {
            // Only this one column is written. The cached entity, where a row was read, and the
            // field are then set to match the database.
            SQLiteHelper.UpdateCol("DownloadSetting", "LastSavePath", lsPath, DbType.AnsiString, 1);
            if (m_entity != null)
                m_entity.LastSavePath = lsPath;
            LastSavePath = lsPath;
        }

        private void LoadConfig()
        {
            // Called only from the constructor, so the settings are loaded once, when Instance
            // first builds the object.
            ReadDownLoadConfig();
        }
    }

    public sealed class DownLoadErrorEventArgs : EventArgs
    {
        private string _Error;

        public DownLoadErrorEventArgs(string argError)
        {
            this._Error = argError;
        }

        public string Error
        {
            get
            {
                return _Error;
            }
            set
            {
                _Error = value;
            }
        }
    }

    public sealed class DownLoadProcessEventArgs : EventArgs
    {
        private int _Percentage;
        private long _DownLoadBytes;
        private long _FileSize;

        public DownLoadProcessEventArgs(long argDownLoadBytes, long argFileSize)
        {
            _DownLoadBytes = argDownLoadBytes;
            _FileSize = argFileSize;
            // Stores the value computed by the getter, so the percentage is fixed at construction
            // when the size is known.
            _Percentage = this.Percentage;
        }

        public int Percentage
        {
            get
            {
                // With a size of zero or less, the last stored value is returned: 0 at first, or
                // whatever the setter wrote. With a positive size, each read recomputes it and
                // overwrites any value that was set.
                if (_FileSize > 0)
                {
                    // The product is computed in long before the division, so 512 of 2048 bytes
                    // gives 51200 / 2048 = 25, and the fraction is cut off rather than rounded.
                    _Percentage = (int)((_DownLoadBytes * 100) / _FileSize);
                }
                return _Percentage;
            }
            set
            {
                _Percentage = value;
            }
        }

        public long DownLoadBytes
        {
            get
            {
                return _DownLoadBytes;
            }
            set
            {
                _DownLoadBytes = value;
            }
        }
        public long FileSize
        {
            get
            {
                return _FileSize;
            }
            set
            {
                _FileSize = value;
            }
        }
    }

    /// <summary>
    /// 下载服务类 实现如下功能
    /// 增加新任务 检查任务状态 如果是 DownLoading 则开始下载,如果是Paused则开始断点续传 如果是complate则提示不用再下 如果是Fail则提示下载失败
    /// </summary>
    public class DownLoadService
    {

        public static MyDownLoadTasks AddNewTaskToDB(string FileSavePath, string FileName,string FileUrl, bool AutoStart = true,bool IsChromeDownload=false,long ChromeID=-1)
        {
            // ChromeID defaults to -1 and IsChromeDownload to false. The CreateTime set here is
            // replaced by the overload below.
            DownLoadTasksEntity entity = new DownLoadTasksEntity() { 
                 FileSavePath = FileSavePath
                , FileName = FileName
                , FileUrl = FileUrl
                ,IsChromeDownload= IsChromeDownload
                ,ChromeID= ChromeID
                , CreateTime = DateTime.Now
            };

            return AddNewTaskToDB(entity, AutoStart);
        }

        public static MyDownLoadTasks AddNewTaskToDB(DownLoadTasksEntity entity, bool AutoStart = true)
        {
            // The time is set at save time, so tasks made through either overload get the same
            // stamp.
            entity.CreateTime = DateTime.Now;
            MyDownLoadTasks dt = MyDownLoadTasks.AddNewTaskToDB(entity);
            
            // A saved task is started at once on its own thread when the caller and the auto-start
            // setting both allow it. The caller gets the task back without waiting.
            if (AutoStart && DownLoadCfg.Instance.AutoStartTask)
                StartTask(dt);
            

            return dt;
        }

        public static void UpdateChromeDownLoad(MyDownLoadTasks dt, DownLoadState State, string errMsg)
        {
            dt.UpdateChromeDownLoad(State, errMsg);
        }

        /// <summary>
        /// 通过联合ID查找下载任务
        /// </summary>
        /// <param name="ChromeID"></param>
        /// <returns></returns>
        public static MyDownLoadTasks GetDownLoadTask(long ChromeID)
        {
            return MyDownLoadTasks.GetDownLoadTaskByChromeID(ChromeID);
        }

        private static void StartTask(MyDownLoadTasks dt)
        {
            // A null task is skipped without notice.
            if (dt != null)
            {
                // A new Thread is a foreground thread by default, so a running download keeps the
                // process alive until Start returns.
                System.Threading.Thread th = new System.Threading.Thread(new System.Threading.ThreadStart(dt.Start));
                th.Start();
            }
        }
    }

}
