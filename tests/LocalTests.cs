using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using Xunit;

namespace wallpaper.Tests
{
    public class LocalTests
    {
        /// <summary>
        /// 切到本地选项卡，取显示 name 的那一格
        /// </summary>
        static Control Tile(Form1 form, string name)
        {
            Driver.Find<TabControl>(form, "skinTabControl1").SelectedIndex = 1;
            return Driver.Find<Control>(form, "LocalPanel").Controls.Cast<Control>().Single(t => t.Controls[1].Text == Form1.ImgPath + name);
        }

        [Fact]
        public void LocalTabListsEveryJpgThumbnailWithSetAndDeleteButtons()
        {
            Driver.Clean();
            Driver.Jpeg(Form1.Thumbpath + "a.jpg");
            Driver.Jpeg(Form1.Thumbpath + "b.jpg");
            using (Form1 form = Driver.Open())
            {
                foreach (string name in new[] { "a.jpg", "b.jpg" })
                {
                    Control tile = Tile(form, name);
                    Assert.Equal("localSetButton", tile.Controls[0].Name);
                    Assert.Equal("localdeleButton", tile.Controls[2].Name);
                }
            }
        }

        [Fact]
        public void LocalSetMakesTheBmpFromTheJpgOrReportsItDamaged()
        {
            Driver.Clean();
            Driver.Jpeg(Form1.Thumbpath + "a.jpg");
            Driver.Jpeg(Form1.ImgPath + "a.jpg");
            Driver.Jpeg(Form1.Thumbpath + "b.jpg");
            Driver.Desktop("");
            using (Form1 form = Driver.Open())
            {
                ((Button)Tile(form, "a.jpg").Controls[0]).PerformClick();
                Assert.True(File.Exists(Form1.ImgPath + "a.bmp"));
                Assert.Equal(Form1.ImgPath + "a.bmp", Driver.Desktop("Wallpaper"));

                ((Button)Tile(form, "b.jpg").Controls[0]).PerformClick();
                Assert.Equal(new[] { "图片文件已遭损坏，生成失败！" }, Driver.Boxes);
            }
        }

        [Fact]
        public void DeleteRemovesThumbnailJpgBmpAndTile()
        {
            Driver.Clean();
            Driver.Jpeg(Form1.Thumbpath + "a.jpg");
            Driver.Jpeg(Form1.ImgPath + "a.jpg");
            Driver.Jpeg(Form1.ImgPath + "a.bmp");
            using (Form1 form = Driver.Open())
            {
                Control tile = Tile(form, "a.jpg");
                ((Button)tile.Controls[2]).PerformClick();
                Assert.True(tile.IsDisposed);
                Assert.Empty(Driver.Find<Control>(form, "LocalPanel").Controls);
                Assert.Empty(Directory.GetFiles(Form1.ImgPath).Concat(Directory.GetFiles(Form1.Thumbpath)));
            }
        }

        [Fact]
        public void DeleteAllAsksThenClearsTheLocalTabAndImageFolder()
        {
            Driver.Clean();
            Driver.Jpeg(Form1.Thumbpath + "a.jpg");
            Driver.Jpeg(Form1.ImgPath + "a.jpg");
            using (Form1 form = Driver.Open())
            {
                Control local = Driver.Find<Control>(form, "LocalPanel");
                Button all = Driver.Find<Button>(form, "skinButton1");
                Driver.AnswerBoxes(DialogResult.No);
                all.PerformClick();
                Assert.Equal(new[] { "删除本地文件，确定删除本地文件？" }, Driver.Boxes);
                Assert.Single(local.Controls);
                Assert.True(Directory.Exists(Form1.ImgPath));

                Driver.AnswerBoxes(DialogResult.Yes);
                all.PerformClick();
                Assert.Empty(local.Controls);
                Assert.False(Directory.Exists(Form1.ImgPath));
            }
        }

        [Fact]
        public void CloseBoxSavesStateThatTheNextStartRestores()
        {
            string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini");
            string[] state = { "[LASTDATA]", "TITLE=风景", "CID=6", "NUM=2", "TAG=" + HttpUtility.UrlEncode("雪山"), "TAGCHILD=False" };
            File.WriteAllLines(ini, state);
            DateTime written = DateTime.UtcNow.AddMinutes(-1);
            File.SetLastWriteTimeUtc(ini, written);
            try
            {
                using (var process = Driver.Start(Environment.GetEnvironmentVariable("http_proxy")))
                {
                    Driver.WaitFor(() =>
                    {
                        int width;
                        string window = Driver.Window(w => w > 800 && w < 1280, out width);
                        Driver.Xdotool("mousemove --window " + window + " " + (width - 20) + " 8 click 1");
                        return process.WaitForExit(1000);
                    });
                }
                Assert.True(File.GetLastWriteTimeUtc(ini) > written);
                Assert.Equal(state.OrderBy(l => l), File.ReadAllLines(ini).OrderBy(l => l));
            }
            finally
            {
                File.Delete(ini);
            }
        }
    }
}
