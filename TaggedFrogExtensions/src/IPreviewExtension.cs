using System.Windows.Forms;

namespace TaggedFrog.Extensions
{
	///<summary>Availble things to preview.</summary>
	public interface IPreviewExtension
	{
		//--- Methods ---

		/// <summary>Initialize the extension.</summary>
		/// <param name="executingPath">Path to extension plugin that was executed.</param>
		/// <param name="language">Language code (ie "en-US").</param>
		void Init(string executingPath, string language);

		/// <summary>Close and cleanup the extension.</summary>
		void Close();

		/// <summary>Click action for items.</summary>
		/// <param name="e">Extension event information.</param>
		void DoClick(PreviewExtensionEvent e);

		/// <summary>Double click for path.</summary>
		/// <param name="e">Extension event information.</param>
		void DoDblClick(PreviewExtensionEvent e);

		/// <summary>Show preview.</summary>
		void Show(Control host);

		/// <summary>Hide preview.</summary>
		void Hide();

		/// <summary>Is setup required.</summary>
		/// <param name="verb">Prefix or custom part of the tag name.</param>
		/// <returns><c>true</c> showing setup is required.</returns>
		bool IsSetupNeeded(string verb);

		/// <summary>Show setup.</summary>
		/// <param name="verb">Prefix or custom part of the tag name.</param>
		/// <returns><c>true</c> changed was made during setup and re-verify needed.</returns>
		bool ShowSetup(string verb);
	}
}
