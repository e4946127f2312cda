/*
 * Login dialog that fills its fields from saved user settings, checks the entered name and
 * password against the API, and on success stores the account data and settings in shared state
 * before closing. On load, XmlReadWrite.ReadString fills TUser.UserState and ViewToFrm copies it
 * to the controls. A click on the login button, or the timer when auto-login is checked, creates
 * the shared ClassSina, verifies the credentials, and on success runs GetUserInfo, SaveToTUser and
 * XmlReadWrite.WriteString in that order. ShareClass.IsOnline is set to "true" only after a
 * successful login.
 */
using System;
using SinaMicroBlog;
using System.Windows.Forms;

using System.Xml;

namespace MicroBlog
{
    public partial class FrmLogin : Form
    {
        public FrmLogin()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The instance is stored in ShareClass.Sina before verification, so it stays there
            // even when the login fails.
            ShareClass.Sina = new ClassSina(tbUserName.Text, tbPwd.Text);
            //得到用户注册信息
            string msg = ShareClass.Sina.Verify_Credentials(tbUserName.Text, tbPwd.Text);
            // "Wrong" is what Verify_Credentials returns on any failure; the form stays open for
            // another attempt.
            if (msg == "Wrong")
            {
                ShareClass.ShowBox("帐号或密码错误，请重新输入.");
            }
            else
            {
                System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();//得到一个新的XML文档对象
                xmldoc.LoadXml(msg);//载入数据
                //得到根节点blog
                XmlNode xRoot = xmldoc.DocumentElement;
                ShareClass.SelfUserInfo = ShareClass.GetUserInfo(xRoot);
                // SaveToTUser must run before WriteString so the checkbox choices are already in
                // TUser.UserState when WriteString runs.
                SaveToTUser();
                XmlReadWrite.WriteString();                
                ShareClass.IsOnline = "true";
                this.Close();
            } //else            
        } //button1_Click

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close(); //frmMain_Load随后退出程序；在对话框中调用Application.Exit会使Mono的主循环无法结束
        }

        private void FrmLogin_Load(object sender, EventArgs e)
        {
            XmlReadWrite.ReadString();
            ViewToFrm();
        }

        //将tUser集合写到界面上
        private void ViewToFrm()
        {
            tbUserName.Text = TUser.UserState.UserName;
            // Only the exact string "true" counts as on; any other stored value leaves the
            // password box empty.
            if (TUser.UserState.IsSave == "true")
            {
                tbPwd.Text = TUser.UserState.UserPwd;
                chkSavePwd.Checked = true;
            }
            else
            {
                tbPwd.Text = "";
                chkSavePwd.Checked = false;
            }
            if (TUser.UserState.AutoLogin == "true")
                chkLogin.Checked = true;
            else
                chkLogin.Checked = false;
        } //ViewToFrm

        //界面数据到tUser集合
        private void SaveToTUser()
        {
            TUser.UserState.UserName = tbUserName.Text;
            if (chkSavePwd.Checked)
            {
                TUser.UserState.UserPwd = tbPwd.Text;
                TUser.UserState.IsSave = "true";
            }
            else
            {
                // Unchecking "save password" also clears any previously stored password.
                TUser.UserState.UserPwd = "";
                TUser.UserState.IsSave = "false";
            } //else
            if (chkLogin.Checked)
                TUser.UserState.AutoLogin = "true";
            else
                TUser.UserState.AutoLogin = "false";
        } //SaveToTUser

        int timerCount = 0; //计数器

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The count advances only while auto-login is checked; unchecking it pauses the count
            // without resetting it.
            if (!(chkLogin.Checked)) return;
            timerCount++;
            // With the 1000 ms interval, the sixth counted tick (about six seconds) triggers the
            // login; the timer is switched off first, so a failed login is not retried every
            // second.
            if (timerCount > 5)
            {
                timer1.Enabled = false;
                button1_Click(sender, e);
            } //if

        } //timer1_Tick

        //取得自身信息XML
        private void SaveSelfInfo(string Xml)
        {
            XmlDocument xmldoc = new XmlDocument();//得到一个新的XML文档对象
            xmldoc.LoadXml(Xml);//载入数据
            //得到根节点blog
            XmlNode xRoot = xmldoc.DocumentElement;
        } //SaveSelfInfo
    } //FrmLogin
} //MicroBlog
