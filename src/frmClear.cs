/*
 * A dialog that clears browsing history through the shared History object. There is one instance,
 * rebuilt after disposal, so a form closed from ShowDialog keeps its checkbox state.
 */
using Mutiway.App;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Xilium.CefGlue.Demo
{
    /// <summary>
    /// 清理浏览痕迹
    /// </summary>
    public class frmClear : Form
    {
        private static frmClear mInstance = null;

        public static frmClear Instance
        {
            get
            {
                if (mInstance == null || mInstance.IsDisposed)
                {
                    mInstance = new frmClear();
                }
                return mInstance;
            }
        }

        private CheckBox chkHistory;
        private Button btnOK;
        private Button btnCancel;

        public frmClear()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The box starts checked; unchecking it makes OK clear nothing.
            if (chkHistory.Checked)
            {
                History.getInstanceSingle().Clear();
            }
            // This ends the dialog when it was opened with ShowDialog.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.chkHistory = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.chkHistory.Checked = true;
            this.chkHistory.Location = new Point(20, 20);
            this.chkHistory.Size = new Size(200, 22);
            this.chkHistory.Text = "浏览历史记录";
            this.btnOK.Location = new Point(70, 60);
            this.btnOK.Size = new Size(80, 27);
            this.btnOK.Text = "立即清理";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(156, 60);
            this.btnCancel.Size = new Size(80, 27);
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(250, 100);
            this.Controls.AddRange(new Control[] { this.chkHistory, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "清理浏览痕迹";
            this.ResumeLayout(false);
        }
    }
}
