using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using CCWin.SkinControl;
using Xunit;

namespace wallpaper.Tests
{
    public class OnlineTests
    {
        [Fact]
        public void GridPageLaysOutPicturesWithTwoBigTilesAndSetButtons()
        {
            using (Form1 form = Driver.Open())
            {
                Control[] pictures = Driver.Find<Control>(form, "Panel1").Controls.Cast<Control>().ToArray();
                Assert.Equal(2, pictures.Count(p => p.Width == 445 && p.Height == 255));
                Assert.All(pictures, p => Assert.Equal("setButton", p.Controls[1].Name));
                Assert.Equal(10, pictures.Take(10).Select(p => p.Location).Distinct().Count());
            }
        }

        [Fact]
        public void CategoryClickLoadsItsFirstPageOrSaysItIsEmpty()
        {
            using (Form1 form = Driver.Open())
            {
                form.startnum = 2;
                Driver.Raise(Driver.Find<Control>(form, "Title1"), "OnClick");
                Driver.WaitLoaded(form, 4);
                Assert.Equal("动漫", Driver.Find<Control>(form, "TitleLabel").Text);
                Assert.Equal("1", Driver.Find<Control>(form, "NumLabel").Text);
                Assert.EndsWith("/hd/126.jpg", Driver.Find<Control>(form, "pic0").Controls[0].Text);

                Driver.AnswerBoxes(DialogResult.OK);
                Driver.Raise(Driver.Find<Control>(form, "Title3"), "OnClick");
                Driver.WaitLoaded(form, 0);
                Driver.WaitFor(() => Driver.Boxes.Contains("没有  城市  内容"));
            }
        }

        [Fact]
        public void HotTagMenuLoadsFirstPageOfThatTag()
        {
            using (Form1 form = Driver.Open())
            {
                Driver.Raise(Driver.Find<Control>(form, "Title0"), "OnMouseEnter");
                Assert.Equal(new[] { "雪山", "海边" }, form.cms.Items.Cast<ToolStripItem>().Select(i => i.Text));
                typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form.cms, new object[] { new ToolStripItemClickedEventArgs(form.cms.Items[0]) });
                form.cms.Dispose();
                Driver.WaitLoaded(form, 13);
                Assert.Equal("雪山", Driver.Find<Control>(form, "TitleLabel").Text);
                Assert.Equal(HttpUtility.UrlEncode("雪山"), Form1.tag);
                Assert.EndsWith("/hd/103.jpg", Driver.Find<Control>(form, "pic1").Controls[0].Text);
            }
        }

        [Fact]
        public void NextAndLastMoveOnePageAndRefuseWhileLoading()
        {
            using (Form1 form = Driver.Open())
            {
                Button next = Driver.Find<Button>(form, "NextButton");
                Button last = Driver.Find<Button>(form, "LastButton");
                Control num = Driver.Find<Control>(form, "NumLabel");
                last.PerformClick();
                Assert.Equal(21, Driver.Find<Control>(form, "Panel1").Controls.Count);
                next.PerformClick();
                Driver.WaitLoaded(form, 4);
                Assert.Equal("2", num.Text);
                last.PerformClick();
                Driver.WaitLoaded(form, 21);
                Assert.Equal("1", num.Text);

                Driver.AnswerBoxes(DialogResult.OK);
                Driver.Find<Control>(form, "loadingpic").Show();
                next.PerformClick();
                last.PerformClick();
                Assert.Equal(new[] { "正在加载数据，请稍候...", "正在加载数据，请稍候..." }, Driver.Boxes);
                Assert.Equal(1, form.startnum);
            }
        }

        [Fact]
        public void PagingHidesTheLoadingPictureWhenNoPageOrNoJsonComes()
        {
            TcpListener garbled = new TcpListener(IPAddress.Loopback, 0);
            garbled.Start();
            Task.Run(() =>
            {
                using (TcpClient client = garbled.AcceptTcpClient())
                {
                    client.GetStream().Read(new byte[4096], 0, 4096);
                    byte[] page = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\n\r\n<html></html>");
                    client.GetStream().Write(page, 0, page.Length);
                }
            });
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            try
            {
                using (Form1 form = Driver.Open())
                {
                    Button next = Driver.Find<Button>(form, "NextButton");
                    WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
                    next.PerformClick();
                    Driver.WaitLoaded(form, 0);

                    WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)garbled.LocalEndpoint).Port);
                    next.PerformClick();
                    Driver.WaitLoaded(form, 0);
                    Driver.WaitFor(() => Driver.Boxes.Count == 1);
                }
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
                garbled.Stop();
            }
        }

        [Fact]
        public void RefreshReloadsTheCurrentPage()
        {
            using (Form1 form = Driver.Open())
            {
                Driver.Find<Control>(form, "Panel1").Controls.Clear();
                Driver.Find<Button>(form, "RButton").PerformClick();
                Driver.WaitLoaded(form, 21);
                Assert.EndsWith("/hd/101.jpg", Driver.Find<Control>(form, "pic0").Controls[0].Text);
            }
        }

        [Fact]
        public void SetButtonDownloadsConvertsAndSetsWallpaperOnce()
        {
            Driver.Clean();
            Driver.Desktop("");
            using (Form1 form = Driver.Open())
            {
                Control local = Driver.Find<Control>(form, "LocalPanel");
                Button set = (Button)Driver.Find<Control>(form, "pic3").Controls[1];
                set.PerformClick();
                Driver.WaitFor(() => local.Controls.Count == 1 && (string)Driver.Desktop("Wallpaper") != "");
                Assert.Equal("正在下载...100%", form.ProgressLabel.Text);
                Assert.True(File.Exists(Form1.Thumbpath + "104.jpg"));
                Assert.True(File.Exists(Form1.ImgPath + "104.bmp"));
                Assert.Equal(Form1.ImgPath + "104.bmp", Driver.Desktop("Wallpaper"));
                Assert.Equal("2", Driver.Desktop("WallpaperStyle"));

                File.Delete(Form1.ImgPath + "104.jpg");
                Driver.Desktop("");
                Control tile = local.Controls[0];
                set.PerformClick();
                Driver.WaitFor(() => local.Controls.Count == 1 && local.Controls[0] != tile);
                Assert.Equal(Form1.ImgPath + "104.bmp", Driver.Desktop("Wallpaper"));
                Assert.False(File.Exists(Form1.ImgPath + "104.jpg"));

                // Two downloads at once each make their own files and both rebuild the gallery.
                Driver.Clean();
                ((Button)Driver.Find<Control>(form, "pic4").Controls[1]).PerformClick();
                ((Button)Driver.Find<Control>(form, "pic5").Controls[1]).PerformClick();
                Driver.WaitFor(() => local.Controls.Count == 2 && File.Exists(Form1.ImgPath + "105.bmp") && File.Exists(Form1.ImgPath + "106.bmp"));
                Assert.Equal(new[] { "105.jpg", "106.jpg" }, Directory.GetFiles(Form1.Thumbpath).Select(Path.GetFileName).OrderBy(f => f));
                DateTime settled = DateTime.Now.AddSeconds(3);
                Driver.WaitFor(() => DateTime.Now > settled);
                Assert.Equal(2, local.Controls.Count);
            }
        }
    }
}
