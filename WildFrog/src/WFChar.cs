// Stand-in for the program's own WFChar, which hides its strings from a reader. Those strings
// are not decoded here and no decoder is written, so Get returns empty for every id; GetCharset
// then finds no charset in a text, and the charset of the response headers decides the encoding.
namespace WildFrog
{
    internal static class WFChar
    {
        public static string Get(int id)
        {
            return string.Empty;
        }
    }
}
