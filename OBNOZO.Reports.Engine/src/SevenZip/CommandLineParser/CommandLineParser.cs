/*
 * Describes command-line switches and commands for Parser. SwitchForm says how a switch is
 * written: its ID, what may follow it, whether it may repeat, the length limits and the allowed
 * trailing characters. SwitchResult holds what was found for one switch. CommandForm describes a
 * command word, matched either exactly or as a prefix.
 */
namespace SevenZip.CommandLineParser
{
    using System;
    using System.Collections;

    public enum SwitchType
    {
        /// <summary>
        /// Parser handles the kinds of trailing text as follows: none, an optional '-', MinLen to
        /// MaxLen characters, the rest of the argument, or one character from PostCharSet.
        /// </summary>
        Simple,
        PostMinus,
        LimitedPostString,
        UnLimitedPostString,
        PostChar
    }
    public class SwitchForm
    {
        public string IDString;
        public SwitchType Type;
        public bool Multi;
        public int MinLen;
        public int MaxLen;
        public string PostCharSet;

        public SwitchForm(string idString, SwitchType type, bool multi,
            int minLen, int maxLen, string postCharSet)
        {
            IDString = idString;
            Type = type;
            Multi = multi;
            MinLen = minLen;
            MaxLen = maxLen;
            PostCharSet = postCharSet;
        }
        /// <summary>
        /// With MaxLen left at 0, a LimitedPostString switch takes exactly MinLen characters,
        /// because the extension loop in Parser never runs.
        /// </summary>
        public SwitchForm(string idString, SwitchType type, bool multi, int minLen)
            : this(idString, type, multi, minLen, 0, "")
        {
        }
        public SwitchForm(string idString, SwitchType type, bool multi) :
            this(idString, type, multi, 0)
        { }
    }

    public class SwitchResult
    {
        public bool ThereIs;
        public bool WithMinus;
        /// <summary>
        /// Receives one entry for each occurrence, so a Multi switch can collect several.
        /// </summary>
        public ArrayList PostStrings = new System.Collections.ArrayList();
        /// <summary>
        /// Holds the position of the matched character in PostCharSet, or -1 when none followed.
        /// </summary>
        public int PostCharIndex;
        public SwitchResult()
        {
            ThereIs = false;
        }
    }

    public class CommandForm
    {
        public bool PostStringMode = false;
        public string IDString = "";
        public CommandForm(string idString, bool postStringMode)
        {
            IDString = idString;
            PostStringMode = postStringMode;
        }
    }
}
