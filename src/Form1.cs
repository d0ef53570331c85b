/*
 * Runs a wallpaper browser window with an online tab and a local tab. On load it fetches the
 * category list and the hot-tag lists from a web API, restores the last category, page and tag
 * from an ini file, and fills the online grid on a background task with up to 21 results per
 * request. A tile's set button downloads the full image into ImgPath, makes a thumbnail in
 * Thumbpath, converts the JPG to a BMP and applies it as the desktop wallpaper. The local tab
 * rebuilds its gallery from Thumbpath on a pool thread, and each picture there can be reapplied or
 * deleted. Background threads hand their control updates to the UI thread with Invoke, and the
 * static JpgName and BmpName carry the current file names between the click handlers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Web;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CyveRix;
using System.Text.RegularExpressions;
using CCWin;
using CCWin.SkinControl;

namespace wallpaper
{
    /// <summary>
    /// 主窗体类
    /// </summary>
    public partial class Form1 : CCSkinMain
    {
        /// <summary>
        /// Sets the defaults that Form1_Load uses when config.ini is absent: tiles of 220 by 125
        /// pixels, category 6 and start position 1. helper is built before InitializeComponent from
        /// configini, which is a static field and so is already set before any constructor runs.
        /// </summary>
        public Form1()
        {
            width = 220;
            height = 125;
            cid = 6;
            startnum = 1;
            localornet = true;
            helper = new MyHelper(configini);
            InitializeComponent();
        }
        //图片存放目录 
       public static   string ImgPath = Environment.CurrentDirectory+"\\image\\";
        public  int Num;
        public int row;
        /// <summary>
        /// Tile size in pixels for the online grid. Local thumbnails are made at this size and
        /// shown 3 pixels smaller in each direction, which is 217 by 122 with the defaults.
        /// </summary>
        public int width;
        public int height;
        /// <summary>
        /// Sent as category_id in every list request. It is set from a category label's hidden
        /// child label, from the hot-tag menu's Name or from config.ini.
        /// </summary>
        public int cid;
        /// <summary>
        /// Sent as the start parameter. NextButton and LastButton move it by one, LastButton never
        /// takes it below 1, and a category or tag change resets it to 1.
        /// </summary>
        public int startnum;
       public  PictureBox Netpic;
       public PictureBox picloading;
       public PictureBox localpic;
        public  Panel LinkPanel;
        /// <summary>
        /// Holds the category label built last in getAllCategories. Every label is also kept in
        /// Panel2.Controls, which is where the handlers look for them.
        /// </summary>
        public SkinLabel LinkTitle;
        public  Label ProgressLabel;
        /// <summary>
        /// File name of the picture being set, taken from a hidden label's text. downloadfile saves
        /// to ImgPath under this name and passes it along as the download's user state.
        /// </summary>
        public static string JpgName= "";
        /// <summary>
        /// JpgName with every "jpg" replaced by "bmp", so "a.jpg" becomes "a.bmp". The BMP is the
        /// file that gets applied as the wallpaper.
        /// </summary>
        public static string BmpName = "";
        /// <summary>
        /// URL-encoded hot tag that is appended as qtag while child is true. It is saved to and
        /// restored from config.ini.
        /// </summary>
        public static string tag = "";
        /// <summary>
        /// Chooses the query in GetData: the plain category query when false, the hot-tag query
        /// when true.
        /// </summary>
        public bool child=false;
        public bool localornet = true;
        MyHelper helper;
        /// <summary>
        /// Folder of thumbnails. LoadLocalFiles builds the local gallery from the .jpg files here,
        /// not from ImgPath.
        /// </summary>
        public static string Thumbpath = Environment.CurrentDirectory + "\\Thumb\\";
       /// <summary>
       /// Hot-tag menu shared by all category labels. It is disposed on mouse leave and built again
       /// on the next hover.
       /// </summary>
       public SkinContextMenuStrip cms;
        /// <summary>
        /// Resolved from Application.StartupPath, while ImgPath, Thumbpath and hottags.txt use
        /// Environment.CurrentDirectory. The two differ when the program is started from another
        /// working directory.
        /// </summary>
        public static string configini = Application.StartupPath + "\\config.ini";
        public byte[] photo;
        /// <summary>
        /// 主窗体加载事件
        /// </summary>
  
        private void Form1_Load(object sender, EventArgs e)
        {
            CanResize = false;
            // Thumbpath must exist before LoadLocalFiles runs, because DirectoryInfo.GetFiles
            // throws on a missing folder.
            if (!Directory.Exists(Thumbpath))
            {
                Directory.CreateDirectory(Thumbpath);
            }
            try
            {
                #region 加载分类
                // Both fetches must succeed before any online data is requested. Without
                // categories the process ends. Without hot tags a message is shown and RefreshData
                // is skipped, though the local gallery below still loads.
                if (getAllCategories())
                {
                    if (gethottags())
                    {
                        // Saved state replaces the constructor defaults only when config.ini
                        // exists. A value that int.Parse or bool.Parse rejects throws into the
                        // catch below, which skips both RefreshData and the local gallery load.
                        if (File.Exists(configini))
                        {
                        TitleLabel.Text= helper.ReadValue("LASTDATA", "TITLE");
                      cid=int.Parse(  helper.ReadValue("LASTDATA","CID"));
                             startnum=int.Parse(  helper.ReadValue("LASTDATA", "NUM"));
                           tag=helper.ReadValue("LASTDATA","TAG");
                             child= bool.Parse(  helper.ReadValue("LASTDATA", "TAGCHILD"));
                        }
                     
                        RefreshData();
                    }
                    else
                    {
                       MessageBox.Show("无法获取预热数据", "消息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("无法获取分类数据！", "消息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                 
                    #region "退出应用程序"
                    // Environment.Exit ends the process from inside Load, so the window is never
                    // shown.
                    System.Environment.Exit(0);
                    #endregion
               
                }

                // Runs on a pool thread so that reading and decoding thumbnails does not hold up
                // the window. LoadLocalFiles passes its panel changes to the UI thread with
                // Invoke.
                ThreadPool.QueueUserWorkItem((a) =>
                {
                    LoadLocalFiles();
                });
                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 加载本地图片
        /// </summary>
        private void LoadLocalFiles()
        {
            // Invoke blocks until the UI thread has removed the old thumbnails, so the rebuild
            // starts from an empty panel.
            Invoke(new EventHandler((s, e) =>
            {
                LocalPanel.Controls.Clear();
            }));
            #region "异步加载本地图片"
            // DoubleBuffered is a protected property that FlowLayoutPanel does not expose, so it
            // is set through reflection to cut flicker while many pictures are added.
            LocalPanel.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(LocalPanel, true, null);

            DirectoryInfo dir = new DirectoryInfo(Thumbpath);
            FileInfo[] files = dir.GetFiles();
            // i numbers the controls Local0, Local1 and so on, and counts only the JPG files, so
            // the names have no gaps.
            int i = 0;
            foreach (FileInfo file in files)
            {

                // Takes the text after the last dot and compares it case-sensitively, so "a.jpg"
                // is listed but "a.JPG" and "a.png" are not. A name without a dot yields the whole
                // name.
                string extension = file.Name.Substring(file.Name.LastIndexOf(".") + 1);
                if (extension == "jpg")
                {
                    // localpic is a field reassigned for every file. The Invoke below reads it and
                    // returns before the next iteration assigns a new picture to it.
                    localpic = new PictureBox();  //创建图片控件
                  localpic.Name = "Local" + i.ToString();
                 localpic.BorderStyle = BorderStyle.None;
                localpic.SizeMode = PictureBoxSizeMode.StretchImage;
                localpic.Size = new Size(width-3, height-3);
                      
                                // The image is copied so the stream can be closed: GDI+ needs an
                                // image's stream for its whole life, and keeping the file open
                                // would block deleting it.
                                FileStream fs = new FileStream(Thumbpath + file.Name, FileMode.Open, FileAccess.Read);
                                using (Image thumb = Image.FromStream(fs))
                                {
                                    localpic.Image = new Bitmap(thumb);
                                }
                                fs.Close();
                                fs.Dispose();
                                // Holds the full-size path in ImgPath, not the thumbnail path. The
                                // click handlers use only its file-name part.
                                Label tagurl = new Label();
                                tagurl.Text = ImgPath + file.Name;
                                tagurl.Hide();
                                SkinButton setbutton = new SkinButton();
                                setbutton.Name = "localSetButton";
                                setbutton.Size = new Size(width, 30);
                                setbutton.Cursor = Cursors.Hand;
                                setbutton.BackgroundImage = global::wallpaper.Properties.Resources.set1;
                                setbutton.BackgroundImageLayout = ImageLayout.None;
                                setbutton.DrawType = CCWin.SkinControl.DrawStyle.Img;
                                setbutton.Click += localsetbutton_Click;
                                setbutton.NormlBack = global::wallpaper.Properties.Resources.LocalSet1;
                                setbutton.MouseBack = global::wallpaper.Properties.Resources.LocalSet2;
                                setbutton.DownBack = global::wallpaper.Properties.Resources.LocalSet2;
                                // Pins the button to the bottom 30 pixels of the picture: 122 - 30
                                // = 92 with the default height.
                                setbutton.Location = new Point(0, localpic.Height - 30);
                                SkinButton deletebutton = new SkinButton();
                                deletebutton.Name = "localdeleButton";
                                deletebutton.Size = new Size(16, 16);
                                deletebutton.BackgroundImage = global::wallpaper.Properties.Resources.delete;

                                deletebutton.BackgroundImageLayout = ImageLayout.None;
                                deletebutton.DrawType = CCWin.SkinControl.DrawStyle.Img;
                                deletebutton.Click += deletebutton_Click;
                                deletebutton.Cursor = Cursors.Hand;
                                // Puts the 16-pixel delete icon near the top-right corner: x = 220
                                // - 18 = 202 with the default width.
                                deletebutton.Location = new Point(width-18,2);
                                tagurl.Hide();
                                // The Add order fixes the child indexes: set button 0, hidden path
                                // label 1, delete button 2. Both local click handlers read index 1
                                // as the label.
                                localpic.Controls.Add(setbutton);
                                localpic.Controls.Add(tagurl);
                                localpic.Controls.Add(deletebutton);

                                // On the pool thread InvokeRequired is true, so the picture is
                                // added on the UI thread.
                                if (InvokeRequired)
                                {
                                    Invoke(new EventHandler((s, e) =>
                                    {
                                        LocalPanel.Controls.Add(localpic);


                                    }));
                                }
                                i++;
                }
                   }

            #endregion
        }
        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deletebutton_Click(object sender, EventArgs e)
        {
            // The sender's parent is a thumbnail picture built in LoadLocalFiles. Its child at
            // index 1 is the hidden label holding the full-size path.
            SkinButton btn = (SkinButton)sender;
            //label控件中存储了图片名称
            JpgName = Path.GetFileName(btn.Parent.Controls[1].Text);
            //根据JPG名称，把JPG更名为BMP,存储于当前应用程序运行目录下的image目录下
            BmpName = JpgName.Replace("jpg", "bmp");
            // Removes the thumbnail, the downloaded JPG and the converted BMP. File.Delete does
            // nothing when a file is absent, so a picture that was never converted still deletes.
            File.Delete(Thumbpath + JpgName);
            File.Delete(ImgPath + JpgName);
            File.Delete(ImgPath + BmpName);

            // Disposing the picture removes it and its buttons from LocalPanel.
            btn.Parent.Dispose();
            LocalPanel.Refresh();
         
        }

        /// <summary>
        /// 本地设置按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void localsetbutton_Click(object sender, EventArgs e)
        {

            // Uses an existing BMP first. If only the JPG in ImgPath is left it converts that JPG,
            // and if neither file exists it shows a message.
            SkinButton btn = (SkinButton)sender;
            JpgName = Path.GetFileName(btn.Parent.Controls[1].Text);
            BmpName = JpgName.Replace("jpg", "bmp");
            // Marks the choice as local so that SetWallpaper does not rebuild a gallery that
            // already contains this picture.
            localornet = true;
            if (File.Exists(ImgPath + BmpName))
            {

                SetWallpaper(BmpName);
            }
            else
            {
                if (File.Exists(ImgPath + JpgName))
                {
                    helper.ConvertJpgToBmp(ImgPath + JpgName, ImgPath + BmpName);
                    SetWallpaper(BmpName);
                }
                else
                {
                    MessageBox.Show("图片文件已遭损坏，生成失败！");
                }


            }
        }
        /// <summary>
        /// 根据JPG生成BMP
        /// </summary>
        private void SetImg(string jpgName, string bmpName)
        {
            // Called after a download finishes, on a pool thread. Any conversion error is shown in
            // a message box instead of escaping onto the thread pool.
            try
            {
               //根据JPG名称，把JPG更名为BMP,存储于当前应用程序运行目录下的image目录下
                helper.ConvertJpgToBmp(ImgPath + jpgName, ImgPath + bmpName);
                SetWallpaper(bmpName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }
        }

        /// <summary>
        /// Takes a file name inside ImgPath, not a path.
        /// </summary>
        private void SetWallpaper(string bmpName)
        {
            try
            {
                //设定桌面背景
                if (File.Exists(ImgPath + bmpName))
                {
                  //防止屏幕黑屏
                  RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Control Panel\\Desktop");
                  // WallpaperStyle "2" with TileWallpaper "0" stretches the image to fill the
                  // screen; the style is read when the wallpaper is applied, so it goes first.
                  regKey.SetValue("TileWallpaper", "0");
                  regKey.SetValue("WallpaperStyle", "2");
                   // The code treats a result of 0 as failure. The registry Wallpaper value is
                   // written only when the result is nonzero.
                   int result= MyHelper.WinAPI.SystemParametersInfo(20, 0, ImgPath + bmpName, 0X2);
                  if(result==0)
                     {
                         MessageBox.Show("设置桌面壁纸失败！");
                     }
                  else
                  {
                      //设置不同的背景图
                      regKey.SetValue("Wallpaper", ImgPath + bmpName);
                  }
                  regKey.Close();
             
                }
                else
                {
                    MessageBox.Show("读取文件失败！");
                }
                // localornet is false only for pictures picked from the online grid, so the local
                // gallery is rebuilt only after a new download, not when a local picture is
                // reapplied. Downloads that finish together rebuild it one at a time.
                if (!localornet)
                {
                    ThreadPool.QueueUserWorkItem((S) =>
                    {
                        lock (LocalPanel)
                        {
                            LoadLocalFiles();
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        
        }

        /// <summary>
        /// 下载网络图片保存并设置
        /// </summary>
        /// <param name="url"></param>

        private void downloadfile( string url)
        {
            // Only WebException is caught here. DownloadFileAsync reports transfer failures later
            // through the completed event instead.
            try
            {
  
                 // The file goes to ImgPath under the current JpgName. JpgName is also passed as
                 // user state so the progress and completion events know their file even after
                 // another click changes JpgName.
                 WebClient webClient = new WebClient();
                 //从指定网址下载文件
            
                  webClient.DownloadFileAsync(new Uri(url), ImgPath + JpgName, JpgName);//filename 不能是网络路径    
   
                // WebClient raises these events through the synchronization context captured when
                // the download starts. That is the UI thread here, because downloadfile is called
                // from a click handler.
                webClient.DownloadProgressChanged +=client_DownloadProgressChanged;
                webClient.DownloadFileCompleted +=client_DownloadFileCompleted;
            }
            catch (WebException ex)
            {
                MessageBox.Show(ex.Message);
                
            }

        }
        /// <summary>
        /// 文件下载进度条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
      public  void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {

            ProgressChange(e);
        }
      /// <summary>
      /// 文件下载完成
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      public void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
      {

          progressCompleted(e);


      }


      /// <summary>
      /// 下载进度条
      /// </summary>
      /// <param name="e"></param>
      public void ProgressChange(DownloadProgressChangedEventArgs e)
      {
          // Writes into the ProgressLabel of the most recent click. At 100 percent the thumbnail
          // is built from ImgPath plus the user state into Thumbpath at width by height, 220 by
          // 125 with the defaults.
          ProgressLabel.Text = string.Format("正在下载...{0}%", e.ProgressPercentage);
          if (ProgressLabel.Text == "正在下载...100%")
          {
          
              helper.GetThumbnail(ImgPath + e.UserState, Thumbpath + e.UserState, width, height);
          }
      }
      /// <summary>
      ///下载完成
      /// </summary>
      /// <param name="de"></param>
      public void progressCompleted(AsyncCompletedEventArgs de)
      {
          // A failed download stops here, so no BMP is made and the wallpaper stays unchanged.
          if (de.Error != null)
          {
              MessageBox.Show(de.Error.Message);
              return;
          }
          ThreadPool.QueueUserWorkItem((x) =>
          {
    
              // SetImg runs on a pool thread, so the conversion and the later message boxes run
              // off the UI thread. The names come with the download, since a later click changes
              // JpgName and BmpName.
              string jpg = (string)de.UserState;
              SetImg(jpg, jpg.Replace("jpg", "bmp"));
          });
      }
        /// <summary>
        /// 获取HotTags 关键字搜索
        /// </summary>
        /// <returns></returns>

        private bool gethottags()
        {
            // Succeeds only for a non-empty response that does not contain the text "Error". The
            // result is stored in hottags.txt, and LinkTitle_MouseEnter reads that file on every
            // hover instead of asking the server again.
            try
            {
                string html = helper.GetHtml("http://api.oppomobile.com/category/hottags");
                if (html != "" && !html.Contains("Error"))
                {
                    //转换编码
                    html = Regex.Unescape(html);
                   // helper's converted text, not the raw response, is what LinkTitle_MouseEnter
                   // later parses as JSON keyed by category ID.
                   string s = helper.ConvertJsonStr(html);
                    //把获取的JSON数据写入.TXT文件，以便下次从本地读取文件
                    FileStream objFileStream = new FileStream(Environment.CurrentDirectory + "\\hottags.txt", FileMode.Create);

                    // FileMode.Create above replaces any earlier file. LinkTitle_MouseEnter reads
                    // the file back with Encoding.Default, so the encodings on both sides must
                    // stay the same.
                    byte[] byteData = Encoding.Default.GetBytes(s);

                    objFileStream.Write(byteData, 0, byteData.Length);
                    //刷新，释放流中的所有缓冲区
                    objFileStream.Flush();
                    //关闭文件
                    objFileStream.Close();
                    return true;
                }
                else
                {
                    return false;
                }

              }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            
                return false;
            }
    
        }
        /// <summary>
        /// 获取分类数据 
        /// </summary>
        /// <returns></returns>
        private bool getAllCategories()
        {
            // Expects a JSON object whose "array" holds objects with NAME and ID. If "array" is
            // missing, the foreach throws on null, the error is shown and false comes back, which
            // makes Form1_Load exit.
            try
            {
                string html = helper.GetHtml("http://api.oppomobile.com/category/list");
                if (html != "" && !html.Contains("Error"))
                {
                    JObject json = (JObject)JsonConvert.DeserializeObject(html);
                    JArray array = (JArray)json["array"];
                    int i = 0;
                    foreach (JObject item in array)
                    {
                        // Called from Form1_Load on the UI thread, where Invoke runs the delegate
                        // at once. Because it runs before i++, the captured i is this item's
                        // index.
                        Invoke(new EventHandler((s, e) =>
                        {
                            string title = item.Value<string>("NAME");
                            // This hidden child at index 0 carries the category ID.
                            // LinkTitle_Click parses it into cid, and LinkTitle_MouseEnter uses it
                            // as the menu's Name and as the hottags.txt key.
                            Label cid = new Label();
                            cid.Text = item.Value<string>("ID");
                            LinkTitle = new SkinLabel();
                            LinkTitle.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
                            LinkTitle.Cursor = Cursors.Hand;
                            LinkTitle.Text = title;
                            LinkTitle.Name = "Title" + i;
                            LinkTitle.Width = 56;
                            LinkTitle.Height = 30;
                            // Labels sit 56 pixels apart in a single row, at x = 3, 59 and 115 for
                            // the first three items.
                            LinkTitle.Location = new System.Drawing.Point((56) * i + 3, 5);


                            LinkTitle.MouseEnter += LinkTitle_MouseEnter;
                            LinkTitle.Click += LinkTitle_Click;
                            LinkTitle.ForeColor = Color.Black;
                            LinkTitle.Font = new Font("微软雅黑", 9);
                            LinkTitle.BringToFront();
                            cid.Hide();
                            LinkTitle.Controls.Add(cid);
                            Panel2.Controls.Add(LinkTitle);
                        }));

                        i++;
                    }

                    return true;

                }
                else
                {
                    return false;
                }
              
            }
            catch (Exception ex)
            {
               MessageBox.Show(ex.Message);
               return false;
            }
        }
      
        /// <summary>
        /// Colours every category label black, colours the hovered one in the form's back colour,
        /// and opens that category's hot-tag menu under it.
        /// </summary>
        private void LinkTitle_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                SkinLabel sl = (SkinLabel)sender;

                foreach (var item in Panel2.Controls)
                {

                    if (item.GetType() == typeof(SkinLabel))
                    {
                        ((SkinLabel)item).ForeColor = Color.Black;
                    }
                }
                sl.ForeColor = this.BackColor;
                // Panel2's location is relative to its tab page, yet it is converted with the
                // form's PointToScreen. The label offset and the fixed Y shift below place the
                // menu from that point.
                Point p = this.PointToScreen(Panel2.Location);

                p.X = p.X + sl.Location.X;

                p.Y = p.Y + sl.Location.Y + 90;//菜单的显示会受Y轴影响，所以大概估计了距离，让菜单显示在前端

                // The menu is reused while it exists, and reuse only swaps its Name and items.
                // cms_MouseLeave disposes it, so the next hover after leaving builds and wires a
                // fresh menu.
                if (cms == null || cms.IsDisposed)
                {
                    cms = new SkinContextMenuStrip();

                    cms.Name = sl.Controls[0].Text;
                    cms.ShowImageMargin = false;
                    cms.AutoClose = false;
                    cms.Arrow = Color.Black;
                    cms.Back = Color.White;
                    cms.BackRadius = 4;
                    cms.Base = Color.FromArgb(105, 200, 254);
                    cms.DropDownImageSeparator = Color.FromArgb(197, 197, 197);
                    cms.Fore = Color.Black;
                    cms.HoverFore = Color.White;
                    cms.ItemAnamorphosis = false;
                    cms.ItemBorder = Color.FromArgb(180, 60, 148, 212);
                    cms.ItemBorderShow = false;
                    cms.ItemHover = Color.FromArgb(180, 60, 148, 212);
                    cms.ItemPressed = Color.FromArgb(180, 60, 148, 212);
                    cms.ItemRadius = 4;
                    cms.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.None;
                    cms.ItemSplitter = Color.FromArgb(60, 148, 212);
                    cms.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
                    cms.SkinAllColor = true;
                    cms.TitleAnamorphosis = true;
                    cms.TitleColor = Color.FromArgb(209, 228, 236);
                    cms.TitleRadius = 4;
                    cms.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
                    cms.MouseLeave += cms_MouseLeave;
                    cms.ItemClicked += cms_ItemClicked;

                }
                else
                {
                    cms.Name = sl.Controls[0].Text;
                    cms.Items.Clear();


                }
                string readpath = Environment.CurrentDirectory + "\\hottags.txt";
                string orignStr = File.ReadAllText(readpath, Encoding.Default);
                // An empty hottags.txt shows no menu at all. A category with no entry in the file
                // still gets its menu shown, with no items.
                if (orignStr != "")
                {
                    JObject json = (JObject)JsonConvert.DeserializeObject(orignStr);

                    JArray array = (JArray)json[sl.Controls[0].Text];
                    int i = 0;
                    if (array != null)
                    {
                        foreach (JObject item in array)
                        {
                            string title = item.Value<string>("QUERYWORD");
                            cms.Items.Add(title);

                            i++;
                        }
                    }


                    // AutoClose is false, so the menu stays open until cms_MouseLeave disposes it.
                    cms.Show(p);
                 
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
       
        /// <summary>
        /// Switches to a plain category listing: page 1 and child false, so GetData leaves out
        /// qtag. tag keeps its old value but is not sent.
        /// </summary>
        private void LinkTitle_Click(object sender, EventArgs e)
        {
            SkinLabel link = (SkinLabel)sender;
            foreach (var item in Panel2.Controls)
            {

                if (item.GetType() == typeof(SkinLabel))
                {
                    ((SkinLabel)item).ForeColor = Color.Black;
                }
            }
            link.ForeColor = this.BackColor;
            cid =int.Parse( link.Controls[0].Text);
            TitleLabel.Text = link.Text;
            NumLabel.Text = "1";
             startnum = 1;
            child = false;
          RefreshData();
    

        }
  
        /// <summary>
        /// cms.Name holds the category ID from the hover that built or reused the menu. The clicked
        /// text is URL-encoded because it goes straight into the query string.
        /// </summary>
        private void cms_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                cid = int.Parse(cms.Name);
                tag = HttpUtility.UrlEncode(e.ClickedItem.Text);
                child = true;
                TitleLabel.Text = e.ClickedItem.Text;
                startnum = 1;
                // RefreshData then sets NumLabel to startnum, so the tag text shown here is
                // replaced by "1" right away.
                NumLabel.Text = e.ClickedItem.Text;
               
                       
                RefreshData();
            }
            catch (Exception ex)
            {
               MessageBox.Show(ex.Message);
            }
        }
     
        private void cms_MouseLeave(object sender, EventArgs e)
        {
            cms.Dispose();
        }


        /// <summary>
        /// Runs on a thread-pool thread started by RefreshData. It fetches one batch of up to 21
        /// items for cid and startnum, builds a PictureBox for each item and arranges the first ten
        /// on Panel1 in one of four mosaics chosen at random.
        /// </summary>
        private void GetData()
        {
            try
            {
              
                        // InvokeRequired is true on the pool thread, so the loading picture
                        // appears and the old tiles are removed on the UI thread before the
                        // request goes out.
                        if (InvokeRequired)
                        {
                            Invoke(new EventHandler((s, e) =>
                            {

                                loadingpic.Show();
                                Panel1.Controls.Clear();
                            }));

                        }
                        string html = string.Empty;
                        Console.Write("线程状态：");
                        // child selects the hot-tag query, which adds qtag using the tag that was
                        // already URL-encoded.
                        if (child==false )
                        {
                            //分类数据列表和搜索数据列表
                            html = helper.GetHtml("http://api.oppomobile.com/category/list?category_id=" + cid + "&count=" + "21" + "&start=" + startnum + "&product=OPPO R819M");
                        }
                        else
                        {
                            html = helper.GetHtml("http://api.oppomobile.com/category/list?category_id=" + cid + "&count=" + "21" + "&start=" + startnum + "&qtag="+tag+"&product=OPPO R819M");
                        }
                        // Uses the same acceptance rule as the startup fetches. A rejected
                        // response shows nothing, and only the closing Invoke below runs.
                        if (html != "" && !html.Contains("Error"))
                        { 
                            
                            Console.Write("内容不为空" + "线程状态：");
                            if (InvokeRequired)
                            {
                                Invoke(new EventHandler((s, e) =>
                                {
                                    loadingpic.Hide();
                                    Thread.Sleep(5);
                                }));
                            }
                            JObject json = (JObject)JsonConvert.DeserializeObject(html);

                            JArray array = (JArray)json["array"];
                            // An empty result serializes as "[]" and leads to the no-content
                            // message.
                            if (array.ToString() != "[]")
                            {
                                // n is 0 through 9 and picks one mosaic for the whole batch: 0, 2
                                // or 4; 1, 3 or 5; 6 or 8; 7 or 9.
                                Random R = new Random();
                                int n = R.Next(0, 10);
                                int i = 0;
                                foreach (JObject item in array)
                                {
                                    Console.Write("：" + i.ToString());
                                    string imgsmall = string.Empty;
                                    string imgbig = string.Empty;

                                    // This local hides the Netpic field. Each tile is created here
                                    // on the pool thread and configured inside the Invoke below.
                                    PictureBox Netpic = new PictureBox();  //创建图片控件


                                    Netpic.Name = "pic" + i.ToString();

                                    Netpic.InitialImage = global::wallpaper.Properties.Resources.picload;
                                    Netpic.BorderStyle = BorderStyle.FixedSingle;
                                    Netpic.SizeMode = PictureBoxSizeMode.StretchImage;




                                    //图片大小
                                    Netpic.Size = new Size(width, height);
                                    Netpic.Cursor = Cursors.Hand;
                                    // When REMAIN_TAG is present, every "big" in it becomes
                                    // "small" for normal tiles and "picture" for the two large
                                    // tiles. Without it, both URLs are HD_IMAGE_URL.
                                    string Tag = item.Value<string>("REMAIN_TAG");
                                    if (Tag != null)
                                    {
                                        imgsmall = Tag.Replace("big", "small");
                                        imgbig = Tag.Replace("big", "picture");
                                    }
                                    else
                                    {
                                        imgsmall = item.Value<string>("HD_IMAGE_URL");
                                        imgbig = item.Value<string>("HD_IMAGE_URL");
                                    }

                                    //tagurl
                                    Label imgurl = new Label();

                                    // The hidden label keeps HD_IMAGE_URL and becomes child 0 of
                                    // the tile. setbutton_Click downloads from this URL, not from
                                    // the one the tile displays.
                                    imgurl.Text = item.Value<string>("HD_IMAGE_URL");



                                    Console.Write("线程状态：");
                                    //安排小图的布局
                                    Invoke(new EventHandler((s, e) =>
                                    {
                                        // Columns sit at x = 5, width + 10, width * 2 + 15 and
                                        // width * 3 + 20, and rows at y = 10, 140, 270 and 400.
                                        // With 220 by 125 tiles that gives x = 5, 230, 455 and
                                        // 680, 225 pixels apart, with rows 130 apart.
                                        if (n == 0 || n == 2 || n == 4)
                                        {
                                            // In this mosaic pic0 is large at (230, 10) and pic1
                                            // is large at (455, 270). The other eight tiles fill
                                            // the remaining single cells.
                                            if (Netpic.Name == "pic0" || Netpic.Name == "pic1")
                                            {
                                                // A large tile spans two cells plus the 5-pixel gap
                                                // in each direction: 220 * 2 + 5 = 445 by 125 * 2 +
                                                // 5 = 255.
                                                Netpic.Size = new Size(width * 2 + 5, height * 2 + 5);
                                            }
                                            if (Netpic.Name == "pic2")
                                            {
                                                Netpic.Location = new Point(5, 10);
                                            }
                                            if (Netpic.Name == "pic0")
                                            {
                                                Netpic.Location = new Point(width + 10, 10);
                                            }
                                            if (Netpic.Name == "pic3")
                                            {
                                                Netpic.Location = new Point(width * 3 + 20, 10);
                                            }
                                            if (Netpic.Name == "pic4")
                                            {
                                                Netpic.Location = new Point(5, 140);
                                            }
                                            if (Netpic.Name == "pic5")
                                            {
                                                Netpic.Location = new Point(width * 3 + 20, 140);
                                            }
                                            if (Netpic.Name == "pic6")
                                            {
                                                Netpic.Location = new Point(5, 270);
                                            }
                                            if (Netpic.Name == "pic7")
                                            {
                                                Netpic.Location = new Point(width + 10, 270);
                                            }
                                            if (Netpic.Name == "pic1")
                                            {
                                                Netpic.Location = new Point(width * 2 + 15, 270);
                                            }
                                            if (Netpic.Name == "pic8")
                                            {
                                                Netpic.Location = new Point(5, 400);
                                            }
                                            if (Netpic.Name == "pic9")
                                            {
                                                Netpic.Location = new Point(width + 10, 400);
                                            }

                                            // Large tiles load the big URL and the others the
                                            // small one. LoadAsync returns at once, and
                                            // pic_LoadCompleted runs when each image arrives.
                                            if (Netpic.Name == "pic0" || Netpic.Name == "pic1")
                                                Netpic.LoadAsync(imgbig);
                                            else
                                                Netpic.LoadAsync(imgsmall);




                                        }
                                        // Here pic3 is large at (455, 10), covering columns 3 and
                                        // 4 of rows 1 and 2. pic4 is large at (5, 140), covering
                                        // columns 1 and 2 of rows 2 and 3.
                                        if (n == 1 || n == 3 || n == 5)
                                        {
                                            if (Netpic.Name == "pic3" || Netpic.Name == "pic4")
                                            {
                                                Netpic.Size = new Size(width * 2 + 5, height * 2 + 5);
                                            }
                                            if (Netpic.Name == "pic2")
                                            {
                                                Netpic.Location = new Point(5, 10);
                                            }
                                            if (Netpic.Name == "pic0")
                                            {
                                                Netpic.Location = new Point(width + 10, 10);
                                            }
                                            if (Netpic.Name == "pic3")
                                            {
                                                Netpic.Location = new Point(width * 2 + 15, 10);
                                            }
                                            if (Netpic.Name == "pic4")
                                            {
                                                Netpic.Location = new Point(5, 140);
                                            }
                                            if (Netpic.Name == "pic5")
                                            {
                                                Netpic.Location = new Point(width * 2 + 15, 270);
                                            }
                                            if (Netpic.Name == "pic6")
                                            {
                                                Netpic.Location = new Point(width * 3 + 20, 270);
                                            }
                                            if (Netpic.Name == "pic7")
                                            {
                                                Netpic.Location = new Point(5, 400);
                                            }
                                            if (Netpic.Name == "pic1")
                                            {
                                                Netpic.Location = new Point(width + 10, 400);
                                            }
                                            if (Netpic.Name == "pic8")
                                            {
                                                Netpic.Location = new Point(width * 2 + 15, 400);
                                            }
                                            if (Netpic.Name == "pic9")
                                            {
                                                Netpic.Location = new Point(width * 3 + 20, 400);
                                            }
                                            if (Netpic.Name == "pic3" || Netpic.Name == "pic4")
                                                Netpic.LoadAsync(imgbig);
                                            else
                                                Netpic.LoadAsync(imgsmall);


                                        }
                                        // pic2 is large in the top-left corner at (5, 10). pic6 is
                                        // large at (455, 140), covering columns 3 and 4 of rows 2
                                        // and 3.
                                        if (n == 7 || n == 9 || n == 10)
                                        {
                                            if (Netpic.Name == "pic2" || Netpic.Name == "pic6")
                                            {
                                                Netpic.Size = new Size(width * 2 + 5, height * 2 + 5);
                                            }
                                            if (Netpic.Name == "pic2")
                                            {
                                                Netpic.Location = new Point(5, 10);
                                            }
                                            if (Netpic.Name == "pic0")
                                            {
                                                Netpic.Location = new Point(width * 2 + 15, 10);
                                            }
                                            if (Netpic.Name == "pic3")
                                            {
                                                Netpic.Location = new Point(width * 3 + 20, 10);
                                            }
                                            if (Netpic.Name == "pic4")
                                            {
                                                Netpic.Location = new Point(5, 270);
                                            }
                                            if (Netpic.Name == "pic5")
                                            {
                                                Netpic.Location = new Point(width + 10, 270);
                                            }
                                            if (Netpic.Name == "pic6")
                                            {
                                                Netpic.Location = new Point(width * 2 + 15, 140);
                                            }
                                            if (Netpic.Name == "pic7")
                                            {
                                                Netpic.Location = new Point(5, 400);
                                            }
                                            if (Netpic.Name == "pic1")
                                            {
                                                Netpic.Location = new Point(width + 10, 400);
                                            }
                                            if (Netpic.Name == "pic8")
                                            {
                                                Netpic.Location = new Point(width * 2 + 15, 400);
                                            }
                                            if (Netpic.Name == "pic9")
                                            {
                                                Netpic.Location = new Point(width * 3 + 20, 400);
                                            }
                                            if (Netpic.Name == "pic2" || Netpic.Name == "pic6")
                                                Netpic.LoadAsync(imgbig);
                                            else
                                                Netpic.LoadAsync(imgsmall);


                                        }
                                        // pic2 is large at (5, 10) and pic9 is large at (455,
                                        // 270). pic6 and pic7 fill row 2 to the right of pic2.
                                        if (n == 6 || n == 8)
                                        {
                                            if (Netpic.Name == "pic2" || Netpic.Name == "pic9")
                                            {
                                                Netpic.Size = new Size(width * 2 + 5, height * 2 + 5);
                                            }
                                            if (Netpic.Name == "pic2")
                                            {
                                                Netpic.Location = new Point(5, 10);
                                            }
                                            if (Netpic.Name == "pic0")
                                            {
                                                Netpic.Location = new Point(width * 2 + 15, 10);
                                            }
                                            if (Netpic.Name == "pic3")
                                            {
                                                Netpic.Location = new Point(width * 3 + 20, 10);
                                            }
                                            if (Netpic.Name == "pic4")
                                            {
                                                Netpic.Location = new Point(5, 270);
                                            }
                                            if (Netpic.Name == "pic5")
                                            {
                                                Netpic.Location = new Point(width + 10, 270);
                                            }
                                            if (Netpic.Name == "pic6")
                                            {
                                                Netpic.Location = new Point(width * 2 + 15, 140);
                                            }
                                            if (Netpic.Name == "pic7")
                                            {
                                                Netpic.Location = new Point(width * 3 + 20, 140);
                                            }
                                            if (Netpic.Name == "pic1")
                                            {
                                                Netpic.Location = new Point(5, 400);
                                            }
                                            if (Netpic.Name == "pic8")
                                            {
                                                Netpic.Location = new Point(width + 10, 400);
                                            }
                                            if (Netpic.Name == "pic9")
                                            {
                                                Netpic.Location = new Point(width * 2 + 15, 270);
                                            }
                                            if (Netpic.Name == "pic2" || Netpic.Name == "pic9")
                                                Netpic.LoadAsync(imgbig);
                                            else
                                                Netpic.LoadAsync(imgsmall);


                                        }


                                        Console.Write("picloading" + i.ToString() + "线程状态：");
                                        Netpic.UseWaitCursor = true;
                                        Netpic.WaitOnLoad = false;

                                        //下载图片完成后应用设置按钮
                                        Netpic.LoadCompleted += pic_LoadCompleted;





                                        imgurl.Hide();
                                        Netpic.Controls.Add(imgurl);

                                        // Invoke blocks this thread until the tile is on Panel1,
                                        // so tiles are added one at a time in item order.
                                        Panel1.Controls.Add(Netpic);
                                    }));

                                    i++;
                                }

                            }
                            else
                            {
                                MessageBox.Show("没有  " + TitleLabel.Text + "  内容");
                            }
                        }
                    
             
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // Hides the loading picture and re-enables paging after every load, whether it
            // succeeded, found nothing, got no response or threw, since NextButton and LastButton
            // disable themselves before calling RefreshData and refuse while it is shown.
            this.Invoke(new EventHandler((s,e) => {
                loadingpic.Hide();
                LastButton.Enabled = true;
                NextButton.Enabled = true;
            }));
        }
        /// <summary>
        /// 设置按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pic_LoadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Runs for every finished load, failed ones included, since e is never checked. The
            // set button becomes child 1 after the hidden URL label at index 0, and
            // setbutton_Click relies on that order when it reads Parent.Controls[0].
            PictureBox p = (PictureBox)sender;
            p.UseWaitCursor = false;
            SkinButton setbutton = new SkinButton();
            setbutton.Name = "setButton";
            setbutton.Size = new Size(p.Width,30);
            setbutton.BackgroundImage = global::wallpaper.Properties.Resources.set1;

            setbutton.BackgroundImageLayout = ImageLayout.None;
            setbutton.DrawType = CCWin.SkinControl.DrawStyle.Img;
            setbutton.Cursor=Cursors.Hand;
            setbutton.Click +=setbutton_Click;
            setbutton.MouseEnter+=setbutton_MouseEnter;
            setbutton.MouseLeave += setbutton_MouseLeave;
            // Places the button in the bottom 30 pixels of the tile: y = 125 - 30 = 95 for a
            // normal tile and 255 - 30 = 225 for a large one.
            setbutton.Location = new Point(0, p.Height - 30);
           p.Controls.Add(setbutton);
        }

        private void pic_Click(object sender, EventArgs e)
        {
            Panel1.Hide();
            Panel2.Hide();
        }

        private void pic_MouseEnter(object sender, EventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            p.Controls[1].Show();
       
        }

        /// <summary>
        /// Both folders are created here because this click is the first point where a download or
        /// a thumbnail gets written.
        /// </summary>
        private void setbutton_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(Thumbpath))
            {
                Directory.CreateDirectory(Thumbpath);
            }
            if (!Directory.Exists(ImgPath))
            {
                Directory.CreateDirectory(ImgPath);
            }
           //获取图片地址
            SkinButton setbutton = (SkinButton)sender;
            setbutton.MouseLeave +=setbutton_MouseLeave;
            localornet = false;
            #region "下载进度条"
            // ProgressLabel is replaced on every click; progress events from an older download write
            // to the newest label.
            ProgressLabel = new Label();
            // Sits 50 pixels in from the button's right edge, at x = 170 on a 220-wide button.
            // setbutton_MouseLeave clears the button's children, which removes this label.
            ProgressLabel.Location = new Point(setbutton.Width-50, 5);
            setbutton.Controls.Add(ProgressLabel);

            #endregion
            // The parent is the tile, and its child 0 is the hidden label holding HD_IMAGE_URL.
            string url = setbutton.Parent.Controls[0].Text;
            //取出图片文件名称及后
            JpgName = Path.GetFileName(url);
            //取出图片文件名称（已剔除为bmp类型），用于后续判断是否文件已经下载
            BmpName = JpgName.Replace("jpg", "bmp");
            //判断图片是否已经存在,如果存在即应用
            if (File.Exists(ImgPath + BmpName))
            {
                SetWallpaper(BmpName);
            }
            else
            {
                //不存在即下载,并应用
                downloadfile(url);
            }
        }
       

        private void setbutton_MouseEnter(object sender, EventArgs e)
        {
            SkinButton setbutton = (SkinButton)sender;
            setbutton.BackColor = Color.FromArgb( 94, 84,80);
        }

        private void setbutton_MouseLeave(object sender, EventArgs e)
        {
            SkinButton setbutton = (SkinButton)sender;
            setbutton.BackColor = Color.Transparent;
            // Clearing the children also removes any progress label added by a click.
            setbutton.Controls.Clear();
        
        }
       
        /// <summary>
        /// Reloads the current category and page. Unlike the paging buttons, it does not check the
        /// loading picture first.
        /// </summary>
        private void RButton_Click(object sender, EventArgs e)
        {
          RefreshData();
        }


        private void NextButton_Click(object sender, EventArgs e)
        {
            if(loadingpic.Visible)
            {
                MessageBox.Show("正在加载数据，请稍候...","消息",MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
            else
            {
                // Stays disabled until the final Invoke in GetData enables it again, so a second
                // click cannot start while this page loads.
                NextButton.Enabled = false;
                 startnum++;
          RefreshData();
            }
        }

        private void LastButton_Click(object sender, EventArgs e)
        {
            if (loadingpic.Visible)
            {
                MessageBox.Show("正在加载数据，请稍候...", "消息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // startnum 1 is the lowest page, so a click there does nothing.
                if (startnum == 1)
                {
                    return;
                }
                else
                {
                    LastButton.Enabled = false;
                    startnum--;
                    RefreshData();
                }
            }
        }
        /// <summary>
        /// Clears the grid on the UI thread right away, then fetches on a thread-pool thread.
        /// NumLabel shows the new startnum before any data arrives, and errors inside GetData are
        /// caught there, not here.
        /// </summary>
        private void RefreshData()
        {
            try
            {
                Panel1.Controls.Clear();
              
            Task.Factory.StartNew(() => { GetData(); });
             
            NumLabel.Text = startnum.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }    
        }
        private void AutoButton_Click(object sender, EventArgs e)
        {
        }
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stores the five values that Form1_Load reads back. bool.ToString writes "True" or
            // "False", which bool.Parse accepts. Environment.Exit then ends the process, including
            // any download or loading threads still running.
            helper.WriteValue("LASTDATA", "TITLE",TitleLabel.Text);
            helper.WriteValue("LASTDATA", "CID", cid.ToString());
            helper.WriteValue("LASTDATA", "NUM", startnum.ToString());
            helper.WriteValue("LASTDATA", "TAG", tag);
            helper.WriteValue("LASTDATA", "TAGCHILD", child.ToString());
            System.Environment.Exit(0);
        }

        private void skinButton1_Click(object sender, EventArgs e)
        {
            DialogResult result= System.Windows.Forms.MessageBox.Show("删除本地文件，确定删除本地文件？", "消息", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if(result == System.Windows.Forms.DialogResult.Yes)
            {
                LocalPanel.Controls.Clear();
                // Deletes ImgPath with everything in it, JPGs and BMPs alike. Thumbpath and its
                // thumbnails are left in place.
                System.IO.DirectoryInfo imageDir = new DirectoryInfo(ImgPath);
                imageDir.Delete(true);
            }
        }
    }
}
