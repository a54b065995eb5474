using System;

namespace TaggedFrog.Extensions.Meta
{
	/// <summary>
	/// Extension for automatic tagging based on a documents meta information
	/// </summary>
	public class MetaExtension : ITaggingExtension
	{
		#region Private Variables

		/// <summary>
		/// Null until Init runs, so every other member that reads it must only be called after
		/// Init.
		/// </summary>
		private MetaTranslation m_current = null;

		#endregion

		#region ITaggingExtension Members

		/// <summary>
		/// Initializes the ekstension
		/// </summary>
		/// <param name="executingPath">The creators excecution path</param>
		/// <param name="language">The users language</param>
		public void Init(string executingPath, string language)
		{
			// A missing or unreadable file for the language still yields the built-in English
			// texts, because Load falls back instead of throwing.
			m_current = MetaTranslation.Load(string.Format("{0}" + @"\translation\meta_{1}.xml", executingPath, language));
		}

		/// <summary>
		/// Gets all verbs supported by the extension
		/// </summary>
		/// <returns></returns>
		public string[] GetVerbs()
		{
			// The order and texts here are what GetKeywords compares against, so the verbs passed
			// back must match these translated strings exactly.
			return new string[] { m_current.VerbName, m_current.VerbMeta };
		}

		/// <summary>
		/// Gets a list of suggested keywords for a file or url
		/// </summary>
		/// <param name="verb">The verb that should be processed</param>
		/// <param name="path">An url or path of the file that should be tagged</param>
		/// <param name="isURL">Is the supplied path an url</param>
		/// <returns>A list of suggested keywords for the file</returns>
		public string GetKeywords(string verb, string path, bool isURL)
		{
			//keywords are not currently available
			if (isURL)
				return string.Empty;

			string result = string.Empty;

			//should keywords be extracted from the filename
			if (verb.Equals(m_current.VerbName))
			{
				try
				{
					string name = System.IO.Path.GetFileNameWithoutExtension(path);
					string[] keys = name.Split(new char[] {' ', '_'}, StringSplitOptions.RemoveEmptyEntries);
					// A name with a single word gives no suggestion, e.g. "report.pdf" returns
					// empty while "tax_report 2012.pdf" returns "tax, report, 2012".
					if (keys.Length > 1)
						result = string.Join(", ",keys);
				}
				catch {}
			}
			//should keywords be exctracted from meta information in the file
			else if (verb.Equals(m_current.VerbMeta))
			{
				try
				{
					// Any failure reading properties, such as a file DSOleFile cannot open, is
					// swallowed and leaves the result empty.
					DSOleFile.PropertyReaderClass reader = new DSOleFile.PropertyReaderClass();
					DSOleFile.DocumentProperties docprop = reader.GetDocumentProperties(path);
					if (docprop.Keywords == null)
						result = string.Empty;
					else
					{
						string[] keys = docprop.Keywords.Split(new char[]{' ', ',', ';'}, StringSplitOptions.RemoveEmptyEntries);
						// Unlike file names, a single keyword is kept; "a;b c" becomes "a, b, c".
						if (keys.Length == 1)
							result = keys[0];
						else if (keys.Length > 1)
							result = string.Join(", ", keys);
					}
					docprop = null;
					reader = null;
				}
				catch {}
			}

			// An unknown verb falls through both branches and returns empty.
			return result;
		}

		/// <summary>
		/// Gets a hint shown to the user when hovering over a verb
		/// </summary>
		/// <param name="verb">The verb that should be processed</param>
		/// <returns>The displayed hint</returns>
		public string GetHint(string verb)
		{
			return string.Empty;
		}

		/// <summary>
		/// Is setup needed
		/// </summary>
		/// <param name="verb">The verb that should be examined</param>
		/// <returns>Is setup needed</returns>
		public bool IsSetupNeeded(string verb)
		{
			return false;
		}

		/// <summary>
		/// Shows a setup form where the user can select different plugin behaviors
		/// </summary>
		/// <param name="verb">The verb that should be processed</param>
		/// <returns>Is show setup available</returns>
		public bool ShowSetup(string verb)
		{
			return false;
		}

		#endregion
	}
}
