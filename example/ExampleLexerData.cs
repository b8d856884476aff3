namespace QuaneniaSoftware.Text.Example
{
	using QuaneniaSoftware.Text.Lexing;

	/// <summary>
	/// The data of a match: its token id and, for a scope's start or end, the scope.
	/// </summary>
	public class ExampleLexerData : IMergableLexerData
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ExampleLexerData"/> class.
		/// </summary>
		public ExampleLexerData(int tokenId, ILexicalScope lexicalScope) {
			this.TokenId = tokenId;
			this.LexicalScope = lexicalScope;
		}

		/// <summary>
		/// Gets the lexical scope that matched, or <c>null</c>.
		/// </summary>
		public ILexicalScope LexicalScope { get; }

		/// <summary>
		/// Gets the token id, one of <see cref="ExampleTokenId"/>'s.
		/// </summary>
		public int TokenId { get; }
	}
}
