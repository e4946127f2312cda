/*
 * Reads ShareClass.ReComment twice: on Shown to set the title and quote the source text, and on
 * send to pick the call and its ids. ReComment must therefore be set before the form is shown and
 * stay the same until sending. After a successful length check the form closes. After a failed one
 * it stays open for editing.
 */
using System;
using System.Windows.Forms;
using SinaMicroBlog;

namespace MicroBlog
{
    /// <summary>
    /// 转发微博(A)，评论微博(B)，回复评论(C)，类型和对象由ShareClass.ReComment给出
    /// </summary>
    public partial class frmReComment : Form
    {
        public frmReComment()
        {
            InitializeComponent();
        }

        private void frmReComment_Shown(object sender, EventArgs e)
        {
            // Any type other than "A" or "B" gets the reply title.
            if (ShareClass.ReComment.type == "A")
                this.Text = "转发微博";
            else if (ShareClass.ReComment.type == "B")
                this.Text = "评论微博";
            else
                this.Text = "回复评论";
            // Only type "C" quotes the comment held at SubBlogInfo[F_LocalId]. Every other type
            // quotes the blog itself.
            if (ShareClass.ReComment.type == "C")
                lblSource.Text = ShareClass.SubBlogInfo[ShareClass.ReComment.F_LocalId].Text;
            else
                lblSource.Text = ShareClass.ReComment.Blog.Text;
        } //frmReComment_Shown

        private void button1_Click(object sender, EventArgs e)
        {
            string Text = tbText.Text;
            string id = ShareClass.ReComment.Blog.Id;
            if (ShareClass.ReComment.type == "A")
            {
                // A repost has only an upper limit, so empty text is allowed here. Comments below
                // need at least one character.
                if (Text.Length > 120)
                {
                    ShareClass.ShowBox("转发的内容不可以大于120个汉字!");
                    return;
                }
                ShareClass.Sina.RePost(id, Text);
            }
            else
            {
                if (Text.Length < 1 || Text.Length > 120)
                {
                    ShareClass.ShowBox("评论不能小于1个汉字或大于120个汉字!");
                    return;
                }
                // For a reply, the call gets both the blog id and the Id of the comment at
                // SubBlogInfo[F_LocalId].
                if (ShareClass.ReComment.type == "B")
                    ShareClass.Sina.PostComment(id, Text);
                else
                    ShareClass.Sina.ReplyComment(id, ShareClass.SubBlogInfo[ShareClass.ReComment.F_LocalId].Id, Text);
            }
            this.Close();
        } //button1_Click
    } //frmReComment
} //MicroBlog
