using System.IO;

namespace Xilium.CefGlue.Demo.Common
{
    public static class FileHelper
    {
        /// <summary>
        /// 文件的扩展名，不带点
        /// </summary>
        public static string GetExtension(string path)
        {
            return Path.GetExtension(path).TrimStart('.');
        }
    }
}
