/*
 * Two xUnit tests check how the program starts. One opens the form and checks Panel2's buttons,
 * hottags.txt and the first picture. The other starts the program with an API address on port 9
 * and sends Return to a window until the process exits.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace wallpaper.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartFillsCategoriesHotTagsAndFirstPageOfCategory6()
        {
            using (Form1 form = Driver.Open())
            {
                Control bar = Driver.Find<Control>(form, "Panel2");
                Assert.Equal(new[] { "风景", "动漫", "汽车", "城市" }, bar.Controls.Cast<Control>().Select(c => c.Text));
                // Lefts step by 56: 3, 3+56=59, 115, 171.
                Assert.Equal(new[] { 3, 59, 115, 171 }, bar.Controls.Cast<Control>().Select(c => c.Left));
                string hottags = File.ReadAllText("hottags.txt", Encoding.Default);
                Assert.Contains("雪山", hottags);
                Assert.Contains("跑车", hottags);
                Assert.EndsWith("/hd/101.jpg", Driver.Find<Control>(form, "pic0").Controls[0].Text);
            }
        }

        [Fact]
        public void StartWithoutApiShowsErrorBoxAndExits()
        {
            using (var process = Driver.Start("http://127.0.0.1:9"))
            {
                Driver.WaitFor(() =>
                {
                    int width;
                    // The window is matched by a width between 100 and 800.
                    Driver.Xdotool("key --window " + Driver.Window(w => w > 100 && w < 800, out width) + " Return");
                    // True only if the process exits within 1000 ms.
                    return process.WaitForExit(1000);
                });
            }
        }
    }
}
