namespace Xilium.CefGlue.Demo.LxDownLoader
{
    /// <summary>
    /// 下载设置表的一行，只用ID为1的一行
    /// </summary>
    public class DownloadSettingEntity
    {
        public long ID { get; set; }
        public string DownloadTool { get; set; }
        public string DownloadToolName { get; set; }
        public bool UseLastPath { get; set; }
        public string LastSavePath { get; set; }
        public bool QuietTask { get; set; }
        public bool AutoStartTask { get; set; }
        public bool AutoOpenManager { get; set; }
    }
}
