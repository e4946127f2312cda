/*
 * Holds one static TAppTool shared as the current user's state.
 */
namespace MicroBlog
{
    class TUser
    {
        public static TAppTool UserState;
    }
}
