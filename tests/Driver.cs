using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace wallpaper.Tests
{
    /// <summary>
    /// 测试辅助：显示 Form1、等待加载、应答消息框
    /// </summary>
    static class Driver
    {
        public static readonly List<string> Boxes = new List<string>();
        static DialogResult answer = DialogResult.OK;
        static System.Threading.Timer boxTimer;

        /// <summary>
        /// 显示主窗体，等待分类、第一页图片和本地图库加载完成
        /// </summary>
        public static Form1 Open()
        {
            Directory.CreateDirectory(Form1.Thumbpath);
            int thumbs = Directory.GetFiles(Form1.Thumbpath, "*.jpg").Length;
            AnswerBoxes(DialogResult.OK);
            Form1 form = new Form1();
            // Under Mono, InvokeRequired stays false on other threads until the handle exists
            // before Show; the form's own Invoke checks need it true.
            IntPtr handle = form.Handle;
            form.Show();
            WaitLoaded(form, 21);
            Control local = Find<Control>(form, "LocalPanel");
            PropertyInfo buffered = typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            WaitFor(() => (bool)buffered.GetValue(local) && local.Controls.Count == thumbs);
            return form;
        }

        /// <summary>
        /// 读取 Control Panel\Desktop 下的值；参数为空字符串时清空 Wallpaper
        /// </summary>
        public static object Desktop(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Control Panel\\Desktop"))
            {
                if (name == "")
                {
                    key.SetValue("Wallpaper", "");
                }
                return key.GetValue(name);
            }
        }

        /// <summary>
        /// 写一个小 JPG 文件
        /// </summary>
        public static void Jpeg(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (Bitmap bitmap = new Bitmap(8, 8))
            using (FileStream file = File.Create(path))
            {
                bitmap.Save(file, ImageFormat.Jpeg);
            }
        }

        /// <summary>
        /// 清空本地图库与下载目录
        /// </summary>
        public static void Clean()
        {
            foreach (string dir in new[] { Form1.Thumbpath, Form1.ImgPath })
            {
                if (Directory.Exists(dir))
                {
                    Directory.Delete(dir, true);
                }
            }
        }

        /// <summary>
        /// 等待一页图片加载完毕并带上设置按钮
        /// </summary>
        public static void WaitLoaded(Form1 form, int pictures)
        {
            Control panel = Find<Control>(form, "Panel1");
            WaitFor(() => !Find<Control>(form, "loadingpic").Visible && Find<Control>(form, "NextButton").Enabled
                && Find<Control>(form, "LastButton").Enabled && panel.Controls.Count == pictures
                && panel.Controls.Cast<Control>().All(p => p.Controls.Count == 2));
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// 调用控件受保护的事件方法，如 OnClick、OnMouseEnter
        /// </summary>
        public static void Raise(Control control, string method)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(EventArgs) }, null)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        public static void WaitFor(Func<bool> done, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// 之后弹出的消息框都以 result 应答，其文字记入 Boxes
        /// </summary>
        public static void AnswerBoxes(DialogResult result)
        {
            Boxes.Clear();
            answer = result;
            if (boxTimer == null)
            {
                boxTimer = new System.Threading.Timer(_ => CloseBoxes(), null, 100, 100);
            }
        }

        static void CloseBoxes()
        {
            FieldInfo text = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
                .GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().DeclaringType == typeof(MessageBox) && f.Visible).ToList())
            {
                lock (Boxes)
                {
                    Boxes.Add((string)text.GetValue(box));
                }
                box.BeginInvoke(new Action(() => box.DialogResult = answer));
            }
        }

        /// <summary>
        /// 在 Xvfb 下以子进程启动 wallpaper.exe
        /// </summary>
        public static Process Start(string proxy)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "wallpaper.exe") { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory };
            info.EnvironmentVariables["http_proxy"] = proxy;
            Process process = Process.Start(info);
            process.OutputDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            return process;
        }

        /// <summary>
        /// 用 xdotool 找到宽度符合条件的顶层窗口（主窗体或消息框）
        /// </summary>
        public static string Window(Func<int, bool> fits, out int width)
        {
            foreach (string id in Xdotool("search --maxdepth 1 --name \"\"").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                width = int.Parse(Regex.Match(Xdotool("getwindowgeometry --shell " + id), "WIDTH=(\\d+)").Groups[1].Value);
                if (fits(width))
                {
                    return id;
                }
            }
            width = 0;
            return "";
        }

        public static string Xdotool(string args)
        {
            Process x = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = x.StandardOutput.ReadToEnd();
            x.WaitForExit();
            return output.Trim();
        }
    }
}
