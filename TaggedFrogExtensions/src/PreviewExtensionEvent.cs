using System.Collections.Generic;

namespace TaggedFrog.Extensions
{
	///<summary>Extension tag event arguments.</summary>
	public class PreviewExtensionEvent
	{
		///<summary>Path to tag.</summary>
		public string Path {
			get;
			set;
		}

		///<summary>Flag indicating whether the path represents a URL.</summary>
		public bool IsURL {
			get;
			set;
		}

		///<summary>Tags.</summary>
		public List<string> Tags {
			get;
			set;
		}

		///<summary>Flag indicating whether the event has been handled.</summary>
		public bool Handled {
			get;
			set;
		}

		///<summary>Flag indicating whether to show preview.</summary>
		public bool ShowPreview {
			get;
			set;
		}

		///<summary>Event constructor.</summary>
		public PreviewExtensionEvent(string path, bool isURL, List<string> tags)
		{
			// Both flags start false, so an extension must set them to claim the event or request
			// a preview.
			Handled = false;
			ShowPreview = false;
			Path = path;
			IsURL = isURL;
			// The caller's list itself is stored, so changes made through Tags are seen by whoever
			// built the event; a null list is kept as null.
			Tags = tags;
		}
	}
}
