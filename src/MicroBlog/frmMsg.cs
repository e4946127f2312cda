/*
 * Posts the text in tbText, with an optional picture. The chosen picture's path lives only in
 * lblPic.Text, so an empty label means no picture. button2 checks the length, picks uploadMessage
 * or uploadMessageAndPic by that label, then closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SinaMicroBlog;

namespace MicroBlog
{
    /// <summary>
    /// 微博发送窗口，可以带一张图片
    /// </summary>
    public partial class frmMsg : Form
    {
        public frmMsg()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            digOpen.ShowDialog();
        } //button1_Click

        private void digOpen_FileOk(object sender, CancelEventArgs e)
        {
            lblPic.Text = digOpen.FileName;
        } //digOpen_FileOk

        private void button2_Click(object sender, EventArgs e)
        {
            string Text = tbText.Text;
            // Length counts UTF-16 chars, so 120 Chinese or 120 Latin characters both pass. Text
            // of 0 or 121 chars shows the box and leaves the form open.
            if (Text.Length < 1 || Text.Length > 120)
            {
                ShareClass.ShowBox("发表的微博不可以小于1个汉字或大于120个汉字!");
                return;
            }
            if (lblPic.Text == "")
                ShareClass.Sina.uploadMessage(Text);
            else
                ShareClass.Sina.uploadMessageAndPic(Text, lblPic.Text);
            this.Close();
        } //button2_Click
    } //frmMsg
} //MicroBlog
