using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;

namespace MicroBlog
{
    public partial class frmMain : Form
    {
        #region Variable Definitions


        public class Hotkey : IMessageFilter
        {
            [DllImport("user32.dll", EntryPoint = "RegisterHotKey")]
            public static extern uint RegisterHotKey(IntPtr hWnd, uint id, uint fsModifiers, uint vk);

            [DllImport("user32.dll", EntryPoint = "UnregisterHotKey")]
            public static extern uint UnregisterHotKey(IntPtr hWnd, uint id);

            [DllImport("kernel32.dll", EntryPoint = "GlobalAddAtom")]
            public static extern uint GlobalAddAtom(string lpString);

            [DllImport("kernel32.dll", EntryPoint = "GlobalDeleteAtom")]
            public static extern uint GlobalDeleteAtom(uint nAtom);

            public event HotkeyEventHandler OnHotkey;

            private Hashtable keyIDs = new Hashtable();

            private IntPtr hWnd;

            public Hotkey(IntPtr hWnd)
            {
                this.hWnd = hWnd;
                Application.AddMessageFilter(this);
            }

            public int RegisterHotkey(Keys Key, KeyFlags keyflags)
            {
                uint KeyID = GlobalAddAtom(Guid.NewGuid().ToString());
                RegisterHotKey(hWnd, KeyID, Convert.ToUInt32(keyflags), Convert.ToUInt32(Key));
                keyIDs.Add(KeyID, KeyID);

                return Convert.ToInt32(KeyID);
            }

            public void UnregisterHotkeys()
            {
                Application.RemoveMessageFilter(this);
                foreach (uint id in keyIDs.Values)
                {
                    UnregisterHotKey(hWnd, id);
                    GlobalDeleteAtom(id);
                }
            }

            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg == 786) //0x0312 is WM_HOTKEY
                {
                    if (OnHotkey != null)
                    {
                        foreach (uint id in keyIDs.Values)
                        {
                            if ((int) m.WParam == id)
                            {
                                OnHotkey((int) m.WParam);
                                return (true);
                            }
                        }
                    }
                }
                return (false);
            }

            #region Nested type: KeyFlags

            public enum KeyFlags
            {
                MOD_ALT = 0x0001,
                MOD_CONTROL = 0x0002,
                MOD_SHIFT = 0x0004,
                MOD_WIN = 0x0008
            }

            #endregion
        }

        #region Event Dispatcher

        public delegate void HotkeyEventHandler(int HotKeyID);

        #endregion

        private ToolStripMenuItem 功能ToolStripMenuItem;
        private ToolStripMenuItem 好友更新ToolStripMenuItem;
        private ToolStripMenuItem 最新20条ToolStripMenuItem;
        private ToolStripMenuItem 根据UIDToolStripMenuItem;
        private ToolStripMenuItem 返回未读消息ToolStripMenuItem;
        private ToolStripMenuItem 返回某条微博的评论数和转播数ToolStripMenuItem;
        private ToolStripMenuItem 返回用户评论列表ToolStripMenuItem;
        private ToolStripMenuItem 返回指定博的评论ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem 删除一条博客ToolStripMenuItem;
        private ToolStripMenuItem 转发一条微博ToolStripMenuItem;
        private ToolStripMenuItem 评论一条微博和它的评论ToolStripMenuItem;
        private ToolStripMenuItem 删除自己发的博客ToolStripMenuItem;
        private ToolStripMenuItem 评论一条评论ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem 返回微博ID的内容和作者ToolStripMenuItem;
        private ToolStripMenuItem 返回UID的关注列表ToolStripMenuItem;
        private ToolStripMenuItem 返回UID的粉丝列表ToolStripMenuItem;
        private ToolStripMenuItem 功能2ToolStripMenuItem;
        private ToolStripMenuItem 取得私信ToolStripMenuItem;
        private ToolStripMenuItem 发送的私信ToolStripMenuItem;
        private ToolStripMenuItem 发送私信ToolStripMenuItem;
        private ToolStripMenuItem 删除私信ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem 关注某用户ToolStripMenuItem;
        private ToolStripMenuItem 取消关注某用户ToolStripMenuItem;
        private ToolStripMenuItem 判断两人是否有关注关系ToolStripMenuItem;
        private ToolStripMenuItem 返回收藏ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem 收藏一条微博ToolStripMenuItem;
        private ToolStripMenuItem 删除一条收藏ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem 返回表情表ToolStripMenuItem;
        private ToolStripMenuItem 功能3ToolStripMenuItem;
        private ToolStripMenuItem 打开MSG框ToolStripMenuItem;
        private ToolStripMenuItem 设置TToolStripMenuItem;
        private ToolStripMenuItem 打开个人资料修改框ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem 程序设置TToolStripMenuItem;
        private ToolStripMenuItem 帮助HToolStripMenuItem;
        private Panel PlBlog;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripMenuItem testToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem 转发微博ZToolStripMenuItem;
        private ToolStripMenuItem 评论微博CToolStripMenuItem;
        private ToolStripMenuItem 评论其它评论PToolStripMenuItem;
        private Panel pl2;
        private RichTextBox richTextBox1;
        private TextBox textBox2;
        private TextBox textBox1;
        private NotifyIcon notifyIcon;
        private ContextMenuStrip cmsNotifyIcon;
        private ToolStripMenuItem 打开主窗口ToolStripMenuItem;
        private ToolStripMenuItem 打开微博发送窗口ToolStripMenuItem;
        private ToolStripMenuItem 关于AToolStripMenuItem;
        #endregion

        #region Fields

        private SinaMicroBlog.ClassSina Sina;
        private int hotkeyId;
        private Hotkey hotkey;

        #endregion

        private IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 代码 Windows 窗体设计器生成的代码
        private MenuStrip menuStrip1;

        public frmMain()
        {
            InitializeComponent();
            this.SizeChanged += new EventHandler(MainFrm_SizeChanged); 
            Application.ApplicationExit += delegate { this.notifyIcon.Visible = false; }; //Mono中托盘图标须在程序结束前移除
        }

        private void 好友更新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SinaMicroBlog.ShareClass.GetBlogInfo(Sina.GetFriends_TimeLine("", "", "", ""));
            CreateSender();
        }

        private void 最新20条ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SinaMicroBlog.ShareClass.GetBlogInfo(Sina.GetPub_TimeLine());
            CreateSender();
        }

        private void 根据UIDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Text = Sina.GetUser_TimeLine(textBox1.Text, textBox2.Text, "", "");
        }

        private void 返回未读消息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
             richTextBox1.Text=Sina.GetMsgNoRead();
        }

        private void 返回某条微博的评论数和转播数ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Text = Sina.GetCounts(textBox1.Text);
        }

        private void 返回用户评论列表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Text=Sina.GetComments_By_Me("", "");
        }

        private void 返回指定博的评论ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Text=Sina.GetCommentsNew(textBox1.Text,"","");
        }

        private void 删除一条博客ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Text=Sina.DestroySingleBlog(textBox1.Text);
        }

        private void 转发一条微博ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Text=Sina.RePost(textBox1.Text, textBox2.Text);
        }

        private void 评论一条微博和它的评论ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Text=Sina.PostComment(textBox1.Text,"开玩笑！");
        }

        private void 删除自己发的博客ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Text=Sina.DestroySelfComment(textBox1.Text);
        }

        private void 评论一条评论ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Text=Sina.ReplyComment(textBox1.Text,textBox2.Text,"评论某些评论");
        }

        private void 返回微博ID的内容和作者ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Text=Sina.ShowBlogInfo(textBox1.Text);
        }

        private void 返回UID的关注列表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Text=Sina.FriendsList(textBox1.Text, textBox2.Text, "");
        }

        private void 返回UID的粉丝列表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Text = Sina.Followers(textBox1.Text, textBox2.Text, "");
        }

        private void 取得私信ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Text = Sina.DirectMsg("", "");
        }

        private void 发送的私信ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Text = Sina.DirectSendMsg("", "");
        }

        private void 发送私信ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Text = Sina.SendMsg("id","uid","内容");
        }

        private void 删除私信ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Text = Sina.DelMsg("id");
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            FrmLogin frm = new FrmLogin();
            frm.ShowDialog();
            frm.Dispose();
            if (SinaMicroBlog.ShareClass.IsOnline != "true")
                Application.Exit();
            else
            {
                hotkey = new Hotkey(Handle);
                hotkeyId = hotkey.RegisterHotkey(Keys.F2, Hotkey.KeyFlags.MOD_CONTROL);
                hotkey.OnHotkey += new HotkeyEventHandler(OnHotkey); 
            }
        }

     

        

        private void 关注某用户ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Text=Sina.FriendShips(textBox1.Text);
        }

        private void 取消关注某用户ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Text = Sina.DestroyUser(textBox1.Text);
        }

        private void 判断两人是否有关注关系ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Text=Sina.Exists(textBox1.Text, textBox2.Text);
        }

        private void 返回收藏ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Text=Sina.Favorites("");
        }

        private void 收藏一条微博ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Text=Sina.CreateFavorites(textBox1.Text);
        }

        private void 删除一条收藏ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Text = Sina.DestroyFavorites(textBox1.Text);
        }

        private void 返回表情表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Text=Sina.EmotionImg();
        }

        private void 打开MSG框ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMsg frm = new frmMsg();
            frm.ShowDialog();
            frm.Dispose();
        }

        private void frmMain_Shown(object sender, EventArgs e)
        {
            if (SinaMicroBlog.ShareClass.IsOnline != "true") return; //取消登陆后Mono仍然触发Shown
            Sina = SinaMicroBlog.ShareClass.Sina;
            SinaMicroBlog.ShareClass.GetBlogInfo(Sina.GetFriends_TimeLine("", "", "", ""));
            CreateSender();
        }

        private void 打开个人资料修改框ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            FrmPersonalInfo frm = new FrmPersonalInfo();
            frm.ShowDialog();
            frm.Dispose();
        }

        private void testToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmHelp frm = new frmHelp();
            frm.ShowDialog();
            frm.Dispose();
        }


        private void DelTmpFiles()
        {
            List<String> lstFiles = SinaMicroBlog.ShareClass.GetFiles(Path.Combine(SinaMicroBlog.ShareClass.GetAppPath(), "Img", "tmp"), "*");
            foreach (String fileName in lstFiles)
                File.Delete(fileName);
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (hotkey != null) hotkey.UnregisterHotkeys();
            DelTmpFiles();
        }

        //对最后选中的微博(LocalId)或评论(F_LocalId)打开转发评论窗口
        private bool ShowReComment(string type)
        {
            if (type != "C" && SinaMicroBlog.ShareClass.ReComment.LocalId >= SinaMicroBlog.ShareClass.BlogInfo.Count)
            {
                SinaMicroBlog.ShareClass.ShowBox("请先在微博列表中选择一条微博.");
                return false;
            }
            if (type != "C") SinaMicroBlog.ShareClass.ReComment.Blog = SinaMicroBlog.ShareClass.BlogInfo[SinaMicroBlog.ShareClass.ReComment.LocalId]; //转发和评论对着所选的微博，回复评论对着已打开的评论列表的微博
            SinaMicroBlog.ShareClass.ReComment.type = type;
            frmReComment frm = new frmReComment();
            frm.ShowDialog();
            frm.Dispose();
            return true;
        }

        private void 转发微博ZToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowReComment("A");
        }

        private void 评论微博CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!ShowReComment("B")) return;
            SinaMicroBlog.ShareClass.GetSubBlogInfo(SinaMicroBlog.ShareClass.BlogInfo[SinaMicroBlog.ShareClass.ReComment.LocalId].Id);
            CreateSubSender();
        }

        private void 评论其它评论PToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SinaMicroBlog.ShareClass.ReComment.F_LocalId >= SinaMicroBlog.ShareClass.SubBlogInfo.Count)
            {
                SinaMicroBlog.ShareClass.ShowBox("请先点 评论:N 打开一条微博的评论列表.");
                return;
            }
            if (!ShowReComment("C")) return;
            SinaMicroBlog.ShareClass.GetSubBlogInfo(SinaMicroBlog.ShareClass.ReComment.Blog.Id);
            CreateSubSender();
        }
        private void linkLabel1_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
           
        }
       
        //窗口最小化到托盘
        private void MainFrm_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Hide();                    //隐藏窗体
                this.notifyIcon.Visible = true; //托盘为可见
            }
            
        }
        //托盘处菜单事件
        private void 打开微博发送窗口ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMsg frm = new frmMsg();
            frm.ShowDialog();
            frm.Dispose();
        }

        private void 打开主窗口ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SizeChanged -= new EventHandler(MainFrm_SizeChanged); //Mono中显示最小化的窗体会触发SizeChanged,不能再隐藏
            this.Visible = true;
            this.WindowState = FormWindowState.Normal;
            this.SizeChanged += new EventHandler(MainFrm_SizeChanged);
            this.notifyIcon.Visible = false;
        }

        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            this.打开主窗口ToolStripMenuItem_Click(sender, e);
        }

        //热键
        public void OnHotkey(int HotkeyID)
        {
            if (HotkeyID == hotkeyId)
            {
                frmMsg frm = new frmMsg();
                frm.ShowDialog();
                frm.Dispose();
            }

        }

        private void 关于AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAbout frm = new frmAbout();
            frm.ShowDialog();
            frm.Dispose();
        }

        #region 初始化窗体
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.功能ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.好友更新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.最新20条ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.根据UIDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.返回未读消息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.返回某条微博的评论数和转播数ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.返回用户评论列表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.返回指定博的评论ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.返回微博ID的内容和作者ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.返回UID的关注列表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.返回UID的粉丝列表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.删除自己发的博客ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除一条博客ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.转发一条微博ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.评论一条微博和它的评论ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.评论一条评论ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.功能2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.取得私信ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.发送的私信ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.发送私信ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除私信ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.关注某用户ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.取消关注某用户ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.判断两人是否有关注关系ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.返回收藏ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.收藏一条微博ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除一条收藏ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.返回表情表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.功能3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开MSG框ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.转发微博ZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.评论微博CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.评论其它评论PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开个人资料修改框ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.程序设置TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PlBlog = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.pl2 = new System.Windows.Forms.Panel();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.cmsNotifyIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.打开主窗口ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开微博发送窗口ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.pl2.SuspendLayout();
            this.cmsNotifyIcon.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.功能ToolStripMenuItem,
            this.功能2ToolStripMenuItem,
            this.功能3ToolStripMenuItem,
            this.设置TToolStripMenuItem,
            this.帮助HToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(982, 24);
            this.menuStrip1.TabIndex = 6;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 功能ToolStripMenuItem
            // 
            this.功能ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.好友更新ToolStripMenuItem,
            this.最新20条ToolStripMenuItem,
            this.根据UIDToolStripMenuItem,
            this.返回未读消息ToolStripMenuItem,
            this.返回某条微博的评论数和转播数ToolStripMenuItem,
            this.返回用户评论列表ToolStripMenuItem,
            this.返回指定博的评论ToolStripMenuItem,
            this.返回微博ID的内容和作者ToolStripMenuItem,
            this.返回UID的关注列表ToolStripMenuItem,
            this.返回UID的粉丝列表ToolStripMenuItem,
            this.toolStripSeparator2,
            this.删除自己发的博客ToolStripMenuItem,
            this.删除一条博客ToolStripMenuItem,
            this.toolStripSeparator3,
            this.转发一条微博ToolStripMenuItem,
            this.评论一条微博和它的评论ToolStripMenuItem,
            this.评论一条评论ToolStripMenuItem});
            this.功能ToolStripMenuItem.Name = "功能ToolStripMenuItem";
            this.功能ToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.功能ToolStripMenuItem.Text = "更新(&U)";
            // 
            // 好友更新ToolStripMenuItem
            // 
            this.好友更新ToolStripMenuItem.Name = "好友更新ToolStripMenuItem";
            this.好友更新ToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.好友更新ToolStripMenuItem.Text = "好友更新";
            this.好友更新ToolStripMenuItem.Click += new System.EventHandler(this.好友更新ToolStripMenuItem_Click);
            // 
            // 最新20条ToolStripMenuItem
            // 
            this.最新20条ToolStripMenuItem.Name = "最新20条ToolStripMenuItem";
            this.最新20条ToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.最新20条ToolStripMenuItem.Text = "最新20条";
            this.最新20条ToolStripMenuItem.Click += new System.EventHandler(this.最新20条ToolStripMenuItem_Click);
            // 
            // 根据UIDToolStripMenuItem
            // 
            this.根据UIDToolStripMenuItem.Name = "根据UIDToolStripMenuItem";
            this.根据UIDToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.根据UIDToolStripMenuItem.Text = "根据UID";
            this.根据UIDToolStripMenuItem.Visible = false;
            this.根据UIDToolStripMenuItem.Click += new System.EventHandler(this.根据UIDToolStripMenuItem_Click);
            // 
            // 返回未读消息ToolStripMenuItem
            // 
            this.返回未读消息ToolStripMenuItem.Name = "返回未读消息ToolStripMenuItem";
            this.返回未读消息ToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.返回未读消息ToolStripMenuItem.Text = "返回未读消息";
            this.返回未读消息ToolStripMenuItem.Visible = false;
            this.返回未读消息ToolStripMenuItem.Click += new System.EventHandler(this.返回未读消息ToolStripMenuItem_Click);
            // 
            // 返回某条微博的评论数和转播数ToolStripMenuItem
            // 
            this.返回某条微博的评论数和转播数ToolStripMenuItem.Name = "返回某条微博的评论数和转播数ToolStripMenuItem";
            this.返回某条微博的评论数和转播数ToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.返回某条微博的评论数和转播数ToolStripMenuItem.Text = "返回某条微博的评论数和转播数";
            this.返回某条微博的评论数和转播数ToolStripMenuItem.Visible = false;
            this.返回某条微博的评论数和转播数ToolStripMenuItem.Click += new System.EventHandler(this.返回某条微博的评论数和转播数ToolStripMenuItem_Click);
            // 
            // 返回用户评论列表ToolStripMenuItem
            // 
            this.返回用户评论列表ToolStripMenuItem.Name = "返回用户评论列表ToolStripMenuItem";
            this.返回用户评论列表ToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.返回用户评论列表ToolStripMenuItem.Text = "返回用户评论列表";
            this.返回用户评论列表ToolStripMenuItem.Visible = false;
            this.返回用户评论列表ToolStripMenuItem.Click += new System.EventHandler(this.返回用户评论列表ToolStripMenuItem_Click);
            // 
            // 返回指定博的评论ToolStripMenuItem
            // 
            this.返回指定博的评论ToolStripMenuItem.Name = "返回指定博的评论ToolStripMenuItem";
            this.返回指定博的评论ToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.返回指定博的评论ToolStripMenuItem.Text = "返回指定博的评论";
            this.返回指定博的评论ToolStripMenuItem.Visible = false;
            this.返回指定博的评论ToolStripMenuItem.Click += new System.EventHandler(this.返回指定博的评论ToolStripMenuItem_Click);
            // 
            // 返回微博ID的内容和作者ToolStripMenuItem
            // 
            this.返回微博ID的内容和作者ToolStripMenuItem.Name = "返回微博ID的内容和作者ToolStripMenuItem";
            this.返回微博ID的内容和作者ToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.返回微博ID的内容和作者ToolStripMenuItem.Text = "返回微博ID的内容和作者";
            this.返回微博ID的内容和作者ToolStripMenuItem.Visible = false;
            this.返回微博ID的内容和作者ToolStripMenuItem.Click += new System.EventHandler(this.返回微博ID的内容和作者ToolStripMenuItem_Click);
            // 
            // 返回UID的关注列表ToolStripMenuItem
            // 
            this.返回UID的关注列表ToolStripMenuItem.Name = "返回UID的关注列表ToolStripMenuItem";
            this.返回UID的关注列表ToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.返回UID的关注列表ToolStripMenuItem.Text = "返回UID的关注列表";
            this.返回UID的关注列表ToolStripMenuItem.Visible = false;
            this.返回UID的关注列表ToolStripMenuItem.Click += new System.EventHandler(this.返回UID的关注列表ToolStripMenuItem_Click);
            // 
            // 返回UID的粉丝列表ToolStripMenuItem
            // 
            this.返回UID的粉丝列表ToolStripMenuItem.Name = "返回UID的粉丝列表ToolStripMenuItem";
            this.返回UID的粉丝列表ToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.返回UID的粉丝列表ToolStripMenuItem.Text = "返回UID的粉丝列表";
            this.返回UID的粉丝列表ToolStripMenuItem.Visible = false;
            this.返回UID的粉丝列表ToolStripMenuItem.Click += new System.EventHandler(this.返回UID的粉丝列表ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(235, 6);
            // 
            // 删除自己发的博客ToolStripMenuItem
            // 
            this.删除自己发的博客ToolStripMenuItem.Name = "删除自己发的博客ToolStripMenuItem";
            this.删除自己发的博客ToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.删除自己发的博客ToolStripMenuItem.Text = "删除自己发的评论";
            this.删除自己发的博客ToolStripMenuItem.Visible = false;
            this.删除自己发的博客ToolStripMenuItem.Click += new System.EventHandler(this.删除自己发的博客ToolStripMenuItem_Click);
            // 
            // 删除一条博客ToolStripMenuItem
            // 
            this.删除一条博客ToolStripMenuItem.Name = "删除一条博客ToolStripMenuItem";
            this.删除一条博客ToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.删除一条博客ToolStripMenuItem.Text = "删除一条博客";
            this.删除一条博客ToolStripMenuItem.Visible = false;
            this.删除一条博客ToolStripMenuItem.Click += new System.EventHandler(this.删除一条博客ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(235, 6);
            // 
            // 转发一条微博ToolStripMenuItem
            // 
            this.转发一条微博ToolStripMenuItem.Name = "转发一条微博ToolStripMenuItem";
            this.转发一条微博ToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.转发一条微博ToolStripMenuItem.Text = "转发一条微博";
            this.转发一条微博ToolStripMenuItem.Visible = false;
            this.转发一条微博ToolStripMenuItem.Click += new System.EventHandler(this.转发一条微博ToolStripMenuItem_Click);
            // 
            // 评论一条微博和它的评论ToolStripMenuItem
            // 
            this.评论一条微博和它的评论ToolStripMenuItem.Name = "评论一条微博和它的评论ToolStripMenuItem";
            this.评论一条微博和它的评论ToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.评论一条微博和它的评论ToolStripMenuItem.Text = "评论一条微博";
            this.评论一条微博和它的评论ToolStripMenuItem.Visible = false;
            this.评论一条微博和它的评论ToolStripMenuItem.Click += new System.EventHandler(this.评论一条微博和它的评论ToolStripMenuItem_Click);
            // 
            // 评论一条评论ToolStripMenuItem
            // 
            this.评论一条评论ToolStripMenuItem.Name = "评论一条评论ToolStripMenuItem";
            this.评论一条评论ToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.评论一条评论ToolStripMenuItem.Text = "评论一条评论";
            this.评论一条评论ToolStripMenuItem.Visible = false;
            this.评论一条评论ToolStripMenuItem.Click += new System.EventHandler(this.评论一条评论ToolStripMenuItem_Click);
            // 
            // 功能2ToolStripMenuItem
            // 
            this.功能2ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.取得私信ToolStripMenuItem,
            this.发送的私信ToolStripMenuItem,
            this.发送私信ToolStripMenuItem,
            this.删除私信ToolStripMenuItem,
            this.toolStripSeparator4,
            this.关注某用户ToolStripMenuItem,
            this.取消关注某用户ToolStripMenuItem,
            this.判断两人是否有关注关系ToolStripMenuItem,
            this.toolStripSeparator6,
            this.返回收藏ToolStripMenuItem,
            this.收藏一条微博ToolStripMenuItem,
            this.删除一条收藏ToolStripMenuItem,
            this.toolStripSeparator7,
            this.返回表情表ToolStripMenuItem});
            this.功能2ToolStripMenuItem.Name = "功能2ToolStripMenuItem";
            this.功能2ToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.功能2ToolStripMenuItem.Text = "功能2";
            this.功能2ToolStripMenuItem.Visible = false;
            // 
            // 取得私信ToolStripMenuItem
            // 
            this.取得私信ToolStripMenuItem.Name = "取得私信ToolStripMenuItem";
            this.取得私信ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.取得私信ToolStripMenuItem.Text = "取得私信";
            this.取得私信ToolStripMenuItem.Click += new System.EventHandler(this.取得私信ToolStripMenuItem_Click);
            // 
            // 发送的私信ToolStripMenuItem
            // 
            this.发送的私信ToolStripMenuItem.Name = "发送的私信ToolStripMenuItem";
            this.发送的私信ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.发送的私信ToolStripMenuItem.Text = "发送的私信";
            this.发送的私信ToolStripMenuItem.Click += new System.EventHandler(this.发送的私信ToolStripMenuItem_Click);
            // 
            // 发送私信ToolStripMenuItem
            // 
            this.发送私信ToolStripMenuItem.Name = "发送私信ToolStripMenuItem";
            this.发送私信ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.发送私信ToolStripMenuItem.Text = "发送私信";
            this.发送私信ToolStripMenuItem.Click += new System.EventHandler(this.发送私信ToolStripMenuItem_Click);
            // 
            // 删除私信ToolStripMenuItem
            // 
            this.删除私信ToolStripMenuItem.Name = "删除私信ToolStripMenuItem";
            this.删除私信ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.删除私信ToolStripMenuItem.Text = "删除私信";
            this.删除私信ToolStripMenuItem.Click += new System.EventHandler(this.删除私信ToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(199, 6);
            // 
            // 关注某用户ToolStripMenuItem
            // 
            this.关注某用户ToolStripMenuItem.Name = "关注某用户ToolStripMenuItem";
            this.关注某用户ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.关注某用户ToolStripMenuItem.Text = "关注某用户";
            this.关注某用户ToolStripMenuItem.Click += new System.EventHandler(this.关注某用户ToolStripMenuItem_Click);
            // 
            // 取消关注某用户ToolStripMenuItem
            // 
            this.取消关注某用户ToolStripMenuItem.Name = "取消关注某用户ToolStripMenuItem";
            this.取消关注某用户ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.取消关注某用户ToolStripMenuItem.Text = "取消关注某用户";
            this.取消关注某用户ToolStripMenuItem.Click += new System.EventHandler(this.取消关注某用户ToolStripMenuItem_Click);
            // 
            // 判断两人是否有关注关系ToolStripMenuItem
            // 
            this.判断两人是否有关注关系ToolStripMenuItem.Name = "判断两人是否有关注关系ToolStripMenuItem";
            this.判断两人是否有关注关系ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.判断两人是否有关注关系ToolStripMenuItem.Text = "判断两人是否有关注关系";
            this.判断两人是否有关注关系ToolStripMenuItem.Click += new System.EventHandler(this.判断两人是否有关注关系ToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(199, 6);
            // 
            // 返回收藏ToolStripMenuItem
            // 
            this.返回收藏ToolStripMenuItem.Name = "返回收藏ToolStripMenuItem";
            this.返回收藏ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.返回收藏ToolStripMenuItem.Text = "返回收藏";
            this.返回收藏ToolStripMenuItem.Click += new System.EventHandler(this.返回收藏ToolStripMenuItem_Click);
            // 
            // 收藏一条微博ToolStripMenuItem
            // 
            this.收藏一条微博ToolStripMenuItem.Name = "收藏一条微博ToolStripMenuItem";
            this.收藏一条微博ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.收藏一条微博ToolStripMenuItem.Text = "收藏一条微博";
            this.收藏一条微博ToolStripMenuItem.Click += new System.EventHandler(this.收藏一条微博ToolStripMenuItem_Click);
            // 
            // 删除一条收藏ToolStripMenuItem
            // 
            this.删除一条收藏ToolStripMenuItem.Name = "删除一条收藏ToolStripMenuItem";
            this.删除一条收藏ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.删除一条收藏ToolStripMenuItem.Text = "删除一条收藏";
            this.删除一条收藏ToolStripMenuItem.Click += new System.EventHandler(this.删除一条收藏ToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(199, 6);
            // 
            // 返回表情表ToolStripMenuItem
            // 
            this.返回表情表ToolStripMenuItem.Name = "返回表情表ToolStripMenuItem";
            this.返回表情表ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.返回表情表ToolStripMenuItem.Text = "返回表情表";
            this.返回表情表ToolStripMenuItem.Click += new System.EventHandler(this.返回表情表ToolStripMenuItem_Click);
            // 
            // 功能3ToolStripMenuItem
            // 
            this.功能3ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.打开MSG框ToolStripMenuItem,
            this.toolStripSeparator1,
            this.转发微博ZToolStripMenuItem,
            this.评论微博CToolStripMenuItem,
            this.评论其它评论PToolStripMenuItem});
            this.功能3ToolStripMenuItem.Name = "功能3ToolStripMenuItem";
            this.功能3ToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.功能3ToolStripMenuItem.Text = "发送(&S)";
            // 
            // 打开MSG框ToolStripMenuItem
            // 
            this.打开MSG框ToolStripMenuItem.Name = "打开MSG框ToolStripMenuItem";
            this.打开MSG框ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.打开MSG框ToolStripMenuItem.Text = "微博信息(&M)";
            this.打开MSG框ToolStripMenuItem.Click += new System.EventHandler(this.打开MSG框ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(157, 6);
            // 
            // 转发微博ZToolStripMenuItem
            // 
            this.转发微博ZToolStripMenuItem.Name = "转发微博ZToolStripMenuItem";
            this.转发微博ZToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.转发微博ZToolStripMenuItem.Text = "转发微博(&R)";
            this.转发微博ZToolStripMenuItem.Click += new System.EventHandler(this.转发微博ZToolStripMenuItem_Click);
            // 
            // 评论微博CToolStripMenuItem
            // 
            this.评论微博CToolStripMenuItem.Name = "评论微博CToolStripMenuItem";
            this.评论微博CToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.评论微博CToolStripMenuItem.Text = "评论微博(&C)";
            this.评论微博CToolStripMenuItem.Click += new System.EventHandler(this.评论微博CToolStripMenuItem_Click);
            // 
            // 评论其它评论PToolStripMenuItem
            // 
            this.评论其它评论PToolStripMenuItem.Name = "评论其它评论PToolStripMenuItem";
            this.评论其它评论PToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.评论其它评论PToolStripMenuItem.Text = "评论其它评论(&P)";
            this.评论其它评论PToolStripMenuItem.Click += new System.EventHandler(this.评论其它评论PToolStripMenuItem_Click);
            // 
            // 设置TToolStripMenuItem
            // 
            this.设置TToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.打开个人资料修改框ToolStripMenuItem,
            this.toolStripSeparator8,
            this.程序设置TToolStripMenuItem});
            this.设置TToolStripMenuItem.Name = "设置TToolStripMenuItem";
            this.设置TToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.设置TToolStripMenuItem.Text = "设置(&T)";
            // 
            // 打开个人资料修改框ToolStripMenuItem
            // 
            this.打开个人资料修改框ToolStripMenuItem.Name = "打开个人资料修改框ToolStripMenuItem";
            this.打开个人资料修改框ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.打开个人资料修改框ToolStripMenuItem.Text = "个人资料(&P)";
            this.打开个人资料修改框ToolStripMenuItem.Click += new System.EventHandler(this.打开个人资料修改框ToolStripMenuItem_Click_1);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(133, 6);
            // 
            // 程序设置TToolStripMenuItem
            // 
            this.程序设置TToolStripMenuItem.Name = "程序设置TToolStripMenuItem";
            this.程序设置TToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.程序设置TToolStripMenuItem.Text = "程序设置(&T)";
            // 
            // 帮助HToolStripMenuItem
            // 
            this.帮助HToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testToolStripMenuItem,
            this.关于AToolStripMenuItem});
            this.帮助HToolStripMenuItem.Name = "帮助HToolStripMenuItem";
            this.帮助HToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.帮助HToolStripMenuItem.Text = "帮助(&H)";
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.testToolStripMenuItem.Text = "内容";
            this.testToolStripMenuItem.Click += new System.EventHandler(this.testToolStripMenuItem_Click);
            // 
            // PlBlog
            // 
            this.PlBlog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.PlBlog.AutoScroll = true;
            this.PlBlog.BackColor = System.Drawing.Color.White;
            this.PlBlog.Location = new System.Drawing.Point(3, 29);
            this.PlBlog.Name = "PlBlog";
            this.PlBlog.Size = new System.Drawing.Size(562, 586);
            this.PlBlog.TabIndex = 8;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3});
            this.statusStrip1.Location = new System.Drawing.Point(0, 618);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(982, 22);
            this.statusStrip1.TabIndex = 9;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(300, 17);
            this.toolStripStatusLabel1.Text = "1";
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.AutoSize = false;
            this.toolStripStatusLabel2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(200, 17);
            this.toolStripStatusLabel2.Text = "2";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.AutoSize = false;
            this.toolStripStatusLabel3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(467, 17);
            this.toolStripStatusLabel3.Spring = true;
            this.toolStripStatusLabel3.Text = "3";
            this.toolStripStatusLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripStatusLabel3.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // pl2
            // 
            this.pl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pl2.AutoScroll = true;
            this.pl2.BackColor = System.Drawing.Color.White;
            this.pl2.Controls.Add(this.textBox2);
            this.pl2.Controls.Add(this.textBox1);
            this.pl2.Controls.Add(this.richTextBox1);
            this.pl2.Location = new System.Drawing.Point(571, 29);
            this.pl2.Name = "pl2";
            this.pl2.Size = new System.Drawing.Size(400, 586);
            this.pl2.TabIndex = 10;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(108, 23);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(85, 21);
            this.textBox2.TabIndex = 18;
            this.textBox2.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1.Location = new System.Drawing.Point(12, 23);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(78, 21);
            this.textBox1.TabIndex = 17;
            this.textBox1.Visible = false;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Location = new System.Drawing.Point(12, 63);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richTextBox1.Size = new System.Drawing.Size(541, 356);
            this.richTextBox1.TabIndex = 16;
            this.richTextBox1.Text = "";
            this.richTextBox1.Visible = false;
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.cmsNotifyIcon;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "Sina微博精灵";
            this.notifyIcon.Visible = true;
            this.notifyIcon.DoubleClick += new System.EventHandler(this.notifyIcon_DoubleClick);
            // 
            // cmsNotifyIcon
            // 
            this.cmsNotifyIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.打开主窗口ToolStripMenuItem,
            this.打开微博发送窗口ToolStripMenuItem});
            this.cmsNotifyIcon.Name = "cmsNotifyIcon";
            this.cmsNotifyIcon.Size = new System.Drawing.Size(185, 48);
            // 
            // 打开主窗口ToolStripMenuItem
            // 
            this.打开主窗口ToolStripMenuItem.Name = "打开主窗口ToolStripMenuItem";
            this.打开主窗口ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.打开主窗口ToolStripMenuItem.Text = "打开主窗口(Ctrl+F2)";
            this.打开主窗口ToolStripMenuItem.Click += new System.EventHandler(this.打开主窗口ToolStripMenuItem_Click);
            // 
            // 打开微博发送窗口ToolStripMenuItem
            // 
            this.打开微博发送窗口ToolStripMenuItem.Name = "打开微博发送窗口ToolStripMenuItem";
            this.打开微博发送窗口ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.打开微博发送窗口ToolStripMenuItem.Text = "打开微博发送窗口";
            this.打开微博发送窗口ToolStripMenuItem.Click += new System.EventHandler(this.打开微博发送窗口ToolStripMenuItem_Click);
            // 
            // 关于AToolStripMenuItem
            // 
            this.关于AToolStripMenuItem.Name = "关于AToolStripMenuItem";
            this.关于AToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.关于AToolStripMenuItem.Text = "关于(&A)";
            this.关于AToolStripMenuItem.Click += new System.EventHandler(this.关于AToolStripMenuItem_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(982, 640);
            this.Controls.Add(this.pl2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.PlBlog);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "小草新浪微博精灵beta 0.1";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.pl2.ResumeLayout(false);
            this.pl2.PerformLayout();
            this.cmsNotifyIcon.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
}
