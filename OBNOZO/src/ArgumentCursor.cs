/*
 * Forward cursor over command-line arguments (StringArrayEnumerator) or over the characters of one
 * grouped switch (StringCharReader). Current is the element under the cursor, Next the one after it
 * (null on the last), and Remainder everything after the current element.
 */
internal interface ArgumentCursor
{
    string Current { get; }
    string Next { get; }
    bool IsLast { get; }
    bool MoveNext();
    bool MovePrevious();
    string Remainder();
}
