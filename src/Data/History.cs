using CefGlue.Demo.Entity;
using System.Collections.Generic;
using Xilium.CefGlue.Demo;

namespace Mutiway.App
{
    /// <summary>
    /// 历史记录的读取与删除。按ID分页，每页新的在前；每条记录带上其网站的图标
    /// </summary>
    public class History
    {
        public const int PageSize = 50;

        private const string Select = "SELECT History.*, NaviStation.FavIcon FROM History LEFT JOIN NaviStation ON NaviStation.ID=History.IconID ";

        private static History mInstance = null;

        public static History getInstanceSingle()
        {
            return mInstance ?? (mInstance = new History());
        }

        /// <summary>
        /// ID小于id的一页
        /// </summary>
        public List<object> GetNextPage(long id)
        {
            return new List<object>(SQLiteHelper.GetEntities<HistoryEntity>(Select + "WHERE History.ID<@ID ORDER BY History.ID DESC LIMIT " + PageSize, SQLiteHelper.Param("@ID", id)));
        }

        /// <summary>
        /// 紧接在id之上的一页
        /// </summary>
        public List<object> GetPrePage(long id)
        {
            List<object> list = new List<object>(SQLiteHelper.GetEntities<HistoryEntity>(Select + "WHERE History.ID>@ID ORDER BY History.ID LIMIT " + PageSize, SQLiteHelper.Param("@ID", id)));
            list.Reverse();
            return list;
        }

        public void Delete(long[] ids)
        {
            foreach (long id in ids)
            {
                SQLiteHelper.ExecuteNonQuery("DELETE FROM History WHERE ID=@ID", SQLiteHelper.Param("@ID", id));
            }
        }

        public void Clear()
        {
            SQLiteHelper.ExecuteNonQuery("DELETE FROM History");
        }

        public HistoryEntity Get(long id)
        {
            List<HistoryEntity> list = SQLiteHelper.GetEntities<HistoryEntity>(Select + "WHERE History.ID=@ID", SQLiteHelper.Param("@ID", id));
            return list.Count > 0 ? list[0] : null;
        }
    }
}
