// Example host: does the part of the program that loads the Meta extension, and downloads a page
// with WildFrog.
using System;
using System.IO;
using TaggedFrog.Extensions;
using TaggedFrog.Extensions.Meta;
using WildFrog;

namespace TaggedFrog.Example
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			// The tag command needs at least a language, and with no paths after it the loop is
			// skipped and 0 is still returned.
			if (args.Length >= 2 && args[0] == "tag")
			{
				ITaggingExtension extension = new MetaExtension();
				extension.Init(Path.GetDirectoryName(typeof(MetaExtension).Assembly.Location), args[1]);
				for (int i = 2; i < args.Length; i++)
				{
					// Only these two prefixes, compared case-sensitively, mark an argument as a
					// URL for GetKeywords.
					bool isURL = args[i].StartsWith("http://") || args[i].StartsWith("https://");
					Console.WriteLine(args[i]);
					foreach (string verb in extension.GetVerbs())
						Console.WriteLine("  {0}: {1}", verb, extension.GetKeywords(verb, args[i], isURL));
				}
				return 0;
			}
			if (args.Length == 2 && args[0] == "page")
			{
				Console.WriteLine(WebFrog.DownloadPage(args[1]));
				return 0;
			}
			// Any other argument shape, including page with extra arguments, ends here with exit
			// code 2.
			Console.Error.WriteLine("usage: Example.exe tag LANGUAGE PATH... | page URL");
			return 2;
		}
	}
}
