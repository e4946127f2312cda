namespace MicroBlog
{
    partial class frmHelp
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tbHelp = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tbHelp
            // 
            this.tbHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbHelp.Multiline = true;
            this.tbHelp.Name = "tbHelp";
            this.tbHelp.ReadOnly = true;
            this.tbHelp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbHelp.TabIndex = 0;
            this.tbHelp.Text = "登陆：输入新浪微博的帐号和密码，点 登 陆。选中 保存密码 后下次启动自动填入密码，选中 自动登陆 后约六秒自动登陆。\r\n\r\n" +
                "微博列表：登陆后显示你和你关注的人的微博。菜单 更新 → 好友更新 重新读取，更新 → 最新20条 显示所有人最新的20条微博。点用户名显示该用户的微博。\r\n\r\n" +
                "发表：在列表上方的输入框中输入1到120个汉字，点 发 表。\r\n\r\n" +
                "评论：点 评论:N 在右边显示这条微博和它的评论，在输入框中写评论后点 评 论；点某条评论的 评论 回复它。\r\n\r\n" +
                "转发：点 转发:N，可以加上自己的话。菜单 发送 → 转发微博 / 评论微博 / 评论其它评论 对最后选中的微博或评论进行操作。\r\n\r\n" +
                "收藏：点 收藏它。\r\n\r\n" +
                "图片：点微博中的小图查看大图，另存为... 保存成jpg文件。点微博中的链接用浏览器打开。\r\n\r\n" +
                "发送窗口：菜单 发送 → 微博信息，托盘菜单 打开微博发送窗口，或者按 Ctrl+F2。可以选一张图片一起发表。\r\n\r\n" +
                "个人资料：菜单 设置 → 个人资料，修改昵称、性别、省份、城市、简介，或者更换头像。\r\n\r\n" +
                "托盘：最小化时主窗口隐藏到托盘，双击托盘图标或者用托盘菜单 打开主窗口 恢复。";
            // 
            // frmHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 360);
            this.Controls.Add(this.tbHelp);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHelp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "帮助";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tbHelp;
    }
}
