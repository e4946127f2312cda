/*
 * Tests drive the send, profile, help and about windows through the main form's menus, tray menu
 * and hotkey, reaching private controls and handlers by name. Each test registers callbacks with
 * When for the forms it expects to open, then starts the app with Run and a login. Results are
 * checked after Run returns, against ShareClass state, a fresh ClassSina login or the captured
 * message boxes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SinaMicroBlog;
using Xunit;

namespace MicroBlog.Tests
{
    public class WindowTests : TestBase
    {
        /// <summary>
        /// The file name depends only on the width, so two pictures of equal width share one file;
        /// the bitmap is disposed right after saving and only the path is returned.
        /// </summary>
        private static string Picture(int width, int height)
        {
            string file = Path.Combine(Dir, "pick" + width + ".png");
            using (Bitmap b = new Bitmap(width, height)) b.Save(file, ImageFormat.Png);
            return file;
        }

        /// <summary>
        /// Sets the dialog's FileName and invokes the FileOk handler directly with a fresh
        /// CancelEventArgs, so no real dialog is shown.
        /// </summary>
        private static void Pick(Form f, string file)
        {
            Get<OpenFileDialog>(f, "digOpen").FileName = file;
            Call(f, "digOpen_FileOk", f, new CancelEventArgs());
        }

        [Fact]
        public void SendWindowPostsTextWithPicture()
        {
            When<frmMsg>(f =>
            {
                Get<TextBox>(f, "tbText").Text = "带图的微博";
                Pick(f, Picture(300, 200));
                Click(Get<Button>(f, "button2"));
            });
            Run("xiaocao", "xiaocao123", main => Click(Get<ToolStripMenuItem>(main, "打开MSG框ToolStripMenuItem")));

            // Reloads ShareClass.BlogInfo from user 1001's timeline; the new post is expected at
            // index 0.
            ShareClass.GetBlogInfo(ShareClass.Sina.GetUser_TimeLine("1001", "1001", "", ""));
            Assert.Equal("带图的微博", ShareClass.BlogInfo[0].Text);
            // The 300-pixel-wide picture must come back as a 120-pixel-wide image when fetched
            // with the "C" argument.
            using (Image thumbnail = Image.FromFile(ShareClass.GetImgNameAndPathAndDown(ShareClass.BlogInfo[0].ImgICon, "C")))
                Assert.Equal(120, thumbnail.Width);
        }

        [Fact]
        public void SendWindowRefusesEmptyText()
        {
            bool open = false;
            When<frmMsg>(f =>
            {
                Click(Get<Button>(f, "button2"));
                // Visibility is read before Close, so the assertion shows that an empty post left
                // the window open.
                open = f.Visible;
                f.Close();
            });
            Run("xiaocao", "xiaocao123", main => Click(Get<ToolStripMenuItem>(main, "打开MSG框ToolStripMenuItem")));

            Assert.True(open);
            // Exactly one message box is expected, with the length rule text.
            Assert.Equal(new[] { "发表的微博不可以小于1个汉字或大于120个汉字!" }, Boxes);
        }

        [Fact]
        public void TrayMenuAndCtrlF2OpenTheSendWindow()
        {
            int opened = 0;
            // Two callbacks are registered because two windows should open: one from the tray menu
            // and one from the hotkey.
            When<frmMsg>(f => { opened++; f.Close(); });
            When<frmMsg>(f => { opened++; f.Close(); });
            Run("xiaocao", "xiaocao123", main =>
            {
                Click(Get<ToolStripMenuItem>(main, "打开微博发送窗口ToolStripMenuItem"));
                // Reflects into Application's private static message filter list and takes the
                // last frmMain.Hotkey filter.
                IMessageFilter hotkey = ((IEnumerable)typeof(Application).GetField("message_filters", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))
                    .OfType<frmMain.Hotkey>().Last();
                // The message carries the form's hotkeyId as wParam; PreFilterMessage must return
                // true for it.
                Message m = Message.Create(main.Handle, 786, (IntPtr)Get<int>(main, "hotkeyId"), IntPtr.Zero);
                Assert.True(hotkey.PreFilterMessage(ref m));
            });
            Assert.Equal(2, opened);
        }

        [Fact]
        public void PersonalInfoSavesProfileAndAvatar()
        {
            string shownName = null;
            int avatarWidth = 0;
            When<FrmPersonalInfo>(f =>
            {
                shownName = Get<TextBox>(f, "tbName").Text;
                Get<TextBox>(f, "tbName").Text = "小草儿";
                Get<RadioButton>(f, "rbFemale").Checked = true;
                Get<TextBox>(f, "tbInfo").Text = "新的简介";
                Click(Get<Button>(f, "button1"));
                Pick(f, Picture(60, 60));
                avatarWidth = Get<PictureBox>(f, "picImg").Image.Width;
                f.Close();
            });
            Run("xiaocao", "xiaocao123", main => Click(Get<ToolStripMenuItem>(main, "打开个人资料修改框ToolStripMenuItem")));

            // shownName is read before editing, so it holds the name the form loaded.
            Assert.Equal("小草", shownName);
            Assert.Equal("小草儿", ShareClass.SelfUserInfo.Name);
            Assert.EndsWith("1001_1.jpg", ShareClass.SelfUserInfo.Img);
            Assert.Equal(60, avatarWidth);
            // A separate login confirms that name, gender and description were stored, not only
            // kept in SelfUserInfo.
            string again = new ClassSina("xiaocao", "xiaocao123").Verify_Credentials("xiaocao", "xiaocao123");
            Assert.Contains("<screen_name>小草儿</screen_name>", again);
            Assert.Contains("<gender>f</gender>", again);
            Assert.Contains("<description>新的简介</description>", again);
        }

        [Fact]
        public void HelpAndAboutOpen()
        {
            string help = null, about = null;
            When<frmHelp>(f => { help = Get<TextBox>(f, "tbHelp").Text; f.Close(); });
            // The about form is closed through its own button1 instead of Close.
            When<frmAbout>(f => { about = Get<Label>(f, "lblName").Text + Get<Label>(f, "lblVersion").Text; Get<Button>(f, "button1").PerformClick(); });
            Run("xiaocao", "xiaocao123", main =>
            {
                Click(Get<ToolStripMenuItem>(main, "testToolStripMenuItem"));
                Click(Get<ToolStripMenuItem>(main, "关于AToolStripMenuItem"));
            });
            Assert.Contains("Ctrl+F2", help);
            Assert.Equal(ShareClass.AppName + "版本：beta 0.1", about);
        }
    }
}
