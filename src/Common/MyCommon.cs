using System;
using System.Drawing;
using System.IO;

namespace Xilium.CefGlue.Demo
{
    public static class MyCommon
    {
        /// <summary>
        /// 目录与文件名合成完整路径
        /// </summary>
        public static string GetFullPath(string path, string fileName)
        {
            return Path.Combine(path, fileName ?? "");
        }

        /// <summary>
        /// 字节转为图片，空或无法解码时返回null
        /// </summary>
        public static Image BytesToImage(byte[] bytes)
        {
            if (bytes == null)
            {
                return null;
            }
            try
            {
                return Image.FromStream(new MemoryStream(bytes));
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
