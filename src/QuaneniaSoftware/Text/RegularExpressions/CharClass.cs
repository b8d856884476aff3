namespace QuaneniaSoftware.Text.RegularExpressions
{
	using System;
	using System.Collections.Generic;
	using System.Text;

	/// <summary>
	/// Represents a regular expression character class: sorted, merged ranges of characters, possibly negated.
	/// </summary>
	internal class CharClass
	{
		private const string LineTerminators = "\n\r\u0085\u2028\u2029";
		private List<CharRange> ranges = new List<CharRange>();

		/// <summary>
		/// Gets the number of ranges.
		/// </summary>
		internal int Count {
			get { return this.ranges.Count; }
		}

		/// <summary>
		/// Gets or sets whether the class matches the characters outside its ranges.
		/// </summary>
		internal bool IsNegated { get; set; }

		/// <summary>
		/// Gets whether the class matches exactly one character.
		/// </summary>
		internal bool IsSingleCharacter {
			get { return (!this.IsNegated) && (this.ranges.Count == 1) && (this.ranges[0].Start == this.ranges[0].End); }
		}

		/// <summary>
		/// Gets the range at the specified index.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <returns>The <see cref="CharRange"/>.</returns>
		internal CharRange this[int index] {
			get { return this.ranges[index]; }
		}

		/// <summary>Gets a new class of every character.</summary>
		internal static CharClass All {
			get { return Where(c => true); }
		}

		/// <summary>Gets a new class of letters.</summary>
		internal static CharClass Alpha {
			get { return Where(Char.IsLetter); }
		}

		/// <summary>Gets a new class of decimal digits.</summary>
		internal static CharClass Digit {
			get { return Where(Char.IsDigit); }
		}

		/// <summary>Gets a new class of hexadecimal digits.</summary>
		internal static CharClass HexDigit {
			get { return Where(Char.IsAsciiHexDigit); }
		}

		/// <summary>Gets a new class of line terminators.</summary>
		internal static CharClass LineTerminator {
			get { return Where(c => LineTerminators.IndexOf(c) >= 0); }
		}

		/// <summary>Gets a new class of white space, line terminators included.</summary>
		internal static CharClass LineTerminatorWhitespace {
			get { return Where(Char.IsWhiteSpace); }
		}

		/// <summary>Gets a new class of white space that does not end a line.</summary>
		internal static CharClass Whitespace {
			get { return Where(c => Char.IsWhiteSpace(c) && (LineTerminators.IndexOf(c) < 0)); }
		}

		/// <summary>Gets a new class of word characters: letters, digits and the underscore.</summary>
		internal static CharClass Word {
			get { return Where(c => Char.IsLetterOrDigit(c) || (c == '_')); }
		}

		/// <summary>Gets a new class of all but letters.</summary>
		internal static CharClass NonAlpha {
			get { return Alpha.Negate(); }
		}

		/// <summary>Gets a new class of all but decimal digits.</summary>
		internal static CharClass NonDigit {
			get { return Digit.Negate(); }
		}

		/// <summary>Gets a new class of all but hexadecimal digits.</summary>
		internal static CharClass NonHexDigit {
			get { return HexDigit.Negate(); }
		}

		/// <summary>Gets a new class of all but line terminators.</summary>
		internal static CharClass NonLineTerminator {
			get { return LineTerminator.Negate(); }
		}

		/// <summary>Gets a new class of all but white space and line terminators.</summary>
		internal static CharClass NonLineTerminatorWhitespace {
			get { return LineTerminatorWhitespace.Negate(); }
		}

		/// <summary>Gets a new class of all but white space that does not end a line.</summary>
		internal static CharClass NonWhitespace {
			get { return Whitespace.Negate(); }
		}

		/// <summary>Gets a new class of all but word characters.</summary>
		internal static CharClass NonWord {
			get { return Word.Negate(); }
		}

		/// <summary>
		/// Adds a character to the ranges.
		/// </summary>
		/// <param name="character">The character.</param>
		internal void Add(char character) {
			this.Add(character, character);
		}

		/// <summary>
		/// Adds every character that another class matches to the ranges.
		/// </summary>
		/// <param name="charClass">The other <see cref="CharClass"/>.</param>
		internal void AddRange(CharClass charClass) {
			if (!charClass.IsNegated) {
				foreach (CharRange range in charClass.ranges)
					this.Add(range.Start, range.End);
				return;
			}
			int next = Char.MinValue;
			foreach (CharRange range in charClass.ranges) {
				if (range.Start > next)
					this.Add(next, range.Start - 1);
				next = range.End + 1;
			}
			if (next <= Char.MaxValue)
				this.Add(next, Char.MaxValue);
		}

		/// <summary>
		/// Returns the class as regular expression text, such as <c>[a-c_]</c> or <c>[^0-9]</c>.
		/// </summary>
		/// <returns>The regular expression text.</returns>
		public override string ToString() {
			StringBuilder builder = new StringBuilder(this.IsNegated ? "[^" : "[");
			foreach (CharRange range in this.ranges) {
				Append(builder, range.Start);
				if (range.End != range.Start) {
					builder.Append('-');
					Append(builder, range.End);
				}
			}
			return builder.Append(']').ToString();
		}

		/// <summary>
		/// Adds the characters from start to end to the ranges, merging those that touch.
		/// </summary>
		private void Add(int start, int end) {
			int index = this.ranges.Count;
			while ((index > 0) && (this.ranges[index - 1].Start > end + 1))
				index--;
			while ((index > 0) && (this.ranges[index - 1].End + 1 >= start)) {
				index--;
				start = Math.Min(start, this.ranges[index].Start);
				end = Math.Max(end, this.ranges[index].End);
				this.ranges.RemoveAt(index);
			}
			this.ranges.Insert(index, new CharRange((char)start, (char)end));
		}

		/// <summary>
		/// Appends a character, escaped where a character class needs it.
		/// </summary>
		private static void Append(StringBuilder builder, char character) {
			if ("\\[]^-".IndexOf(character) >= 0)
				builder.Append('\\');
			builder.Append(character);
		}

		/// <summary>
		/// Negates this class and returns it.
		/// </summary>
		private CharClass Negate() {
			this.IsNegated = true;
			return this;
		}

		/// <summary>
		/// Returns a new class of the characters that match a predicate.
		/// </summary>
		private static CharClass Where(Func<char, bool> predicate) {
			CharClass charClass = new CharClass();
			for (int character = Char.MinValue; character <= Char.MaxValue; character++) {
				if (predicate((char)character))
					charClass.Add((char)character);
			}
			return charClass;
		}
	}
}
