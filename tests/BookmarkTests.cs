/*
 * Drives the bookmark manager's tree and list through their event handlers and checks both the
 * Bookmark table and the widgets after each step. Add inserts entries through the shared Bookmark
 * instance, and each test clears the table first, so indexes such as Nodes[0] and Items[0] start
 * from a known state. The first test opens the control from the main window's menu handler. It
 * renames a folder, drags a bookmark into it, opens that bookmark, closes and reopens the control
 * to see the change kept, then deletes the folder. The second test hosts a new control in a plain
 * Form and checks refused label edits, list renames and the check-box select, invert and delete
 * buttons.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telviren.App;
using Xilium.CefGlue.Demo;
using Xunit;

namespace Browser.Tests
{
    public class BookmarkTests
    {
        /// <summary>
        /// Returns the same entity it inserted, so callers can read the ID it was given. No parent
        /// is set, and the tests below find such entries under the first root node.
        /// </summary>
        static BookmarkEntity Add(string title, string address, bool isFolder = false)
        {
            var bk = new BookmarkEntity { Title = title, NetAddr = address, IsFolder = isFolder, CreateTime = DateTime.Now };
            Bookmark.getInstanceSingle().Add(bk);
            return bk;
        }

        [Fact]
        public void FolderJobsChangeTheDatabaseAndTheReopenedControl()
        {
            Ui.Run(() =>
            {
                Db.Clear("Bookmark");
                Bookmark bookmark = Bookmark.getInstanceSingle();
                BookmarkEntity site = Add("示例", "http://site.test/");
                MainViewImpl main = MainViewImpl.Instance;
                main.Show();
                main.btiMN_ZhengLi_Click(null, EventArgs.Empty);
                BookmarkControl control = BookmarkControl.Instance;
                TreeView tree = Ui.Get<TreeView>(control, "tvBookMark");
                ListView list = Ui.Get<ListView>(control, "lvBookMark");

                // NewFolder leaves the new node selected, which is how the next line gets hold of
                // it.
                control.NewFolder();
                TreeNode folder = tree.SelectedNode;
                // The first label edit is followed by a rename through the menu: the test types
                // into the TreeView's own edit TextBox and commits with EndEdit(false), so the
                // final title must be 度假. The folder count stays at 1, so renaming updates the row
                // instead of adding one.
                Ui.Call(control, "tvBookMark_AfterLabelEdit", tree, new NodeLabelEditEventArgs(folder, "旅行"));
                Ui.Call(control, "menu_tvBookMark_ReName_Click", null, EventArgs.Empty);
                tree.Controls.OfType<TextBox>().Single().Text = "度假";
                folder.EndEdit(false);
                Assert.Equal("度假", folder.Text);
                Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM Bookmark WHERE IsFolder=1"));
                Assert.Equal("度假", bookmark.Get((long)folder.Tag).Title);

                // With the root selected, the list shows top-level entries, and site is Items[0];
                // DoEvents lets the selection messages run before the drop.
                tree.SelectedNode = tree.Nodes[0];
                list.Items[0].Selected = true;
                Application.DoEvents();
                // The drop point is converted to screen coordinates, 2 pixels inside the folder's
                // bounds, so the handler's hit test lands on the folder node.
                Point p = tree.PointToScreen(new Point(folder.Bounds.X + 2, folder.Bounds.Y + 2));
                Ui.Call(control, "tvBookMark_DragDrop", tree, new DragEventArgs(new DataObject(list.SelectedItems), 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.Move));
                Assert.Equal(folder.Tag, bookmark.Get(site.ID).FatherID);

                // Selecting the folder refills the list with its contents, so Items[0] is now the
                // moved bookmark; opening it names the selected tab after its address.
                tree.SelectedNode = folder;
                list.Items[0].Selected = true;
                Ui.Call(control, "lvBookMark_MouseDoubleClick", list, null);
                Assert.Equal("http://site.test/", Ui.Get<TabControl>(main, "tabMain").SelectedTab.Text);

                // After closing, Instance and the child controls are fetched again, so the asserts
                // read what the reopened control loads from the database.
                Ui.Call(control, "btn_lvBookMark_Close_Click", null, EventArgs.Empty);
                Assert.False(main.Controls.Contains(control));
                main.btiMN_ZhengLi_Click(null, EventArgs.Empty);
                control = BookmarkControl.Instance;
                tree = Ui.Get<TreeView>(control, "tvBookMark");
                list = Ui.Get<ListView>(control, "lvBookMark");
                Assert.Equal("度假", tree.Nodes[0].Nodes[0].Text);
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                Assert.Equal("示例", list.Items[0].Text);

                // OK is queued for the confirmation box. Afterwards the count is 0 rather than 1,
                // so deleting the folder also removes the bookmark inside it.
                Ui.AnswerMessageBox(DialogResult.OK);
                Ui.Call(control, "menu_tvBookMark_Delete_Click", null, EventArgs.Empty);
                Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Bookmark"));
                Assert.Empty(tree.Nodes[0].Nodes);
                Ui.Call(control, "btn_lvBookMark_Close_Click", null, EventArgs.Empty);
            });
        }

        [Fact]
        public void ListJobsAndTheEditsTheCodeRefuses()
        {
            Ui.Run(() =>
            {
                Db.Clear("Bookmark");
                Bookmark bookmark = Bookmark.getInstanceSingle();
                BookmarkEntity work = Add("工作", Guid.NewGuid().ToString(), true);
                BookmarkEntity a = Add("a", "http://a.test/");
                BookmarkEntity b = Add("b", "http://b.test/");
                // A new control hosted in a plain Form, without the main window.
                var control = new BookmarkControl();
                var form = new Form();
                form.Controls.Add(control);
                form.Show();
                TreeView tree = Ui.Get<TreeView>(control, "tvBookMark");
                ListView list = Ui.Get<ListView>(control, "lvBookMark");

                // tree.Nodes[0].Nodes[0] is the only folder, 工作. Each edit is started first, so
                // the handler sees an edit in progress. A null label (edit cancelled) and an empty
                // one must both come back with CancelEdit set, and the title and folder count must
                // stay unchanged.
                TreeNode node = tree.Nodes[0].Nodes[0];
                node.BeginEdit();
                var cancelled = new NodeLabelEditEventArgs(node, null);
                Ui.Call(control, "tvBookMark_AfterLabelEdit", tree, cancelled);
                node.BeginEdit();
                var blank = new NodeLabelEditEventArgs(node, "");
                Ui.Call(control, "tvBookMark_AfterLabelEdit", tree, blank);
                Assert.True(cancelled.CancelEdit && blank.CancelEdit);
                Assert.Equal("工作", bookmark.Get(work.ID).Title);
                Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM Bookmark WHERE IsFolder=1"));

                // Items[0] is a, the first entry added. A label of only spaces is ignored, while 甲
                // is saved to a's row.
                list.Items[0].Selected = true;
                Ui.Call(control, "lvBookMark_AfterLabelEdit", list, new LabelEditEventArgs(0, "  "));
                Assert.Equal("a", bookmark.Get(a.ID).Title);
                Ui.Call(control, "lvBookMark_AfterLabelEdit", list, new LabelEditEventArgs(0, "甲"));
                Assert.Equal("甲", bookmark.Get(a.ID).Title);

                // Select-all checks both items. Unchecking item 1 and then inverting leaves only b
                // checked, so delete must remove b's row and list item and keep a.
                Ui.Call(control, "btn_lvBookMark_SelectAll_Click", null, EventArgs.Empty);
                Assert.Equal(2, list.CheckedItems.Count);
                list.Items[1].Checked = false;
                Ui.Call(control, "btn_lvBookMark_SelectInvert_Click", null, EventArgs.Empty);
                Assert.False(list.Items[0].Checked);
                Assert.True(list.Items[1].Checked);
                Ui.AnswerMessageBox(DialogResult.OK);
                Ui.Call(control, "btn_lvBookMark_Delete_Click", null, EventArgs.Empty);
                Assert.NotNull(bookmark.Get(a.ID));
                Assert.Null(bookmark.Get(b.ID));
                Assert.Equal(1, list.Items.Count);
                Assert.Equal(a.ID, list.Items[0].Tag);
                form.Close();
            });
        }
    }
}
