namespace QuaneniaSoftware.Text
{
	/// <summary>
	/// Provides a means to read text one character at a time, forwards and backwards.
	/// </summary>
	public interface ITextBufferReader
	{
		/// <summary>
		/// Gets whether the reader holds saved offsets.
		/// </summary>
		bool HasStackEntries { get; }

		/// <summary>
		/// Gets whether the reader is at the end of the text.
		/// </summary>
		bool IsAtEnd { get; }

		/// <summary>
		/// Gets the current offset.
		/// </summary>
		int Offset { get; }

		/// <summary>
		/// Gets the <see cref="TextPosition"/> of the current offset.
		/// </summary>
		TextPosition Position { get; }

		/// <summary>
		/// Returns the character at the current offset and moves past it.
		/// </summary>
		/// <returns>The character read.</returns>
		char Read();

		/// <summary>
		/// Moves back one character and returns it.
		/// </summary>
		/// <returns>The character moved back over.</returns>
		char ReadReverse();
	}
}
