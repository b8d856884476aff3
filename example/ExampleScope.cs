namespace QuaneniaSoftware.Text.Example
{
	using QuaneniaSoftware.Text.Lexing;

	/// <summary>
	/// A lexical scope that starts and ends with fixed texts.
	/// </summary>
	public class ExampleScope : ILexicalScope
	{
		private int endTokenId;
		private string endText;
		private int startTokenId;
		private string startText;

		/// <summary>
		/// Initializes a new instance of the <see cref="ExampleScope"/> class.
		/// </summary>
		public ExampleScope(string startText, string endText, int startTokenId, int endTokenId) {
			this.startText = startText;
			this.endText = endText;
			this.startTokenId = startTokenId;
			this.endTokenId = endTokenId;
		}

		/// <summary>
		/// Gets whether the ends of enclosing scopes are checked: always.
		/// </summary>
		public bool IsAncestorEndScopeCheckEnabled {
			get { return true; }
		}

		/// <summary>
		/// Gets or sets the lexical state that owns the scope.
		/// </summary>
		public ILexicalState LexicalState { get; set; }

		/// <summary>
		/// Gets the parent transition: none.
		/// </summary>
		public LexicalStateTransition ParentTransition {
			get { return null; }
		}

		/// <summary>
		/// Gets the transition at the scope's end: none.
		/// </summary>
		public LexicalStateTransition Transition {
			get { return null; }
		}

		/// <summary>
		/// Reads the end text.
		/// </summary>
		public MergableLexerResult IsScopeEnd(ITextBufferReader reader) {
			return this.Read(reader, this.endText, this.endTokenId);
		}

		/// <summary>
		/// Reads the start text.
		/// </summary>
		public MergableLexerResult IsScopeStart(ITextBufferReader reader) {
			return this.Read(reader, this.startText, this.startTokenId);
		}

		/// <summary>
		/// Reads the text, or moves back and answers no match.
		/// </summary>
		private MergableLexerResult Read(ITextBufferReader reader, string text, int tokenId) {
			int startOffset = reader.Offset;
			foreach (char character in text) {
				if (reader.IsAtEnd || (reader.Read() != character)) {
					while (reader.Offset > startOffset)
						reader.ReadReverse();
					return MergableLexerResult.NoMatch;
				}
			}
			return new MergableLexerResult(MatchType.ExactMatch, new ExampleLexerData(tokenId, this));
		}
	}
}
