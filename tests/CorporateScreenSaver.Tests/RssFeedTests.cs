/*
 * Checks that RssFeed reads a channel and its item titles from a string and from a file URI, and
 * that text which is not XML throws.
 */
using System.IO;
using System.Text;
using System.Xml;
using CorporateScreenSaver.Rss;
using Xunit;

namespace CorporateScreenSaver.Tests
{
    public class RssFeedTests
    {
        /// <summary>
        /// Also used by the screen saver form tests; "utf-8" occurs only in the XML declaration,
        /// which the encoding test relies on when replacing it.
        /// </summary>
        internal const string Feed = "<?xml version=\"1.0\" encoding=\"utf-8\"?><rss version=\"2.0\"><channel>"
            + "<title>Wiadomości</title><link>http://localhost/</link>"
            + "<item><title>Pierwsza</title></item><item><title>Druga</title></item></channel></rss>";

        [Fact]
        public void FromTextReadsTheChannelAndEachItemTitle()
        {
            RssChannel channel = RssFeed.FromText(Feed).MainChannel;

            Assert.Equal("Wiadomości", channel.Title);
            Assert.Equal("http://localhost/", channel.Link);
            Assert.Equal(new[] { "Pierwsza", "Druga" }, new[] { channel.Items[0].Title, channel.Items[1].Title });
            Assert.Equal(2, channel.Items.Count);
        }

        [Theory]
        [InlineData("utf-8")]
        [InlineData("iso-8859-2")]
        public void FromUriReadsAFeedFileInItsDeclaredEncoding(string encoding)
        {
            string path = Path.GetTempFileName();
            // The bytes match the declared encoding, and the title's non-ASCII letter is encoded
            // differently in the two encodings, so the title reads back correctly only if the
            // declaration is honoured.
            File.WriteAllBytes(path, Encoding.GetEncoding(encoding).GetBytes(Feed.Replace("utf-8", encoding)));

            // AbsoluteUri turns the temporary file path into a file URI.
            RssFeed feed = RssFeed.FromUri(new System.Uri(path).AbsoluteUri);

            Assert.Equal("Wiadomości", feed.MainChannel.Title);
            Assert.Equal("Druga", feed.MainChannel.Items[1].Title);
            File.Delete(path);
        }

        [Fact]
        public void FromTextThrowsOnTextThatIsNotXml()
        {
            Assert.ThrowsAny<XmlException>(() => RssFeed.FromText("to nie jest XML"));
        }
    }
}
