using System.Xml;
using System.Collections.Generic;

namespace CorporateScreenSaver.Rss
{
    /// <summary>
    /// Represents an RSS 2.0 Specification &lt;channel&gt; XML element.
    /// </summary>
    public class RssChannel
    {
        private readonly string title;
        private readonly string link;
        private List<RssItem> items;

        /// <summary>
        /// Gets a channel name.
        /// </summary>
        public string Title
        {
            get { return title; }
        }

        /// <summary>
        /// Gets a link to the channel.
        /// </summary>
        public string Link
        {
            get { return link; }
        }

        /// <summary>
        /// Gets all channel items
        /// </summary>
        public IList<RssItem> Items
        {
            get { return items.AsReadOnly(); }
        }

        internal RssChannel(XmlNode channelNode)
        {
            items = new List<RssItem>();
            
            title = channelNode.SelectSingleNode("title").InnerText;
            link = channelNode.SelectSingleNode("link").InnerText;

            XmlNodeList itemNodes = channelNode.SelectNodes("item");
            foreach (XmlNode itemNode in itemNodes)
            {
                items.Add(new RssItem(itemNode));
            }
        }

    }
}
