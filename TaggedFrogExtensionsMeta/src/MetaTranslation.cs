using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace TaggedFrog.Extensions.Meta
{
	/// <summary>
	/// Translation file for the Meta extension
	/// </summary>
	public class MetaTranslation
	{
		/// <summary>
		/// Translation for the Verb "Keywords from file name"
		/// </summary>
		public string VerbName = "Keywords from file name";

		/// <summary>
		/// Translation for the Verb "Keywords from file meta information"
		/// </summary>
		public string VerbMeta = "Keywords from file meta information";

		/// <summary>
		/// Loads the translation for the requested language
		/// </summary>
		/// <param name="path">The path to the translation file</param>
		/// <returns>The requested translation information</returns>
		public static MetaTranslation Load(string path)
		{
			try
			{
				using (FileStream s = new FileStream(path, FileMode.Open, FileAccess.Read))
				{
					XmlReaderSettings settings = new XmlReaderSettings();
					// Prohibiting DTDs and clearing the resolver keeps the translation file from
					// pulling in external content.
					settings.DtdProcessing = DtdProcessing.Prohibit;
					settings.XmlResolver = null;
					using (XmlReader reader = XmlReader.Create(s, settings))
					{
						XmlSerializer x = new XmlSerializer(typeof (MetaTranslation));
						return (MetaTranslation) x.Deserialize(reader);
					}
				}				
			}
			catch
			{
				// Any failure, including a missing file or malformed XML, returns defaults; fields
				// absent from the XML also keep their English defaults.
				return new MetaTranslation();
			}
		}
	}
}
