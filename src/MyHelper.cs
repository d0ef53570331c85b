using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CyveRix
{
    /// <summary>
    /// 通用帮助类：INI 配置读写、网页获取、JSON 格式化与图片处理
    /// </summary>
    public class MyHelper
    {
        private string iniPath;

        public MyHelper(string iniPath)
        {
            this.iniPath = iniPath;
        }

        /// <summary>
        /// 读取 INI 文件中某节的键值，找不到时返回空字符串
        /// </summary>
        public string ReadValue(string section, string key)
        {
            List<string> lines = ReadLines();
            int i = FindKey(lines, section, key);
            return i < 0 ? "" : lines[i].Substring(lines[i].IndexOf('=') + 1);
        }

        /// <summary>
        /// 写入 INI 文件中某节的键值，文件、节或键不存在时创建，已存在时替换
        /// </summary>
        public void WriteValue(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            int i = FindKey(lines, section, key);
            if (i >= 0)
            {
                lines[i] = key + "=" + value;
            }
            else
            {
                int s = lines.FindIndex(l => l.Trim() == "[" + section + "]");
                if (s < 0)
                {
                    lines.Add("[" + section + "]");
                    s = lines.Count - 1;
                }
                int next = lines.FindIndex(s + 1, l => l.Trim().StartsWith("["));
                lines.Insert(next < 0 ? lines.Count : next, key + "=" + value);
            }
            File.WriteAllLines(iniPath, lines.ToArray(), Encoding.UTF8);
        }

        private List<string> ReadLines()
        {
            return File.Exists(iniPath) ? new List<string>(File.ReadAllLines(iniPath, Encoding.UTF8)) : new List<string>();
        }

        private static int FindKey(List<string> lines, string section, string key)
        {
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("["))
                {
                    inSection = line == "[" + section + "]";
                }
                else if (inSection && line.Contains("=") && line.Substring(0, line.IndexOf('=')).Trim() == key)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 以 UTF-8 获取网页内容，请求失败时返回空字符串
        /// </summary>
        public string GetHtml(string url)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    return client.DownloadString(url);
                }
            }
            catch (WebException)
            {
                return "";
            }
        }

        /// <summary>
        /// 格式化 JSON 字符串（缩进）
        /// </summary>
        public string ConvertJsonStr(string json)
        {
            return JToken.Parse(json).ToString(Formatting.Indented);
        }

        /// <summary>
        /// JPG 转换为 BMP
        /// </summary>
        public void ConvertJpgToBmp(string jpg, string bmp)
        {
            using (FileStream input = new FileStream(jpg, FileMode.Open, FileAccess.Read))
            using (Image image = Image.FromStream(input))
            using (FileStream output = new FileStream(bmp, FileMode.Create))
            {
                image.Save(output, ImageFormat.Bmp);
            }
        }

        /// <summary>
        /// 生成指定大小的 JPG 缩略图
        /// </summary>
        public void GetThumbnail(string src, string dst, int width, int height)
        {
            using (FileStream input = new FileStream(src, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (Image image = Image.FromStream(input))
            using (Image thumb = new Bitmap(image, width, height))
            using (FileStream output = new FileStream(dst, FileMode.Create))
            {
                thumb.Save(output, ImageFormat.Jpeg);
            }
        }

        /// <summary>
        /// Windows API
        /// </summary>
        public static class WinAPI
        {
            [DllImport("user32.dll", CharSet = CharSet.Auto)]
            public static extern int SystemParametersInfo(int uAction, int uParam, string lpvParam, int fuWinIni);
        }
    }
}
