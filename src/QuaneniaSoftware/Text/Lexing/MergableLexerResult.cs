namespace QuaneniaSoftware.Text.Lexing
{
	/// <summary>
	/// Represents the result of a mergable lexer or lexical scope reading text.
	/// </summary>
	public class MergableLexerResult
	{
		/// <summary>
		/// The result when nothing matched.
		/// </summary>
		public static readonly MergableLexerResult NoMatch = new MergableLexerResult(MatchType.NoMatch, null);

		private IMergableLexerData lexerData;
		private MatchType matchType;

		/// <summary>
		/// Initializes a new instance of the <see cref="MergableLexerResult"/> class.
		/// </summary>
		/// <param name="matchType">The <see cref="MatchType"/>.</param>
		/// <param name="lexerData">The lexer data of the match.</param>
		public MergableLexerResult(MatchType matchType, IMergableLexerData lexerData) {
			this.matchType = matchType;
			this.lexerData = lexerData;
		}

		/// <summary>
		/// Gets the lexer data of the match.
		/// </summary>
		public IMergableLexerData LexerData {
			get { return this.lexerData; }
		}

		/// <summary>
		/// Gets the <see cref="MatchType"/>.
		/// </summary>
		public MatchType MatchType {
			get { return this.matchType; }
		}
	}
}
