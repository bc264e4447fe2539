// Stands in for the update service: the program names no update server, so there is nothing to
// check against and the user is told so.
using System.Windows.Forms;

namespace Xilium.CefGlue.Demo.Common
{
    public static class DLCommon
    {
        public static void StartUpdate(bool showMessage)
        {
            if (showMessage)
            {
                MessageBox.Show("没有可用的更新服务。", "检查更新");
            }
        }
    }
}
