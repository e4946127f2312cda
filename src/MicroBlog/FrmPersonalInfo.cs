/*
 * Loads the signed-in user's profile into the form each time it is shown and sends edits back.
 * ViewToFrm copies ShareClass.SelfUserInfo into the controls. Saving the text fields and changing
 * the avatar both end in SaveSelfInfo. It parses the string that the ShareClass.Sina call returns
 * as an XML user, replaces SelfUserInfo with it, and redraws the form. The form therefore always
 * shows whatever the server answered, not what was typed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using SinaMicroBlog;

namespace MicroBlog
{
    /// <summary>
    /// 查看和修改个人资料与头像
    /// </summary>
    public partial class FrmPersonalInfo : Form
    {
        public FrmPersonalInfo()
        {
            InitializeComponent();
        }

        private void FrmPersonalInfo_Shown(object sender, EventArgs e)
        {
            ViewToFrm();
        }

        //将自身信息写到界面上
        private void ViewToFrm()
        {
            picImg.Load(ShareClass.SelfUserInfo.Img);
            tbName.Text = ShareClass.SelfUserInfo.Name;
            // A Sex other than "m" or "f" leaves both radio buttons unchecked.
            rbMale.Checked = ShareClass.SelfUserInfo.Sex == "m";
            rbFemale.Checked = ShareClass.SelfUserInfo.Sex == "f";
            tbProvince.Text = ShareClass.SelfUserInfo.Province;
            tbCity.Text = ShareClass.SelfUserInfo.City;
            tbInfo.Text = ShareClass.SelfUserInfo.Info;
        } //ViewToFrm

        //用返回的<user>刷新自身信息
        private void SaveSelfInfo(string Xml)
        {
            XmlDocument xmldoc = new XmlDocument();
            // LoadXml throws on text that is not well-formed XML, and it does so before
            // SelfUserInfo is replaced.
            xmldoc.LoadXml(Xml);
            ShareClass.SelfUserInfo = ShareClass.GetUserInfo(xmldoc.DocumentElement);
            ViewToFrm();
        } //SaveSelfInfo

        private void button1_Click(object sender, EventArgs e)
        {
            // Sex stays "" when neither radio button is checked, and that empty value is what gets
            // sent.
            string Sex = "";
            if (rbMale.Checked) Sex = "m";
            if (rbFemale.Checked) Sex = "f";
            SaveSelfInfo(ShareClass.Sina.UpdateUserInfo(tbName.Text, Sex, tbProvince.Text, tbCity.Text, tbInfo.Text));
        } //button1_Click

        private void button2_Click(object sender, EventArgs e)
        {
            digOpen.ShowDialog();
        } //button2_Click

        /// <summary>
        /// FileOk fires only after the user confirms a file, so cancelling the dialog uploads
        /// nothing.
        /// </summary>
        private void digOpen_FileOk(object sender, CancelEventArgs e)
        {
            SaveSelfInfo(ShareClass.Sina.UpdateImg(digOpen.FileName));
        } //digOpen_FileOk
    } //FrmPersonalInfo
} //MicroBlog
