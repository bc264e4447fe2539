/*
 * Shows browsing history as a paged, checkable list, grouping entries under red day header rows.
 * Paging buttons ask the History store for a page relative to the ID bounds of the page on screen,
 * record the new bounds and rebuild the list. Checking rows drives bulk deletion, and a day
 * header's check spreads to that day's rows. The Loading and bInvert flags tell the ItemChecked
 * handler when to skip its work. A single shared instance is handed out through Instance and
 * rebuilt after disposal.
 */
using CefGlue.Demo.Entity;
using Mutiway.App;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace Xilium.CefGlue.Demo
{
    public partial class HistoryControl : UserControl,IDisposable
    {
        /// <summary>
        /// Tag value that marks day header rows; entity rows carry their entity ID in Tag instead,
        /// and handlers compare against this to tell the two apart.
        /// </summary>
        public static long ID_Date = -100;
        public static HistoryControl Instance
        {
            get
            {
                // A new control is created when none exists yet or when the last one was disposed,
                // for example by the Close button.
                if (mInstance == null)
                {
                    mInstance = new HistoryControl();
                }
                if (mInstance.IsDisposed)
                {
                    mInstance = new HistoryControl();
                }
                return mInstance;
            }
        }
        private static HistoryControl mInstance = null;
        public new void Dispose()
        {
            // Detaching from the parent first removes the control from its host's layout; clearing
            // mInstance afterwards makes the next Instance call build a fresh control.
            this.Parent.Controls.Remove(this);
            Dispose(true);
            mInstance = null;
            GC.SuppressFinalize(this);
        }
        public HistoryControl()
        {
            InitializeComponent();
            btnFirst.Focus();
            // Loads the newest page at once, so the list is filled before the control is first
            // shown.
            btnFirst_Click(null, null);
        }
        private void btn_lvHistory_Close_Click(object sender, EventArgs e)
        {
            lvHistory.Items.Clear();
            this.Dispose();
        }
        private bool bInvert = false;
        /// <summary>
        /// True only while LoadHistoryToLV fills the list, so the Checked changes made by adding
        /// items are ignored.
        /// </summary>
        private bool Loading = false;
        private void lvHistory_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (Loading)
                return;
            //加载日期选中事件
            ListViewItem lvi = e.Item;

            // A day header row's check state is copied to every row whose text parses to the same
            // calendar date, so one click checks or clears that whole day. This is skipped during
            // invert, because otherwise flipping a header row would push its new state onto its
            // day's rows and undo their own flips.
            if (!bInvert && (long)lvi.Tag == ID_Date)
            {
                DateTime day = getDateTime(lvi.Text);

                foreach (ListViewItem item in lvHistory.Items)
                {
                    if (getDateTime(item.Text) == day)
                    {
                        item.Checked = lvi.Checked;
                    }
                }
            }
            // The delete button is enabled only while at least one row is checked.
            btn_lvHistory_DeleteSelect.Enabled = lvHistory.CheckedItems.Count > 0;
        }
        private DateTime getDateTime(string date)
        {
            DateTime tmp;
            // A day header's text is made with this format and the culture's weekday name.
            if (!DateTime.TryParseExact(date, "yyyy年MM月dd日 dddd", null, System.Globalization.DateTimeStyles.None, out tmp))
                tmp = Convert.ToDateTime(date);
            // Only the calendar day is kept, so an entity row's full timestamp compares equal to
            // its header's date.
            tmp = tmp.Date;
            return tmp;
        }
        private void btn_lvHistory_DeleteSelect_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要删除选定的历史记录么？", "", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                long[] dels = new long[lvHistory.CheckedItems.Count];
                // Walking backwards keeps the lower indices of CheckedItems valid while each
                // removed item drops out of that collection. Every checked row adds its Tag, day
                // headers included.
                for (int i = dels.Length - 1; i >= 0; i--)
                {
                    long id = (long)lvHistory.CheckedItems[i].Tag;
                    dels[i] = id;
                    lvHistory.Items.Remove(lvHistory.CheckedItems[i]);
                }
                History.getInstanceSingle().Delete(dels);
            }
        }

        private void btn_lvHistory_SelectAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvHistory.Items)
            {
                // Each change raises ItemChecked, which also checks the rows of every header and
                // enables the delete button.
                item.Checked = true;
            }
        }

        private void btn_lvHistory_SelectInvert_Click(object sender, EventArgs e)
        {
            // Suppresses day propagation in lvHistory_ItemChecked while every row is flipped on
            // its own.
            bInvert = true;
            foreach (ListViewItem item in lvHistory.Items)
            {
                item.Checked = !item.Checked;
            }
            bInvert = false;
        }
        /// <summary>
        /// ID bounds of the page on screen, taken from the first and last entity loaded; the Next
        /// and Previous buttons pass them back to the store.
        /// </summary>
        private long MaxID = long.MaxValue;
        private long MinID = long.MinValue;
        private void btnFirst_Click(object sender, EventArgs e)
        {
            // long.MaxValue as the bound asks for the page that starts at the top, the same way
            // long.MinValue in btnLast_Click asks for the last one.
            long id = long.MaxValue;
            List<object> listEntity = History.getInstanceSingle().GetNextPage(id);
            GetMaxMinID(listEntity);
            LoadHistoryToLV(lvHistory, listEntity);
        }

        private void btnPre_Click(object sender, EventArgs e)
        {
            List<object> listEntity = History.getInstanceSingle().GetPrePage(MaxID);
            GetMaxMinID(listEntity);
            LoadHistoryToLV(lvHistory, listEntity);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            List<object> listEntity = History.getInstanceSingle().GetNextPage(MinID);
            GetMaxMinID(listEntity);
            LoadHistoryToLV(lvHistory, listEntity);
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            long id = long.MinValue;
            List<object> listEntity = History.getInstanceSingle().GetPrePage(id);
            GetMaxMinID(listEntity);
            LoadHistoryToLV(lvHistory, listEntity);
        }
        private void GetMaxMinID(List<object> listEntity)
        {
            // An empty page leaves the old bounds in place, but LoadHistoryToLV still clears the
            // list.
            if (listEntity.Count > 0)
            {
                MaxID = ((HistoryEntity)listEntity[0]).ID;
                MinID = ((HistoryEntity)listEntity[listEntity.Count - 1]).ID;
            }
        }
        public void LoadHistoryToLV(ListView lvHistory, List<object> listEntity)
        {
            // Sentinel day, so the first entity gets a header unless its CreateTime falls on that
            // same day.
            DateTime timeLast = new DateTime(2007, 5, 24);
            DateTime timeTmp;
            ImageList ilist = lvHistory.SmallImageList;
            Loading = true;
            lvHistory.Items.Clear();
            foreach (HistoryEntity he in listEntity)
            {
                timeTmp = he.CreateTime.Date;
                // A header is added each time the date differs from the previous entity's.
                // Entities dated 3, 3, 2 give header, row, row, header, row.
                if (timeTmp != timeLast)
                {
                    ListViewItem lvDay = new ListViewItem(timeTmp.ToString("yyyy年MM月dd日 dddd"));
                    lvDay.Tag = ID_Date;
                    lvDay.ForeColor = System.Drawing.Color.Red;
                    lvHistory.Items.Add(lvDay);
                    timeLast = timeTmp;
                }
                ListViewItem lv = new ListViewItem(he.CreateTime + "");
                lv.SubItems.Add(he.Title);
                lv.SubItems.Add(he.NetAddr);

                // Icons are cached in the image list under "k" plus IconID, so the favicon bytes
                // are turned into an image once per icon; if that fails, the key is still set and
                // the row shows no image.
                string key = "k" + he.IconID;
                Image img = ilist.Images[key];
                if (img == null)
                {
                    img = MyCommon.BytesToImage(he.FavIcon);
                    if (img != null)
                        ilist.Images.Add(key, img);
                }
                lv.ImageKey = key;
                lv.Tag = he.ID;
                lvHistory.Items.Add(lv);
            }
            Loading = false;
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要清空历史记录么？", "确认", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                History.getInstanceSingle().Clear();
                lvHistory.Items.Clear();
            }
        }

        private void lvHistory_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvHistory.SelectedItems.Count > 0)
            {
                long id = (long)lvHistory.SelectedItems[0].Tag;
                // Day header rows open nothing; any other row's ID is looked up again and its
                // address opens in a new tab.
                if (id == ID_Date)
                    return;
                HistoryEntity ht = History.getInstanceSingle().Get(id);
                MainViewImpl.Instance.NewTab(ht.NetAddr);
            }
        }

        private void HistoryControl_Leave(object sender, EventArgs e)
        {
        }

        private void HistoryControl_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void HistoryControl_TabIndexChanged(object sender, EventArgs e)
        {
        }
    }
}
