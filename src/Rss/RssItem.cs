using System.Xml;

namespace CorporateScreenSaver.Rss
{
    /// <summary>
    /// Represents an RSS 2.0 Specification &lt;item&gt; XML element.
    /// </summary>
    public class RssItem
    {
        private readonly string title;

        /// <summary>
        /// Gets an item title.
        /// </summary>
        public string Title
        {
            get { return title; }
        }

        internal RssItem(XmlNode itemNode)
        {
            title = itemNode.SelectSingleNode("title").InnerText;
        }

    }
}
