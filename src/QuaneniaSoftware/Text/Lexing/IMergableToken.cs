namespace QuaneniaSoftware.Text.Lexing
{
	/// <summary>
	/// Represents a token created by a mergable lexer.
	/// </summary>
	public interface IMergableToken
	{
		/// <summary>
		/// Gets the end offset.
		/// </summary>
		int EndOffset { get; }

		/// <summary>
		/// Gets the lexical scope of the lexer data that made the token.
		/// </summary>
		ILexicalScope LexicalScope { get; }

		/// <summary>
		/// Gets the start offset.
		/// </summary>
		int StartOffset { get; }

		/// <summary>
		/// Returns whether the token has the specified flag.
		/// </summary>
		/// <param name="flag">The <see cref="MergableLexerFlags"/> flag.</param>
		/// <returns><c>true</c> if the flag is set; otherwise, <c>false</c>.</returns>
		bool HasFlag(MergableLexerFlags flag);

		/// <summary>
		/// Sets or clears the specified flag.
		/// </summary>
		/// <param name="flag">The <see cref="MergableLexerFlags"/> flag.</param>
		/// <param name="value">Whether the flag is set.</param>
		void SetFlag(MergableLexerFlags flag, bool value);
	}
}
