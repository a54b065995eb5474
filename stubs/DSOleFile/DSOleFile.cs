// Replacement of the DSOleFile COM component (a reader of OLE document properties), which can't
// be had off Windows. It has only the members MetaExtension calls, and reads the real file: the
// Keywords property of the "\u0005SummaryInformation" property set of an OLE compound file.
using System;
using System.IO;
using System.Text;
using OpenMcdf;

namespace DSOleFile
{
	/// <summary>Document properties read from a file.</summary>
	public class DocumentProperties
	{
		/// <summary>Keywords, or null when the document has none.</summary>
		public string Keywords { get; internal set; }
	}

	/// <summary>Reads the document properties of an OLE compound file.</summary>
	public class PropertyReaderClass
	{
		private const int PidCodePage = 1;
		private const int PidKeywords = 5;
		private const int VtLpstr = 0x1E;

		/// <summary>Reads the properties; throws when the file is not a compound file.</summary>
		public DocumentProperties GetDocumentProperties(string path)
		{
			byte[] data;
			using (RootStorage root = RootStorage.OpenRead(path))
			using (Stream stream = root.OpenStream("\u0005SummaryInformation"))
			using (MemoryStream ms = new MemoryStream())
			{
				stream.CopyTo(ms);
				data = ms.ToArray();
			}

			// The stream header (byte order, version, system, CLSID, set count) is 28 bytes, then
			// the first set's FMTID (16 bytes) and its offset.
			int set = BitConverter.ToInt32(data, 44);
			int count = BitConverter.ToInt32(data, set + 4);
			int codePage = Encoding.Default.CodePage;
			int keywords = -1;
			for (int i = 0; i < count; i++)
			{
				int id = BitConverter.ToInt32(data, set + 8 + i * 8);
				int offset = set + BitConverter.ToInt32(data, set + 12 + i * 8);
				if (id == PidCodePage)
					codePage = BitConverter.ToUInt16(data, offset + 4);
				else if (id == PidKeywords && BitConverter.ToUInt16(data, offset) == VtLpstr)
					keywords = offset;
			}

			DocumentProperties result = new DocumentProperties();
			if (keywords != -1)
			{
				int size = BitConverter.ToInt32(data, keywords + 4);
				result.Keywords = Encoding.GetEncoding(codePage).GetString(data, keywords + 8, size).TrimEnd('\0');
			}
			return result;
		}
	}
}
