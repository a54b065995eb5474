/*
 * Declares three exception types, each with an empty constructor and one passing a message to
 * Exception; they add no data and differ only by type.
 */
using System;

namespace WildFrog
{
    public class WFFileFormatIncorrectException : Exception
    {
        public WFFileFormatIncorrectException() { }
        public WFFileFormatIncorrectException(string msg) : base(msg) { }
    }

    public class WFFileVersionIncorrectException : Exception
    {
        public WFFileVersionIncorrectException() { }
        public WFFileVersionIncorrectException(string msg) : base(msg) { }
    }

    public class WFTagNameExistException : Exception
    {
        public WFTagNameExistException() { }
        public WFTagNameExistException(string msg) : base(msg) { }
    }
}
