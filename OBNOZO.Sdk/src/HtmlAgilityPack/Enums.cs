/*
 * Enumerations for HTML parsing. Only HtmlElementFlag is a [Flags] type with power-of-two members,
 * so its values combine: Empty | Closed is 6. The other enums count up from 0.
 */
using System;

namespace HtmlAgilityPack
{
    public enum AttributeValueQuote
    {
        SingleQuote = 0,
        DoubleQuote = 1,
    }

    [Flags]
    public enum HtmlElementFlag
    {
        CData = 1,
        Empty = 2,
        Closed = 4,
        CanOverlap = 8,
    }

    public enum HtmlNodeType
    {
        Document = 0,
        Element = 1,
        Comment = 2,
        Text = 3,
    }

    public enum HtmlParseErrorCode
    {
        TagNotClosed = 0,
        TagNotOpened = 1,
        CharsetMismatch = 2,
        EndTagNotRequired = 3,
        EndTagInvalidHere = 4,
    }

    public enum MixedCodeDocumentFragmentType
    {
        Code = 0,
        Text = 1,
    }
}
