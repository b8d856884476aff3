namespace QuaneniaSoftware.Text.Lexing
{
	/// <summary>
	/// Represents the data that a lexer or scope passes on with a match.
	/// </summary>
	public interface IMergableLexerData
	{
		/// <summary>
		/// Gets the lexical scope that matched, if any.
		/// </summary>
		ILexicalScope LexicalScope { get; }
	}
}
