// Stand-in for the Chromium web engine that the browser was written for through CefGlue, which no
// package registry serves. It renders no page: it holds a tab's address and zoom level and draws
// them, and each print, PDF, find and developer-tools call writes one line to standard output.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Xilium.CefGlue.WindowsForms
{
    public class CefWebBrowser : Control
    {
        string mAddress;
        double mZoomLevel;

        public CefWebBrowser()
        {
            BackColor = Color.White;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public string Address
        {
            get { return mAddress; }
            set { mAddress = value; Invalidate(); }
        }

        /// <summary>0 is 100%; each step of 1 is a factor of 1.2.</summary>
        public double ZoomLevel
        {
            get { return mZoomLevel; }
            set { mZoomLevel = value; Invalidate(); }
        }

        public void Print()
        {
            Console.WriteLine("print " + Address);
        }

        public void PrintToPdf(string path)
        {
            Console.WriteLine("pdf " + Address + " " + path);
        }

        public void Find(string text)
        {
            Console.WriteLine("find " + Address + " " + text);
        }

        public void ShowDevTools()
        {
            Console.WriteLine("devtools " + Address);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string zoom = (Math.Pow(1.2, ZoomLevel) * 100).ToString("F0") + "%";
            TextRenderer.DrawText(e.Graphics, Address + "\n" + zoom, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
