/*
 * A small About dialog that shows the product name and version, with an OK button. It is reached
 * through a shared instance.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Xilium.CefGlue.Demo
{
    public class frmAbout : Form
    {
        /// <summary>
        /// The instance is replaced once disposed. A form closed after Show is disposed and rebuilt
        /// on the next call, while one closed from ShowDialog is only hidden and is reused.
        /// </summary>
        private static frmAbout mInstance = null;

        public static frmAbout Instance
        {
            get
            {
                if (mInstance == null || mInstance.IsDisposed)
                {
                    mInstance = new frmAbout();
                }
                return mInstance;
            }
        }

        public frmAbout()
        {
            Label lblProduct = new Label();
            Button btnOK = new Button();
            lblProduct.Location = new Point(20, 20);
            lblProduct.Size = new Size(260, 40);
            // Both values come from the entry assembly's product and version attributes.
            lblProduct.Text = Application.ProductName + "\n版本 " + Application.ProductVersion;
            // The button ends the dialog only when it was opened with ShowDialog; AcceptButton
            // lets Enter do the same.
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(200, 70);
            btnOK.Size = new Size(80, 27);
            btnOK.Text = "确定";
            this.AcceptButton = btnOK;
            this.ClientSize = new Size(300, 110);
            this.Controls.AddRange(new Control[] { lblProduct, btnOK });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "关于";
        }
    }
}
