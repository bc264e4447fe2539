using System;

namespace Telviren.App
{
    /// <summary>
    /// 书签表的一行。文件夹的 IsFolder 为真，书签的 FatherID 为所在文件夹的ID，根文件夹为0
    /// </summary>
    public class BookmarkEntity
    {
        public long ID { get; set; }
        public long FatherID { get; set; }
        public string Title { get; set; }
        public string NetAddr { get; set; }
        public bool IsFolder { get; set; }
        public DateTime CreateTime { get; set; }
    }
}
