using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace Xilium.CefGlue.Demo
{
    /// <summary>
    /// 网站表：每个网站的域名、图标，或取图标失败时的错误码。
    /// 读写都在网站图标线程的连接上，以便它的事务包含这些写入
    /// </summary>
    public static class NaviStation
    {
        /// <summary>
        /// 既没有图标也没有错误码的网站：ID到域名
        /// </summary>
        public static Dictionary<long, String> NoImageItem()
        {
            Dictionary<long, String> list = new Dictionary<long, String>();
            SQLiteCommand cmd = new SQLiteCommand("SELECT ID, Domain FROM NaviStation WHERE FavIcon IS NULL AND ErrorCode IS NULL", SQLiteHelper.GetNetBugsDBConnection());
            using (SQLiteDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    list.Add(reader.GetInt64(0), reader.GetString(1));
                }
            }
            return list;
        }

        public static void SaveFavIcon(long id, byte[] favIcon)
        {
            Save("UPDATE NaviStation SET FavIcon=@Value WHERE ID=@ID", id, SQLiteHelper.Param("@Value", favIcon));
        }

        public static void SaveErrorCode(long id, int errorCode, String error)
        {
            Save("UPDATE NaviStation SET ErrorCode=@Value, Error=@Error WHERE ID=@ID", id, SQLiteHelper.Param("@Value", errorCode), SQLiteHelper.Param("@Error", error));
        }

        private static void Save(String sql, long id, params SQLiteParameter[] parameters)
        {
            SQLiteCommand cmd = new SQLiteCommand(sql, SQLiteHelper.GetNetBugsDBConnection());
            cmd.Parameters.AddRange(parameters);
            cmd.Parameters.Add(SQLiteHelper.Param("@ID", id));
            cmd.ExecuteNonQuery();
        }
    }
}
