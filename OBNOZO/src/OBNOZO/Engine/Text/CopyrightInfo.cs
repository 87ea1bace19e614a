using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace OBNOZO.Engine.Text
{
    /// <summary>
    /// Represents copyright information.
    /// </summary>
    public sealed class CopyrightInfo
    {
        /// <summary>
        /// Set from the constructor flag; the two shorter constructors pass true, so they print an
        /// upper-case C rather than ©.
        /// </summary>
        private readonly bool _isSymbolUpper;
        private readonly int[] _years;
        private readonly string _author;
        private StringBuilder _sb;

        /// <summary>
        /// Initializes a new instance of the <see cref="CopyrightInfo"/> class.
        /// </summary>
        /// <param name="author">The author.</param>
        /// <param name="year">The year.</param>
        public CopyrightInfo(string author, int year)
            : this(true, author, new[] { year })
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CopyrightInfo"/> class.
        /// </summary>
        /// <param name="author">The author.</param>
        /// <param name="years">The years.</param>
        public CopyrightInfo(string author, params int[] years)
            : this(true, author, years)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CopyrightInfo"/> class.
        /// </summary>
        /// <param name="isSymbolUpper">if set to <see langword="true"/>, use upper-case “C” instead of the © symbol.</param>
        /// <param name="author">The author.</param>
        /// <param name="years">The years.</param>
        public CopyrightInfo(bool isSymbolUpper, string author, params int[] years)
        {
            ArgumentGuard.RequireNotEmpty(author, "author");
            ArgumentGuard.RequireNonEmptyArray(years, "years");

            _isSymbolUpper = isSymbolUpper;
            _author = author;
            // The caller's array is kept by reference, so later changes to it show up in ToString.
            _years = years;
            // The capacity estimate is nine characters for the prefix, plus the author, plus four
            // per year, plus ten for spaces and separators. For author "Ann" and two years that
            // gives 9+3+8+10 = 30.
            _sb = new StringBuilder(Prefix.Length + author.Length + (4 * years.Length) + 10);
        }

        private static readonly string Prefix = "Copyright";
        private static readonly string Symbol = "©";
        private static readonly string SymbolAsUppercaseC = "C";

        public override string ToString()
        {
            // Clearing the shared builder first keeps repeated calls from appending to the
            // previous result.
            _sb.Length = 0;
            _sb.Append(Prefix);
            _sb.Append(' ');

            if (_isSymbolUpper)
            {
                _sb.Append(SymbolAsUppercaseC);
            }
            else
            {
                _sb.Append(Symbol);
            }

            _sb.Append(' ');
            _sb.Append(DateInfoToString(_years));
            _sb.Append(' ');
            _sb.Append(_author);

            return _sb.ToString();
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="CopyrightInfo"/> to <see cref="System.String"/>.
        /// </summary>
        /// <param name="info">The copyright information.</param>
        /// <returns>The result of the conversion.</returns>
        public static implicit operator string(CopyrightInfo info)
        {
            // A null info throws NullReferenceException here instead of converting to null.
            return info.ToString();
        }

        /// <summary>
        /// Walks the years in array order. After each year except the last it appends a comma when
        /// the next year is more than one greater, otherwise a hyphen. Example: {2005, 2006, 2007,
        /// 2010} gives "2005-2006-2007,2010", so runs are not shortened to their ends. A single
        /// year returns early without the builder.
        /// </summary>
        private string DateInfoToString(int[] years)
        {
            if (years.Length == 1)
            {
                return years[0].ToString(CultureInfo.InvariantCulture);
            }

            var sb = new StringBuilder(years.Length * 6);

            for (int i = 0; i < years.Length; i++)
            {
                sb.Append(years[i].ToString(CultureInfo.InvariantCulture));

                int j = i + 1;

                if (j < years.Length)
                {
                    if (years[j] - years[i] > 1)
                    {
                        sb.Append(',');
                    }
                    else
                    {
                        sb.Append('-');
                    }
                }
            }
            return sb.ToString();
        }
    }
}
