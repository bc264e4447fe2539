using System;

namespace CefGlue.Demo.Entity
{
    /// <summary>
    /// 历史记录表的一行。IconID 为网站（NaviStation）的ID，FavIcon 为该网站的图标
    /// </summary>
    public class HistoryEntity
    {
        public long ID { get; set; }
        public string Title { get; set; }
        public string NetAddr { get; set; }
        public DateTime CreateTime { get; set; }
        public long IconID { get; set; }
        public byte[] FavIcon { get; set; }
    }
}
