namespace QuaneniaSoftware.Text.Lexing
{
	/// <summary>
	/// Represents a lexer whose tokens a <c>MergedTokenizer</c> merges with those of other lexers.
	/// </summary>
	public interface IMergableLexer : ILexer
	{
		/// <summary>
		/// Gets the lexical state in which lexing starts.
		/// </summary>
		ILexicalState DefaultLexicalState { get; }

		/// <summary>
		/// Creates a token.
		/// </summary>
		/// <param name="startOffset">The start offset.</param>
		/// <param name="length">The length.</param>
		/// <param name="startPosition">The start <see cref="TextPosition"/>.</param>
		/// <param name="endPosition">The end <see cref="TextPosition"/>.</param>
		/// <param name="flags">The <see cref="MergableLexerFlags"/>.</param>
		/// <param name="lexicalState">The lexical state in which the token was found.</param>
		/// <param name="lexerData">The lexer data of the match.</param>
		/// <returns>The <see cref="IMergableToken"/> created.</returns>
		IMergableToken CreateToken(int startOffset, int length, TextPosition startPosition, TextPosition endPosition, MergableLexerFlags flags, ILexicalState lexicalState, IMergableLexerData lexerData);

		/// <summary>
		/// Creates the token that marks the end of the document.
		/// </summary>
		/// <param name="offset">The offset of the end.</param>
		/// <param name="position">The <see cref="TextPosition"/> of the end.</param>
		/// <param name="lexicalState">The current lexical state.</param>
		/// <returns>The <see cref="IMergableToken"/> created.</returns>
		IMergableToken CreateDocumentEndToken(int offset, TextPosition position, ILexicalState lexicalState);

		/// <summary>
		/// Reads a default token, used when no other token matches.
		/// </summary>
		/// <param name="reader">The <see cref="ITextBufferReader"/>.</param>
		/// <param name="lexicalState">The current lexical state.</param>
		/// <returns>A <see cref="MergableLexerResult"/>.</returns>
		MergableLexerResult GetDefaultToken(ITextBufferReader reader, ILexicalState lexicalState);

		/// <summary>
		/// Reads the next token.
		/// </summary>
		/// <param name="reader">The <see cref="ITextBufferReader"/>.</param>
		/// <param name="lexicalState">The current lexical state.</param>
		/// <returns>A <see cref="MergableLexerResult"/>.</returns>
		MergableLexerResult GetNextToken(ITextBufferReader reader, ILexicalState lexicalState);
	}
}
