/*
 * Parses command-line arguments against an array of SwitchForm and records what it finds in a
 * SwitchResult at the same index. Arguments that are not switches, and every argument after "--",
 * are collected in NonSwitchStrings. The numSwitches given to the constructor must not exceed the
 * length of switchForms, because matching loops over _switches but indexes switchForms. Results
 * are read through the indexer once ParseStrings has run. ParseCommand separately matches a
 * command word against CommandForm entries.
 */
namespace SevenZip.CommandLineParser
{
    using System;
    using System.Collections;

    public class Parser
    {
        private SwitchResult[] _switches;
        public ArrayList NonSwitchStrings = new System.Collections.ArrayList();

        public Parser(int numSwitches)
        {
            _switches = new SwitchResult[numSwitches];
            for (int i = 0; i < numSwitches; i++)
                _switches[i] = new SwitchResult();
        }
        /// <summary>
        /// Returns false only for an empty argument or one that does not start with '-' or '/'.
        /// Otherwise it consumes the whole argument or throws.
        /// </summary>
        private bool WasPostStringID(string s, SwitchForm[] switchForms)
        {
            int len = s.Length;
            if (len == 0)
                return false;
            int pos = 0;
            if (!IsItSwitchChar(s[pos]))
                return false;
            while (pos < len)
            {
                // One leading switch character is skipped before each switch, so an argument can
                // chain several switches. For example, "-ab" with IDs "a" and "b" sets both, and
                // "-a-b" does the same.
                if (IsItSwitchChar(s[pos]))
                    pos++;
                const int kEmptyIndex = -1;
                int matchedSwitchIndex = 0;
                int maxLen = kEmptyIndex;
                int switchIndex;
                for (switchIndex = 0; switchIndex < _switches.Length;
                    switchIndex++)
                {
                    int idNoLen = switchForms[switchIndex].IDString.Length;
                    // Picks the longest ID that matches at pos, ignoring case, and on a tie in
                    // length the earlier index wins. For example, with IDs "s" and "sfx", the
                    // argument "-sfx" selects "sfx".
                    if (idNoLen > maxLen && pos + idNoLen <= len)
                        if (String.Compare(switchForms[switchIndex].IDString,
                            0, s, pos, idNoLen, true) == 0)
                        {
                            matchedSwitchIndex = switchIndex;
                            maxLen = idNoLen;
                        }
                }
                if (maxLen == kEmptyIndex)
                    throw new Exception("maxLen == kEmptyIndex");
                SwitchResult switchResult = _switches[matchedSwitchIndex];
                SwitchForm switchForm = switchForms[matchedSwitchIndex];
                // A switch not marked Multi that appears twice, even within one argument, throws.
                if ((!switchForm.Multi) && switchResult.ThereIs)
                    throw new Exception("switch must be single");
                switchResult.ThereIs = true;
                pos += maxLen;
                int remainLen = len - pos;
                switch (switchForm.Type)
                {
                    case SwitchType.UnLimitedPostString:
                    case SwitchType.LimitedPostString:
                        {
                            int minLen = switchForm.MinLen;
                            if (remainLen < minLen)
                                throw new Exception("switch is not full;");
                            // An unlimited post string takes the whole rest of the argument and
                            // ends parsing of that argument.
                            if (switchForm.Type == SwitchType.UnLimitedPostString)
                            {
                                switchResult.PostStrings.Add(s.Substring(pos));
                                return true;
                            }
                            // The first MinLen characters are taken whatever they are, and then up
                            // to MaxLen characters in total, stopping early at '-' or '/'. For
                            // example, with MinLen 1 and MaxLen 3, "-mxyz" gives "xyz", while
                            // "-mx-y" gives "x" and then parses "-y" as a new switch.
                            String stringSwitch = s.Substring(pos, minLen);
                            pos += minLen;
                            for (int i = minLen; i < switchForm.MaxLen && pos < len; i++, pos++)
                            {
                                char c = s[pos];
                                if (IsItSwitchChar(c))
                                    break;
                                stringSwitch += c;
                            }
                            switchResult.PostStrings.Add(stringSwitch);
                            break;
                        }
                    case SwitchType.PostMinus:
                        if (remainLen == 0)
                            switchResult.WithMinus = false;
                        else
                        {
                            // A trailing '-' is consumed and sets WithMinus; any other character
                            // is left to be read as the next switch.
                            switchResult.WithMinus = (s[pos] == '-');
                            if (switchResult.WithMinus)
                                pos++;
                        }
                        break;
                    case SwitchType.PostChar:
                        if (remainLen < switchForm.MinLen)
                            throw new Exception("switch is not full;");
                        string charSet = switchForm.PostCharSet;
                        const int kEmptyCharValue = -1;
                        if (remainLen == 0)
                            switchResult.PostCharIndex = kEmptyCharValue;
                        else
                        {
                            // For example, with charSet "abc", "-zb" gives index 1. A character
                            // not in the set gives -1 and is not consumed, so it is matched as the
                            // next switch.
                            int index = charSet.IndexOf(s[pos]);
                            if (index < 0)
                                switchResult.PostCharIndex = kEmptyCharValue;
                            else
                            {
                                switchResult.PostCharIndex = index;
                                pos++;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            return true;
        }
        /// <summary>
        /// Exceptions from WasPostStringID are not caught, so a malformed switch aborts the whole
        /// parse.
        /// </summary>
        public void ParseStrings(SwitchForm[] switchForms, string[] commandStrings)
        {
            int numCommandStrings = commandStrings.Length;
            bool stopSwitch = false;
            for (int i = 0; i < numCommandStrings; i++)
            {
                string s = commandStrings[i];
                if (stopSwitch)
                    NonSwitchStrings.Add(s);
                else if (s == kStopSwitchParsing)
                    stopSwitch = true;
                else if (!WasPostStringID(s, switchForms))
                    NonSwitchStrings.Add(s);
            }
        }

        /// <summary>
        /// The index is the same as the matching SwitchForm's position in the array passed to
        /// ParseStrings.
        /// </summary>
        public SwitchResult this[int index]
        {
            get
            {
                return _switches[index];
            }
        }
        public static int ParseCommand(CommandForm[] commandForms, string commandString,
       out string postString)
        {
            // The first matching form wins. If none matches, the result is -1 and postString is
            // empty.
            for (int i = 0; i < commandForms.Length; i++)
            {
                string id = commandForms[i].IDString;
                if (commandForms[i].PostStringMode)
                {
                    // In post-string mode the ID must begin the command, and the remainder is
                    // returned. For example, ID "x" with "xfoo" gives "foo".
                    if (commandString.IndexOf(id) == 0)
                    {
                        postString = commandString.Substring(id.Length);
                        return i;
                    }
                }
                else
                    if (commandString == id)
                {
                    postString = "";
                    return i;
                }
            }
            postString = "";
            return -1;
        }

        static private string kStopSwitchParsing = "--";

        /// <summary>
        /// For each marker, at most one character of its Text may appear in commandString, and that
        /// character only once. Its index in Text, or -1, is appended to indices, which is cleared
        /// first. A marker with no match fails unless IsMarked is set. The result is true only if
        /// every character was accounted for. For example, Texts "ab" and "cd" with "ad" give [0,
        /// 1], and 2 equals the length.
        /// </summary>
        static bool ParseStrings(int numMarkers, Marker[] markers, string commandString,
            ArrayList indices)
        {
            indices.Clear();
            const int kNoneVal = -1;
            int foundCount = 0;
            for (int i = 0; i < numMarkers; i++)
            {
                Marker marker = markers[i];
                int currentIndex = kNoneVal;
                for (int charIndex = 0; charIndex < marker.Text.Length; charIndex++)
                {
                    char c = marker.Text[charIndex];
                    int pos = commandString.IndexOf(c);
                    if (pos >= 0)
                    {
                        if (currentIndex != kNoneVal)
                            return false;
                        if (commandString.IndexOf(c, pos + 1) >= 0)
                            return false;
                        currentIndex = charIndex;
                        foundCount++;
                    }
                }
                if (currentIndex == kNoneVal && !marker.IsMarked)
                    return false;
                indices.Add(currentIndex);
            }
            return (foundCount == commandString.Length);
        }
        static bool IsItSwitchChar(char c)
        {
            return (c == '-' || c == '/');
        }
    }
}
