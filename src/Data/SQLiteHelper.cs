using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Reflection;

namespace Xilium.CefGlue.Demo
{
    /// <summary>
    /// 数据库访问。所有数据都在程序旁的一个SQLite文件中，文件不存在时建立全部表，
    /// 下载设置表写入ID为1的默认设置行。实体的属性与表的列同名，实体类名去掉 Entity 即为表名。
    /// </summary>
    public static class SQLiteHelper
    {
        public static readonly string DBPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Browser.db");

        private const string Schema = @"
CREATE TABLE Bookmark (ID INTEGER PRIMARY KEY AUTOINCREMENT, FatherID INTEGER NOT NULL DEFAULT 0, Title TEXT, NetAddr TEXT, IsFolder BOOLEAN NOT NULL DEFAULT 0, CreateTime DATETIME);
CREATE TABLE History (ID INTEGER PRIMARY KEY AUTOINCREMENT, Title TEXT, NetAddr TEXT, CreateTime DATETIME, IconID INTEGER);
CREATE TABLE NaviStation (ID INTEGER PRIMARY KEY AUTOINCREMENT, Domain TEXT, FavIcon BLOB, ErrorCode INTEGER, Error TEXT);
CREATE TABLE DownLoadTasks (ID INTEGER PRIMARY KEY AUTOINCREMENT, FileName TEXT, FileSavePath TEXT, FileUrl TEXT, ReferUrl TEXT, FileSize INTEGER NOT NULL DEFAULT 0, DownLoadBytes INTEGER NOT NULL DEFAULT 0, Finished BOOLEAN NOT NULL DEFAULT 0, ErrorInfo TEXT, CreateTime DATETIME, IsChromeDownload BOOLEAN NOT NULL DEFAULT 0, ChromeID INTEGER NOT NULL DEFAULT -1);
CREATE TABLE DownloadSetting (ID INTEGER PRIMARY KEY, DownloadTool TEXT, DownloadToolName TEXT, UseLastPath BOOLEAN, LastSavePath TEXT, QuietTask BOOLEAN, AutoStartTask BOOLEAN, AutoOpenManager BOOLEAN);
INSERT INTO DownloadSetting VALUES (1, '', '', 1, '', 0, 1, 1);";

        private static readonly object SynObject = new object();
        private static bool mChecked = false;
        private static SQLiteConnection mNetBugsDB = null;

        /// <summary>
        /// 打开一个新连接，第一次调用时建库
        /// </summary>
        public static SQLiteConnection GetConnection()
        {
            lock (SynObject)
            {
                bool create = !mChecked && !File.Exists(DBPath);
                SQLiteConnection conn = new SQLiteConnection("Data Source=" + DBPath + ";BusyTimeout=30000");
                conn.Open();
                if (create)
                {
                    new SQLiteCommand(Schema, conn).ExecuteNonQuery();
                }
                mChecked = true;
                return conn;
            }
        }

        /// <summary>
        /// 网站图标线程自己的连接，NaviStation 的读写都在其上，好让线程的事务包含它们
        /// </summary>
        public static SQLiteConnection GetNetBugsDBConnection()
        {
            lock (SynObject)
            {
                if (mNetBugsDB == null)
                {
                    mNetBugsDB = GetConnection();
                }
                return mNetBugsDB;
            }
        }

        public static SQLiteParameter Param(string name, object value)
        {
            return new SQLiteParameter(name, value ?? DBNull.Value);
        }

        public static int ExecuteNonQuery(string sql, params SQLiteParameter[] parameters)
        {
            using (SQLiteConnection conn = GetConnection())
            {
                SQLiteCommand cmd = new SQLiteCommand(sql, conn);
                cmd.Parameters.AddRange(parameters);
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 读取器关闭时连接随之关闭
        /// </summary>
        public static SQLiteDataReader ExecuteReader(string sql, params SQLiteParameter[] parameters)
        {
            SQLiteCommand cmd = new SQLiteCommand(sql, GetConnection());
            cmd.Parameters.AddRange(parameters);
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public static List<T> GetEntities<T>(string sql, params SQLiteParameter[] parameters) where T : new()
        {
            List<T> list = new List<T>();
            using (SQLiteDataReader reader = ExecuteReader(sql, parameters))
            {
                while (reader.Read())
                {
                    T entity = new T();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        PropertyInfo p = typeof(T).GetProperty(reader.GetName(i));
                        if (p != null && !reader.IsDBNull(i))
                        {
                            p.SetValue(entity, Convert.ChangeType(reader.GetValue(i), p.PropertyType), null);
                        }
                    }
                    list.Add(entity);
                }
            }
            return list;
        }

        /// <summary>
        /// 取表中指定ID的记录，没有时返回null
        /// </summary>
        public static T GetEntity<T>(string table, long id) where T : new()
        {
            List<T> list = GetEntities<T>("SELECT * FROM " + table + " WHERE ID=@ID", Param("@ID", id));
            return list.Count > 0 ? list[0] : default(T);
        }

        private static string TableOf<T>()
        {
            string name = typeof(T).Name;
            return name.EndsWith("Entity") ? name.Substring(0, name.Length - "Entity".Length) : name;
        }

        private static List<PropertyInfo> ColumnsOf<T>()
        {
            return new List<PropertyInfo>(typeof(T).GetProperties()).FindAll(p => p.Name != "ID");
        }

        /// <summary>
        /// 插入实体，返回新记录的ID
        /// </summary>
        public static long InsertEntity<T>(T entity)
        {
            List<PropertyInfo> cols = ColumnsOf<T>();
            string sql = "INSERT INTO " + TableOf<T>() + " (" + string.Join(",", cols.ConvertAll(p => p.Name))
                + ") VALUES (" + string.Join(",", cols.ConvertAll(p => "@" + p.Name)) + ")";
            using (SQLiteConnection conn = GetConnection())
            {
                SQLiteCommand cmd = new SQLiteCommand(sql, conn);
                cols.ForEach(p => cmd.Parameters.Add(Param("@" + p.Name, p.GetValue(entity, null))));
                cmd.ExecuteNonQuery();
                return conn.LastInsertRowId;
            }
        }

        /// <summary>
        /// 用实体的全部属性更新同ID的记录
        /// </summary>
        public static void UpdateEntity<T>(T entity)
        {
            List<PropertyInfo> cols = ColumnsOf<T>();
            string sql = "UPDATE " + TableOf<T>() + " SET " + string.Join(",", cols.ConvertAll(p => p.Name + "=@" + p.Name)) + " WHERE ID=@ID";
            List<SQLiteParameter> ps = cols.ConvertAll(p => Param("@" + p.Name, p.GetValue(entity, null)));
            ps.Add(Param("@ID", typeof(T).GetProperty("ID").GetValue(entity, null)));
            ExecuteNonQuery(sql, ps.ToArray());
        }

        /// <summary>
        /// 更新一条记录的一列
        /// </summary>
        public static void UpdateCol(string table, string column, object value, DbType type, long id)
        {
            SQLiteParameter p = Param("@Value", value);
            p.DbType = type;
            ExecuteNonQuery("UPDATE " + table + " SET " + column + "=@Value WHERE ID=@ID", p, Param("@ID", id));
        }
    }
}
