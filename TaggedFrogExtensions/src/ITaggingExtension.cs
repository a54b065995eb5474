namespace TaggedFrog.Extensions
{
	///<summary>Availble things to auto-tag a path.</summary>
	public interface ITaggingExtension
	{
		//--- Methods ---

		/// <summary>Initialize the extension.</summary>
		/// <param name="executingPath">Path to extension plugin that was executed.</param>
		/// <param name="language">Language code (ie "en-US").</param>
		void Init(string executingPath, string language);

		/// <summary>List supported verbs.</summary>
		/// <returns>Listing of tag verbs, or 'null' for custom only.</returns>
		string[] GetVerbs();

		/// <summary>Get keywords to tag path.</summary>
		/// <param name="verb">Generic type of path to tag.</param>
		/// <param name="path">Path (local or URL).</param>
		/// <param name="isURL">Path hint, <c>true</c> for URL. Hint helps disambigous URLs that look like paths.</param>
		/// <returns>Keywords (if any) separated by semicolon, but null for handling custom.</returns>
		string GetKeywords(string verb, string path, bool isURL);

		/// <summary>Hint shown next to each verb.</summary>
		string GetHint(string verb);

		/// <summary>Is setup required.</summary>
		/// <param name="verb">Generic type of path to tag.</param>
		/// <returns><c>true</c> showing setup is required.</returns>
		bool IsSetupNeeded(string verb);

		/// <summary>Show setup.</summary>
		/// <param name="verb">Generic type of path to tag.</param>
		/// <returns><c>true</c> changed was made during setup and re-verify needed.</returns>
		bool ShowSetup(string verb);
	}
}
