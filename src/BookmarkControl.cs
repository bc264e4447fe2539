/*
 * Shows stored bookmarks as a folder tree on the left and, on the right, a checkable list of the
 * entries in the selected folder. Each tree node and list item keeps its record ID as a long in
 * Tag, and every handler casts Tag back to long to reach the record. Renames, deletes and drag
 * moves are written to the shared mBookmark store as they happen. A folder created by NewFolder
 * carries the sentinel m_NewID (-100) in Tag until tvBookMark_AfterLabelEdit saves it and stores
 * the record's ID in place of the sentinel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Xilium.CefGlue.Demo {
    public partial class BookmarkControl : UserControl {
        public BookmarkControl() {
            InitializeComponent();

            // Setting SelectedNode raises BeforeSelect, which fills the list for the first node.
            // The count check skips this when the store yields no nodes.
            Telviren.App.Bookmark.LoadBookMarkToTree(tvBookMark);
            if (tvBookMark.Nodes.Count > 0) {
                tvBookMark.SelectedNode = tvBookMark.Nodes[0];
            }
        }

        private void tvBookMark_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e) {
        }

        private void tvBookMark_BeforeSelect(object sender, TreeViewCancelEventArgs e) {
            // BeforeSelect fires before the selection moves, so e.Node is the node being selected.
            // A new unsaved folder loads the list for ID -100.
            Telviren.App.Bookmark.LoadBookMarkToLV((long)e.Node.Tag, lvBookMark);
        }

        private void menu_tvBookMark_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
            // The first root node only offers new folders. Any other node offers delete and
            // rename.
            if (tvBookMark.SelectedNode == tvBookMark.Nodes[0]) {
                menu_tvBookMark_NewFolder.Enabled = true;
                menu_tvBookMark_Delete.Enabled = false;
                menu_tvBookMark_ReName.Enabled = false;
            } else {
                menu_tvBookMark_NewFolder.Enabled = false;
                menu_tvBookMark_Delete.Enabled = true;
                menu_tvBookMark_ReName.Enabled = true;
            }
        }

        private void menu_tvBookMark_NewFolder_Click(object sender, EventArgs e) {
            NewFolder();
        }

        /// <summary>
        /// New folders always go under the first root node. Their Tag holds the sentinel, and
        /// BeginEdit hands the commit to tvBookMark_AfterLabelEdit.
        /// </summary>
        public void NewFolder() {

            TreeNode Root = tvBookMark.Nodes[0];

            TreeNode NewNode = Root.Nodes.Add("新建文件夹");
            NewNode.ImageKey = "folder";
            NewNode.Tag = m_NewID;
            Root.ExpandAll();
            tvBookMark.SelectedNode = NewNode;

            NewNode.BeginEdit();
        }

        private void tvBookMark_AfterLabelEdit(object sender, NodeLabelEditEventArgs e) {
            TreeNode CurrentNode = e.Node;
            long ID = (long)CurrentNode.Tag;
            Telviren.App.BookmarkEntity bk = null;
            // A null Label means the edit was cancelled or left the text unchanged. For a stored
            // folder this ends with no write.
            if (e.Label == null && ID != m_NewID) { //取消编辑
                e.CancelEdit = true;
                return;
            }
            // A new folder is saved even when Label is null, using the node's current text
            // ("新建文件夹"). Its NetAddr gets a fresh GUID string.
            if (ID == m_NewID) { //新增                
                bk = new Telviren.App.BookmarkEntity();
                bk.IsFolder = true;
                bk.CreateTime = DateTime.Now;
                if (e.Label != null)
                    bk.Title = e.Label;
                else
                    bk.Title = CurrentNode.Text;

                bk.NetAddr = Guid.NewGuid().ToString();
                mBookmark.Add(bk);
                // Tag takes bk.ID as read after Add, so later renames, deletes and selections of
                // this node no longer use -100.
                CurrentNode.Tag = bk.ID;
                return;
            } else {//修改
                // An empty rename is cancelled, so the node keeps its stored title.
                if (string.IsNullOrEmpty(e.Label)) {
                    e.CancelEdit = true;
                    return;
                }
                mBookmark.Update("Title", e.Label, System.Data.DbType.AnsiString, ID);
            }


        }

        private void menu_tvBookMark_ReName_Click(object sender, EventArgs e) {
            tvBookMark.SelectedNode.BeginEdit();
        }

        private bool IsExist(TreeView tvBookMark, string Label) {

            for (int i = 0; i < tvBookMark.Nodes[0].Nodes.Count; i++) {
                if (tvBookMark.Nodes[0].Nodes[i].Text == Label) {
                    return true;
                }
            }
            return false;
        }

        private void menu_tvBookMark_Delete_Click(object sender, EventArgs e) {
            if (MessageBox.Show("确定要删除选定的书签吗？", "", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK) {
                TreeNode Del_Node = tvBookMark.SelectedNode;
                // The record is deleted from the store before the node leaves the tree.
                mBookmark.Delete((long)Del_Node.Tag);
                Del_Node.Remove();
            }
        }

        private void lvBookMark_ItemChecked(object sender, ItemCheckedEventArgs e) {
            // The Delete button starts disabled and is enabled only while at least one item is
            // checked.
            this.btn_lvBookMark_Delete.Enabled = lvBookMark.CheckedItems.Count > 0;
        }

        private void btn_lvBookMark_Delete_Click(object sender, EventArgs e) {
            if (MessageBox.Show("确定要删除选定的书签么？", "", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK) {
                long[] ids = new long[lvBookMark.CheckedItems.Count];
                // The loop runs backwards because each Remove drops the item from CheckedItems.
                // The lower indices still to be visited stay valid. With three checked items, i
                // runs 2, 1, 0 and ids is filled at the same positions.
                for (int i = lvBookMark.CheckedItems.Count - 1; i >= 0; i--) {
                    long ID = (long)lvBookMark.CheckedItems[i].Tag;
                    ids[i] = ID;
                    lvBookMark.Items.Remove(lvBookMark.CheckedItems[i]);
                }
                mBookmark.Delete(ids);
            }
        }

        private void tvBookMark_DragOver(object sender, DragEventArgs e) {
            // Only the SelectedItems payload started by lvBookMark_ItemDrag is accepted.
            if (e.Data.GetDataPresent(typeof(System.Windows.Forms.ListView.SelectedListViewItemCollection))) {
                Point p = tvBookMark.PointToClient(new Point(e.X, e.Y));
                TreeNode t = tvBookMark.GetNodeAt(p);//取得鼠标位置处的节点 
                if (t == null) return;
                ListView.SelectedListViewItemCollection LstItems = (ListView.SelectedListViewItemCollection)e.Data.GetData(typeof(ListView.SelectedListViewItemCollection));
                // Only the first dragged item is checked. If it already sits in the folder under
                // the pointer (for example FatherID 5 over a node whose Tag is 5), the drop is
                // refused.
                long NewFatherID = (long)t.Tag;
                long ID = (long)LstItems[0].Tag;
                Telviren.App.BookmarkEntity en = mBookmark.Get(ID);
                long oldFatherID = en.FatherID;
                if (oldFatherID != NewFatherID) {
                    e.Effect = DragDropEffects.Move;
                } else {
                    e.Effect = DragDropEffects.None;
                }
            } else {
                e.Effect = DragDropEffects.None;
            }


        }

        private void tvBookMark_DragDrop(object sender, DragEventArgs e) {
            // The payload format is matched by the type's full name with autoConvert off.
            if (e.Data.GetDataPresent(typeof(System.Windows.Forms.ListView.SelectedListViewItemCollection).ToString(), false)) { //通过判断拖动源的名字来知道拖动来源
                Point p = tvBookMark.PointToClient(new Point(e.X, e.Y));
                TreeNode t = tvBookMark.GetNodeAt(p);//取得鼠标位置处的节点 
                if (t == null) return;
                ListView.SelectedListViewItemCollection LstItems = (ListView.SelectedListViewItemCollection)e.Data.GetData(typeof(ListView.SelectedListViewItemCollection));
                long NewFatherID = (long)t.Tag;
                long[] ids = new long[LstItems.Count];
                int i = 0;
                foreach (ListViewItem lvitem in LstItems) {
                    long ID = (long)lvitem.Tag;
                    ids[i] = ID;
                    lvitem.Remove();
                    i++;
                }
                // All collected IDs get the target node's ID as FatherID, passed as a string and
                // typed Int64.
                mBookmark.Update("FatherID", NewFatherID + "", DbType.Int64, ids);
            }
        }

        private void lvBookMark_ItemDrag(object sender, ItemDragEventArgs e) {
            // The whole selection is dragged, and the tree's drag handlers look for this
            // collection type.
            lvBookMark.DoDragDrop(lvBookMark.SelectedItems, DragDropEffects.Move);
        }


        private void lvBookMark_GiveFeedback(object sender, GiveFeedbackEventArgs e) {

        }

        private void btn_lvBookMark_SelectAll_Click(object sender, EventArgs e) {
            foreach (object item in lvBookMark.Items) {
                ListViewItem lvitem = (ListViewItem)item;
                // Each change raises ItemChecked, so the Delete button follows the new check
                // state.
                lvitem.Checked = true;
            }
        }

        private void btn_lvBookMark_SelectInvert_Click(object sender, EventArgs e) {
            foreach (ListViewItem lvitem in lvBookMark.Items) {
                // Toggling every item also runs ItemChecked for each one. If all items were
                // checked, the Delete button ends up disabled.
                lvitem.Checked = !lvitem.Checked;
            }
        }

        private void lvBookMark_AfterLabelEdit(object sender, LabelEditEventArgs e) {
            if (e.Label == null) {
                return;
            }
            // The ID is taken from the first selected item.
            long ID = (long)lvBookMark.SelectedItems[0].Tag;

            string Title = e.Label;
            // Blank or whitespace titles are not written to the store, and the edit is cancelled so
            // the list keeps the stored title.
            if (!string.IsNullOrWhiteSpace(Title)) {
                mBookmark.Update("Title", Title, System.Data.DbType.AnsiString, ID);
            } else {
                e.CancelEdit = true;
            }
        }

        private void btn_lvBookMark_Close_Click(object sender, EventArgs e) {
            lvBookMark.Items.Clear();
            tvBookMark.Nodes.Clear();
            // This calls the parameterless Dispose, which detaches the control from its parent and
            // clears mInstance. The next Instance call then builds a fresh control.
            Dispose();
        }

        private void btn_tvBookMark_NewFolder_Click(object sender, EventArgs e) {
            NewFolder();
        }

        private void lvBookMark_MouseDoubleClick(object sender, MouseEventArgs e) {
            if (lvBookMark.SelectedItems.Count > 0) {
                long ID = (long)lvBookMark.SelectedItems[0].Tag;
                // The record is read from the store, and its NetAddr opens in a new tab.
                Telviren.App.BookmarkEntity bk = Telviren.App.Bookmark.getInstanceSingle().Get(ID);
                MainViewImpl.Instance.NewTab(bk.NetAddr);
            }
        }

    }
}
