using System.Xml;	// includes XmlNode class
using System.IO;

namespace BelriRix
{
	/// <summary>
	/// Loads BelriRix.xml from the current working directory at construction; if the file is
	/// missing or malformed, the constructor throws, closing what it opened.
	/// </summary>
	class Reader : IDocument, IReader
	{
		/// <summary>
		/// Static fields, so a second Reader replaces the stream and document for every holder of
		/// the first.
		/// </summary>
		private static StreamReader
			m_Stream = null;

		private static XmlDocument
			m_Doc = null;

		private static XmlTextReader
			m_Reader;

		public Reader()
		{
			m_Stream = new StreamReader("BelriRix.xml");
			m_Reader = new XmlTextReader(m_Stream);
			// Setting the resolver to null stops the document from loading external DTDs or
			// entities.
			m_Reader.XmlResolver = null;

			XmlDocument doc = new XmlDocument();
			try
			{
				doc.Load(m_Reader);
			}
			catch
			{
				Close();
				throw;
			}
			m_Doc = doc;
		}

		public void Close()
		{
			m_Reader.Close();
			m_Stream.Close();
		}

		#region IReader Members: Property
		XmlTextReader IReader.Reader
		{
			get
			{
				return m_Reader;
			}
		}
		#endregion

		#region IDocument Members: Property
		XmlDocument IDocument.Doc
		{
			get
			{
				return m_Doc;
			}
		}
		#endregion
	}
}
