namespace QuaneniaSoftware.Text.Example
{
	using System;
	using QuaneniaSoftware.Text.Lexing;
	using QuaneniaSoftware.Text.Lexing.Implementation;

	/// <summary>
	/// The example's lexer: words, numbers, white space and punctuation, a <c>"..."</c> string scope,
	/// and a <c>&lt;% ... %&gt;</c> block entered through a transition into a second, script lexer.
	/// </summary>
	public class ExampleLexer : IMergableLexer
	{
		private static readonly ExampleLexicalStateId StateIds = new ExampleLexicalStateId();
		private ProgrammaticLexicalState defaultLexicalState;

		/// <summary>
		/// Initializes the text lexer, with its string scope and its block in a script lexer.
		/// </summary>
		public ExampleLexer() : this(ExampleLexicalStateId.Default) {
			ExampleLexer scriptLexer = new ExampleLexer(ExampleLexicalStateId.ScriptDefault);
			this.AddChildState(ExampleLexicalStateId.String, new ExampleScope("\"", "\"", ExampleTokenId.StringStart, ExampleTokenId.StringEnd));
			this.AddChildState(ExampleLexicalStateId.Block, new ExampleScope("<%", "%>", ExampleTokenId.BlockStart, ExampleTokenId.BlockEnd)).Transition =
				new LexicalStateTransition(scriptLexer.DefaultLexicalState, null);
		}

		/// <summary>
		/// Initializes a lexer that has only its default state.
		/// </summary>
		private ExampleLexer(int defaultLexicalStateId) {
			this.defaultLexicalState = new ProgrammaticLexicalState(defaultLexicalStateId, StateIds.GetKey(defaultLexicalStateId));
			this.defaultLexicalState.LexerCore = this;
		}

		/// <summary>
		/// Gets the lexical state in which lexing starts.
		/// </summary>
		public virtual ILexicalState DefaultLexicalState {
			get { return this.defaultLexicalState; }
		}

		/// <summary>
		/// Creates the end-of-document token.
		/// </summary>
		public IMergableToken CreateDocumentEndToken(int offset, TextPosition position, ILexicalState lexicalState) {
			return new ExampleToken(offset, 0, TokenIdProviderBase.DocumentEnd, MergableLexerFlags.None, lexicalState, null);
		}

		/// <summary>
		/// Creates a token of the lexer data's id and scope.
		/// </summary>
		public virtual IMergableToken CreateToken(int startOffset, int length, TextPosition startPosition, TextPosition endPosition, MergableLexerFlags flags, ILexicalState lexicalState, IMergableLexerData lexerData) {
			ExampleLexerData data = (ExampleLexerData)lexerData;
			return new ExampleToken(startOffset, length, data.TokenId, flags, lexicalState, data.LexicalScope);
		}

		/// <summary>
		/// Reads one character as an invalid token.
		/// </summary>
		public MergableLexerResult GetDefaultToken(ITextBufferReader reader, ILexicalState lexicalState) {
			reader.Read();
			return Match(TokenIdProviderBase.Invalid);
		}

		/// <summary>
		/// Reads string text up to a quote within a string, else a word, number, white space or punctuation.
		/// </summary>
		public MergableLexerResult GetNextToken(ITextBufferReader reader, ILexicalState lexicalState) {
			char character = reader.Read();
			if (((LexicalStateBase)lexicalState).Id == ExampleLexicalStateId.String) {
				if (character == '"') {
					reader.ReadReverse();
					return MergableLexerResult.NoMatch;
				}
				return ReadWhile(reader, c => c != '"', ExampleTokenId.StringText);
			}
			if (Char.IsLetter(character))
				return ReadWhile(reader, Char.IsLetterOrDigit, ExampleTokenId.Word);
			if (Char.IsDigit(character))
				return ReadWhile(reader, Char.IsDigit, ExampleTokenId.Number);
			if (Char.IsWhiteSpace(character))
				return ReadWhile(reader, Char.IsWhiteSpace, ExampleTokenId.Whitespace);
			return Match(ExampleTokenId.Punctuation);
		}

		/// <summary>
		/// Adds a child state of the default state, entered through the scope.
		/// </summary>
		private ProgrammaticLexicalState AddChildState(int id, ExampleScope scope) {
			ProgrammaticLexicalState lexicalState = new ProgrammaticLexicalState(id, StateIds.GetKey(id));
			lexicalState.LexerCore = this;
			scope.LexicalState = lexicalState;
			lexicalState.LexicalScopes.Add(scope);
			this.defaultLexicalState.ChildLexicalStates.Add(lexicalState);
			return lexicalState;
		}

		/// <summary>
		/// Answers a match of the token id.
		/// </summary>
		private static MergableLexerResult Match(int tokenId) {
			return new MergableLexerResult(MatchType.ExactMatch, new ExampleLexerData(tokenId, null));
		}

		/// <summary>
		/// Reads on while the characters match, and answers a match of the token id.
		/// </summary>
		private static MergableLexerResult ReadWhile(ITextBufferReader reader, Func<char, bool> predicate, int tokenId) {
			while (!reader.IsAtEnd) {
				if (!predicate(reader.Read())) {
					reader.ReadReverse();
					break;
				}
			}
			return Match(tokenId);
		}
	}
}
