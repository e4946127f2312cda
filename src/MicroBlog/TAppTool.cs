/*
 * A value type of four public strings, copied whole on assignment.
 */
namespace MicroBlog
{
    //AppTool.xml中保存的登陆设置
    public struct TAppTool
    {
        public string UserName;
        public string UserPwd;
        public string IsSave;
        public string AutoLogin;
    }
}
