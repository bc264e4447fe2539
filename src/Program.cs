/*
 * Opens the first tab before the message loop starts, using about:blank when there are no
 * arguments. NewTab and Run both use the one shared window.
 */
using System;
using System.Windows.Forms;

namespace Xilium.CefGlue.Demo
{
    static class Program
    {
        /// <summary>
        /// 作为默认浏览器时，要打开的网址是最后一个参数
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainViewImpl.Instance.NewTab(args.Length > 0 ? args[args.Length - 1] : "about:blank");
            Application.Run(MainViewImpl.Instance);
        }
    }
}
