/*
 * Calls ShareClass's parsers and its picture download directly, with no window. The parsers refill
 * the shared lists BlogInfo, SubBlogInfo and PinLunZuanFaCount, which is why entries are added
 * before a parse: the check can then show that the lists were cleared.
 */
using System.IO;
using System.Xml;
using SinaMicroBlog;
using Xunit;

namespace MicroBlog.Tests
{
    public class ShareClassTests : TestBase
    {
        [Fact]
        public void ParsersIgnoreRootsAndNodesOfAnotherName()
        {
            // A placeholder entry is added so that Assert.Empty shows the parse cleared the list,
            // and did not just add nothing.
            ShareClass.BlogInfo.Add(new ShareClass.TBlogInfo());
            ShareClass.GetBlogInfo("<comments><comment><id>1</id></comment></comments>");
            Assert.Empty(ShareClass.BlogInfo);

            ShareClass.SubBlogInfo.Add(new ShareClass.TCommentInfo());
            ShareClass.GetSubBlogInfoXml("<statuses><status><id>1</id></status></statuses>");
            Assert.Empty(ShareClass.SubBlogInfo);

            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<status><id>7</id><screen_name>x</screen_name></status>");
            // An element named status yields no Id from GetUserInfo.
            Assert.Null(ShareClass.GetUserInfo(doc.DocumentElement).Id);
        }

        [Fact]
        public void CountsAreReadPerPost()
        {
            ShareClass.GetPinLunZuanFaCount("<counts><count><id>2</id><comments>1</comments><rt>4</rt></count><count><id>3</id><comments>2</comments><rt>0</rt></count></counts>");
            Assert.Equal("4", ShareClass.GetZuanFaCount("2"));
            Assert.Equal("2", ShareClass.GetPingLunCount("3"));
            Assert.Equal("0", ShareClass.GetZuanFaCount("3"));
            // An id with no count gives an empty string, not null or "0".
            Assert.Equal("", ShareClass.GetPingLunCount("9"));

            // An empty reply clears the counts kept from the parse above.
            ShareClass.GetPinLunZuanFaCount("");
            Assert.Empty(ShareClass.PinLunZuanFaCount);
        }

        [Fact]
        public void PicturesAreDownloadedOnceIntoImgTmp()
        {
            string url = "http://127.0.0.1:" + Server.Port + "/thumbnail/2.jpg";
            string tmp = Path.Combine(Dir, "Img", "tmp");
            string file = ShareClass.GetImgNameAndPathAndDown(url, "C");
            // The file is named by the prefix plus the URL's file name, here "C" + "2.jpg", inside
            // Img/tmp.
            Assert.Equal(Path.Combine(tmp, "C2.jpg"), file);
            Assert.True(new FileInfo(file).Length > 100);

            // Overwriting the file with three bytes shows that a second call with the same URL and
            // prefix reuses the existing file instead of downloading again.
            File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
            Assert.Equal(file, ShareClass.GetImgNameAndPathAndDown(url, "C"));
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(file));
        }
    }
}
