using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Net;

namespace CorporateScreenSaver.Rss
{
    /// <summary>
    /// Represents an RSS feed.
    /// <para>This type is read-only; it can only be initialized with <see cref="FromUri"/> or <see cref="FromText"/>.</para>
    /// </summary>
    public class RssFeed
    {
        private List<RssChannel> channels;

        /// <summary>
        /// Gets a list of channels this RSS feed refers to. It is usually just 1 channel.
        /// </summary>
        public IList<RssChannel> Channels
        {
            get { return channels.AsReadOnly(); }
        }

        /// <summary>
        /// Gets the first channel of <see cref="Channels"/>. It is usually the only channel available.
        /// </summary>
        public RssChannel MainChannel
        {
            get { return Channels[0]; }
        }

        private RssFeed(XmlNode xmlNode)
        {
            channels = new List<RssChannel>();

            XmlNode rssNode = xmlNode.SelectSingleNode("rss");
            
            XmlNodeList nodes = rssNode.SelectNodes("channel");
            foreach (XmlNode node in nodes)
            {
                RssChannel channel = new RssChannel(node);
                channels.Add(channel);
            }
        }

       
        public static RssFeed FromUri(string uri)
        {
            XmlDocument xdoc;

            WebClient webClient = new WebClient();

            try
            {
                byte[] data = webClient.DownloadData(uri);
                xdoc = new XmlDocument();
                xdoc.XmlResolver = null;
                xdoc.Load(new MemoryStream(data));
                return new RssFeed(xdoc);
            }
            catch { }

            using (Stream stream = webClient.OpenRead(uri))
            {
                TextReader tr = new StreamReader(stream);
                XmlTextReader xmlReader = new XmlTextReader(tr);
                xmlReader.XmlResolver = null;

                xdoc = new XmlDocument();
                xdoc.XmlResolver = null;
                xdoc.Load(xmlReader);                
            }
            return new RssFeed(xdoc);
        }


        /// <summary>
        /// Creates a new <see cref="RssFeed"/> from specified string text in RSS format. The string must be valid XML.
        /// </summary>
        /// <param name="rssText">RSS string to create <see cref="RssFeed"/> from. Must be valid. </param>
        public static RssFeed FromText(string rssText)
        {
            XmlDocument xdoc = new XmlDocument();
            xdoc.XmlResolver = null;
            xdoc.LoadXml(rssText);
            return new RssFeed(xdoc);
        }
    }
}
