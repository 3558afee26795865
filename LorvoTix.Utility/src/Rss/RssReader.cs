/*
 * Downloads an RSS feed and turns each item element into an RssEntry. The response stream is
 * loaded into a DataSet, which infers tables from the XML. Item elements become rows of an "item"
 * table, with title, description, link and pubDate as columns.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Net;
using System.Xml;

namespace LorvoTix.Utility.Rss
{
	/// <summary>
	/// Class for reading Rss feeds
	/// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification="Any long form would be more confusing than this abbreviation!")]
	public static class RssReader
	{
		/// <summary>
		/// Read a Rss Url
		/// </summary>
		/// <param name="url">Url to read from</param>
		/// <returns>Collection of Rss entries</returns>
		public static Collection<RssEntry> Read(Uri url)
		{
			Collection<RssEntry> result = new Collection<RssEntry>();
			WebRequest request = WebRequest.Create(url);
			using (DataSet dataSet = new DataSet() { Locale = CultureInfo.InvariantCulture })
			{
				// DTDs are ignored and no resolver is set, so the reader fetches no external
				// references while parsing.
				XmlReaderSettings readerSettings = new XmlReaderSettings() { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
				using (WebResponse response = request.GetResponse())
				using (XmlReader reader = XmlReader.Create(response.GetResponseStream(), readerSettings))
				{
					dataSet.ReadXml(reader);
				}

				// A feed without item elements gives an empty collection.
				if (dataSet.Tables.Contains("item"))
				{
					DataTable itemTable = dataSet.Tables["item"];

					foreach (DataRow itemRow in itemTable.Rows)
					{
						// If a row lacks one of the four columns, the indexer throws. A pubDate
						// that DateTime.Parse cannot read throws FormatException, which ends the
						// whole read.
						RssEntry entry = new RssEntry()
						{
							Title = itemRow["title"].ToString(),
							Description = itemRow["description"].ToString(),
							Link = itemRow["link"].ToString(),
							ReleaseDate = DateTime.Parse(itemRow["pubDate"].ToString(), CultureInfo.InvariantCulture)
						};

						result.Add(entry);
					}
				}
			}
			return result;
		}
	}
}
