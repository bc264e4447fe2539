using System;

namespace Xilium.CefGlue.Demo.LxDownLoader
{
    /// <summary>
    /// 下载任务表的一行
    /// </summary>
    public class DownLoadTasksEntity
    {
        public long ID { get; set; }
        public string FileName { get; set; }
        public string FileSavePath { get; set; }
        public string FileUrl { get; set; }
        public string ReferUrl { get; set; }
        public long FileSize { get; set; }
        public long DownLoadBytes { get; set; }
        public bool Finished { get; set; }
        public string ErrorInfo { get; set; }
        public DateTime CreateTime { get; set; }
        public bool IsChromeDownload { get; set; }
        public long ChromeID { get; set; } = -1;
    }
}
