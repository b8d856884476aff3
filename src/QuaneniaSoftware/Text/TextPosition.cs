namespace QuaneniaSoftware.Text
{
	/// <summary>
	/// Represents a zero-based line and character position in text.
	/// </summary>
	public struct TextPosition
	{
		private int line;
		private int character;

		/// <summary>
		/// Initializes a new instance of the <see cref="TextPosition"/> structure.
		/// </summary>
		/// <param name="line">The zero-based line.</param>
		/// <param name="character">The zero-based character within the line.</param>
		public TextPosition(int line, int character) {
			this.line = line;
			this.character = character;
		}

		/// <summary>
		/// Gets the zero-based line.
		/// </summary>
		public int Line {
			get { return this.line; }
		}

		/// <summary>
		/// Gets the zero-based character within the line.
		/// </summary>
		public int Character {
			get { return this.character; }
		}
	}
}
