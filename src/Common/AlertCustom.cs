using DevComponents.DotNetBar;

namespace CefGlue.Demo.Common
{
    /// <summary>
    /// 在控件旁弹出的提示气球
    /// </summary>
    public class AlertCustom : Balloon
    {
        public void setCaption(string caption)
        {
            CaptionText = caption;
        }

        public void setText(string text)
        {
            Text = text;
        }
    }
}
