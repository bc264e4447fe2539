/*
 * Tests the history list in HistoryControl against rows written straight into the History table.
 * AddRows stores rows one minute apart in one transaction. The control is then built, and its
 * private ListView and click handlers are reached through Ui.Get and Ui.Call. The list mixes
 * day-header items tagged HistoryControl.ID_Date with page items tagged by row ID, and Rows drops
 * the headers so the checks compare IDs in order. Each test runs on the UI thread and first clears
 * the tables it uses.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mutiway.App;
using Xilium.CefGlue.Demo;
using Xunit;

namespace Browser.Tests
{
    public class HistoryTests
    {
        /// <summary>Stores the rows, one a minute from the start, and gives their IDs.</summary>
        static List<long> AddRows(DateTime start, int count, long iconId = 0)
        {
            var ids = new List<long>();
            // All inserts share one transaction. LastInsertRowId after each insert gives that
            // row's ID, so the list comes back oldest first.
            using (SQLiteConnection conn = SQLiteHelper.GetConnection())
            using (SQLiteTransaction trans = conn.BeginTransaction())
            {
                for (int i = 0; i < count; i++)
                {
                    var cmd = new SQLiteCommand("INSERT INTO History (Title, NetAddr, CreateTime, IconID) VALUES (@T, @A, @C, @I)", conn);
                    cmd.Parameters.AddWithValue("@T", "页面" + i);
                    cmd.Parameters.AddWithValue("@A", "http://site.test/" + i);
                    cmd.Parameters.AddWithValue("@C", start.AddMinutes(i));
                    cmd.Parameters.AddWithValue("@I", iconId);
                    cmd.ExecuteNonQuery();
                    ids.Add(conn.LastInsertRowId);
                }
                trans.Commit();
            }
            return ids;
        }

        static ListView List(HistoryControl control)
        {
            return Ui.Get<ListView>(control, "lvHistory");
        }

        static IEnumerable<ListViewItem> Rows(HistoryControl control)
        {
            // Every item's Tag is read as a long, and header items carry ID_Date.
            return List(control).Items.Cast<ListViewItem>().Where(item => (long)item.Tag != HistoryControl.ID_Date);
        }

        [Fact]
        public void PagesGoNewestFirstAndRowsShowTheirSiteIcon()
        {
            Ui.Run(() =>
            {
                Db.Clear("History", "NaviStation");
                var png = new MemoryStream();
                new Bitmap(16, 16).Save(png, ImageFormat.Png);
                long iconId = SQLiteHelper.InsertEntity(new NaviStationEntity { Domain = "site.test", FavIcon = png.ToArray() });
                // PageSize * 2 + 10 rows make two full pages and a short third.
                List<long> ids = AddRows(new DateTime(2026, 12, 1, 8, 0, 0), History.PageSize * 2 + 10, iconId);
                // Reversed to match the list's newest-first order.
                ids.Reverse();
                Func<int, IEnumerable<long>> page = n => ids.Skip(n * History.PageSize).Take(History.PageSize);

                var control = new HistoryControl();
                Assert.Equal(page(0), Rows(control).Select(item => (long)item.Tag));
                Ui.Call(control, "btnNext_Click", null, EventArgs.Empty);
                Assert.Equal(page(1), Rows(control).Select(item => (long)item.Tag));
                Ui.Call(control, "btnPre_Click", null, EventArgs.Empty);
                Assert.Equal(page(0), Rows(control).Select(item => (long)item.Tag));
                Ui.Call(control, "btnLast_Click", null, EventArgs.Empty);
                // Last shows a full page ending at the oldest row, not the short remainder. If
                // PageSize were 20, the 50 newest-first rows give indices 30 to 49 here, and the
                // Previous click after it gives 10 to 29.
                Assert.Equal(ids.Skip(ids.Count - History.PageSize), Rows(control).Select(item => (long)item.Tag));
                Ui.Call(control, "btnPre_Click", null, EventArgs.Empty);
                Assert.Equal(ids.Skip(ids.Count - 2 * History.PageSize).Take(History.PageSize), Rows(control).Select(item => (long)item.Tag));

                // Each row's image key is k plus its NaviStation ID, and the image list must hold
                // that key.
                Assert.Equal("k" + iconId, Rows(control).First().ImageKey);
                Assert.True(List(control).SmallImageList.Images.ContainsKey("k" + iconId));
            });
        }

        [Fact]
        public void DayHeaderChecksThatDayOnlyAndInvertFlipsEveryRow()
        {
            Ui.Run(() =>
            {
                Db.Clear("History");
                // Three rows on one day and two on the next give two header items.
                AddRows(new DateTime(2026, 12, 1, 8, 0, 0), 3);
                AddRows(new DateTime(2026, 12, 2, 8, 0, 0), 2);
                var control = new HistoryControl();
                ListViewItem[] headers = List(control).Items.Cast<ListViewItem>().Where(item => (long)item.Tag == HistoryControl.ID_Date).ToArray();
                Assert.Equal(2, headers.Length);

                // Rows run newest first, so headers[1] is the earlier day. Checking it must check
                // only that day's three rows, the last three in the list.
                headers[1].Checked = true;
                Assert.Equal(new[] { false, false, true, true, true }, Rows(control).Select(item => item.Checked));
                headers[1].Checked = false;
                Assert.DoesNotContain(Rows(control), item => item.Checked);

                Control delete = Ui.Get<Control>(control, "btn_lvHistory_DeleteSelect");
                Ui.Call(control, "btn_lvHistory_SelectInvert_Click", null, EventArgs.Empty);
                // Invert checks all seven items, the five rows and both headers, and enables
                // delete. Inverting again clears them all and disables it.
                Assert.Equal(7, List(control).CheckedItems.Count);
                Assert.True(delete.Enabled);
                Ui.Call(control, "btn_lvHistory_SelectInvert_Click", null, EventArgs.Empty);
                Assert.Empty(List(control).CheckedItems);
                Assert.False(delete.Enabled);
            });
        }

        [Fact]
        public void DeleteRemovesTheCheckedRowsAndClearRemovesAll()
        {
            Ui.Run(() =>
            {
                Db.Clear("History");
                List<long> ids = AddRows(new DateTime(2026, 12, 1, 8, 0, 0), 4);
                var control = new HistoryControl();
                foreach (ListViewItem item in Rows(control).Where(item => (long)item.Tag == ids[1] || (long)item.Tag == ids[2]))
                    item.Checked = true;
                // Set up before the click so the confirmation box is answered OK once it opens.
                Ui.AnswerMessageBox(DialogResult.OK);
                Ui.Call(control, "btn_lvHistory_DeleteSelect_Click", null, EventArgs.Empty);
                // The two unchecked rows remain, newest first, and the deleted ones are gone from
                // the table too.
                Assert.Equal(new[] { ids[3], ids[0] }, Rows(control).Select(item => (long)item.Tag));
                Assert.Null(History.getInstanceSingle().Get(ids[1]));
                Assert.NotNull(History.getInstanceSingle().Get(ids[3]));

                Ui.AnswerMessageBox(DialogResult.OK);
                // Clear must empty both the table and the list, header items included.
                Ui.Call(control, "btnClear_Click", null, EventArgs.Empty);
                Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM History"));
                Assert.Empty(List(control).Items);
            });
        }
    }

    /// <summary>A NaviStation row, for storing one through SQLiteHelper.</summary>
    class NaviStationEntity
    {
        public long ID { get; set; }
        public string Domain { get; set; }
        public byte[] FavIcon { get; set; }
    }
}
