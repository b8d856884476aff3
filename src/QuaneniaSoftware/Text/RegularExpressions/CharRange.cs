namespace QuaneniaSoftware.Text.RegularExpressions
{
	/// <summary>
	/// Represents a range of characters in a <see cref="CharClass"/>.
	/// </summary>
	internal struct CharRange
	{
		private char start;
		private char end;

		/// <summary>
		/// Initializes a new instance of the <see cref="CharRange"/> structure.
		/// </summary>
		/// <param name="start">The first character.</param>
		/// <param name="end">The last character.</param>
		internal CharRange(char start, char end) {
			this.start = start;
			this.end = end;
		}

		/// <summary>
		/// Gets the first character.
		/// </summary>
		internal char Start {
			get { return this.start; }
		}

		/// <summary>
		/// Gets the last character.
		/// </summary>
		internal char End {
			get { return this.end; }
		}
	}
}
