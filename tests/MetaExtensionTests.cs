/*
 * Checks the Meta extension through its ITaggingExtension interface. Each test builds one with
 * Init on a folder and a language, picks a verb by position or by name, and compares the
 * comma-separated keywords GetKeywords returns. The folder is either the test binary folder, which
 * must hold keywords.doc, or a throwaway folder with translation files.
 */
using System;
using System.IO;
using TaggedFrog.Extensions;
using TaggedFrog.Extensions.Meta;
using Xunit;

namespace TaggedFrog.Tests
{
	public class MetaExtensionTests
	{
		private static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;

		private static ITaggingExtension Load(string folder, string language)
		{
			ITaggingExtension extension = new MetaExtension();
			extension.Init(folder, language);
			return extension;
		}

		[Fact]
		public void KeywordsFromFileNameSplitOnSpaceAndUnderscore()
		{
			ITaggingExtension extension = Load(Folder, "en-US");
			string verb = extension.GetVerbs()[0];
			// The expected values show the file extension dropped, and a name with no space or
			// underscore giving an empty string rather than one keyword.
			Assert.Equal("tax, report, 2012", extension.GetKeywords(verb, "tax_report 2012.pdf", false));
			Assert.Equal("", extension.GetKeywords(verb, "report.pdf", false));
		}

		[Fact]
		public void KeywordsFromMetaInformationOfTheDocument()
		{
			ITaggingExtension extension = Load(Folder, "en-US");
			string verb = extension.GetVerbs()[1];
			string doc = Path.Combine(Folder, "keywords.doc");
			string text = Path.GetTempFileName();
			File.WriteAllText(text, "tax, invoice");
			Assert.Equal("tax, invoice, 2012", extension.GetKeywords(verb, doc, false));
			Assert.Equal("", extension.GetKeywords(verb, text, false));
			// With isURL true, the same document is expected to give no keywords.
			Assert.Equal("", extension.GetKeywords(verb, doc, true));
			File.Delete(text);
		}

		[Fact]
		public void TranslationFileGivesTheVerbsAndMalformedOneTheDefaults()
		{
			string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(Path.Combine(folder, "translation"));
			File.WriteAllText(Path.Combine(folder, "translation", "meta_xx-XX.xml"),
				"<MetaTranslation><VerbName>Name words</VerbName><VerbMeta>Meta words</VerbMeta></MetaTranslation>");
			File.WriteAllText(Path.Combine(folder, "translation", "meta_yy-YY.xml"), "<MetaTranslation><VerbName>");

			ITaggingExtension extension = Load(folder, "xx-XX");
			Assert.Equal(new[] { "Name words", "Meta words" }, extension.GetVerbs());
			Assert.Equal("tax, report", extension.GetKeywords("Name words", "tax_report.pdf", false));
			// The yy-YY file breaks off after an open tag, and the expected verbs are the English
			// defaults.
			Assert.Equal(new[] { "Keywords from file name", "Keywords from file meta information" }, Load(folder, "yy-YY").GetVerbs());
			Directory.Delete(folder, true);
		}
	}
}
