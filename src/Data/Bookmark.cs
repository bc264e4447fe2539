using System.Data;
using System.Windows.Forms;
using Xilium.CefGlue.Demo;

namespace Telviren.App
{
    /// <summary>
    /// 书签的读写。文件夹与书签同在书签表中，删除文件夹时一并删除其中的书签
    /// </summary>
    public class Bookmark
    {
        private static Bookmark mInstance = null;

        public static Bookmark getInstanceSingle()
        {
            return mInstance ?? (mInstance = new Bookmark());
        }

        /// <summary>
        /// 根节点（Tag为0）下列出全部文件夹
        /// </summary>
        public static void LoadBookMarkToTree(TreeView tvBookMark)
        {
            tvBookMark.Nodes.Clear();
            TreeNode root = tvBookMark.Nodes.Add("书签");
            root.Tag = 0L;
            root.ImageKey = "folder";
            foreach (BookmarkEntity folder in SQLiteHelper.GetEntities<BookmarkEntity>("SELECT * FROM Bookmark WHERE IsFolder=1 ORDER BY ID"))
            {
                TreeNode node = root.Nodes.Add(folder.Title);
                node.Tag = folder.ID;
                node.ImageKey = "folder";
            }
            root.ExpandAll();
        }

        /// <summary>
        /// 列出文件夹中的书签：标题、网址，Tag为ID
        /// </summary>
        public static void LoadBookMarkToLV(long folderId, ListView lvBookMark)
        {
            lvBookMark.Items.Clear();
            foreach (BookmarkEntity bk in SQLiteHelper.GetEntities<BookmarkEntity>("SELECT * FROM Bookmark WHERE IsFolder=0 AND FatherID=@FatherID ORDER BY ID", SQLiteHelper.Param("@FatherID", folderId)))
            {
                ListViewItem item = lvBookMark.Items.Add(bk.Title);
                item.SubItems.Add(bk.NetAddr);
                item.Tag = bk.ID;
            }
        }

        public void Add(BookmarkEntity bk)
        {
            bk.ID = SQLiteHelper.InsertEntity(bk);
        }

        public void Update(string column, string value, DbType type, params long[] ids)
        {
            foreach (long id in ids)
            {
                SQLiteHelper.UpdateCol("Bookmark", column, value, type, id);
            }
        }

        public void Delete(params long[] ids)
        {
            foreach (long id in ids)
            {
                SQLiteHelper.ExecuteNonQuery("DELETE FROM Bookmark WHERE ID=@ID OR FatherID=@ID", SQLiteHelper.Param("@ID", id));
            }
        }

        public BookmarkEntity Get(long id)
        {
            return SQLiteHelper.GetEntity<BookmarkEntity>("Bookmark", id);
        }
    }
}
