namespace QuaneniaSoftware.Text.Lexing.Implementation
{
	/// <summary>
	/// Provides a base implementation for a <see cref="ILexicalState"/>.
	/// </summary>
	public abstract class LexicalStateBase : ILexicalState
	{
		private ILexicalStateCollection childLexicalStates = new LexicalStateCollection();
		private int id;
		private string key;
		private ILexicalScopeCollection lexicalScopes = new LexicalScopeCollection();

		/// <summary>
		/// Initializes a new instance of the <see cref="LexicalStateBase"/> class.
		/// </summary>
		/// <param name="id">The id of the lexical state.</param>
		/// <param name="key">The key of the lexical state.</param>
		protected LexicalStateBase(int id, string key) {
			this.id = id;
			this.key = key;
		}

		/// <summary>
		/// Gets the collection of children for the lexical state.
		/// </summary>
		protected ILexicalStateCollection ChildLexicalStatesCore {
			get { return this.childLexicalStates; }
		}

		/// <summary>
		/// Gets the id of the lexical state.
		/// </summary>
		public int Id {
			get { return this.id; }
		}

		/// <summary>
		/// Gets the key of the lexical state.
		/// </summary>
		public string Key {
			get { return this.key; }
		}

		/// <summary>
		/// Gets or sets the lexer that owns the lexical state.
		/// </summary>
		public ILexer LexerCore { get; set; }

		/// <summary>
		/// Gets the collection of lexical scopes that enter the lexical state.
		/// </summary>
		protected ILexicalScopeCollection LexicalScopesCore {
			get { return this.lexicalScopes; }
		}

		/// <summary>
		/// Gets or sets the transition to a state of another lexer.
		/// </summary>
		public LexicalStateTransition Transition { get; set; }

		ILexicalStateCollection ILexicalState.ChildLexicalStates {
			get { return this.ChildLexicalStatesCore; }
		}

		ILexer ILexicalState.Lexer {
			get { return this.LexerCore; }
		}

		ILexicalScopeCollection ILexicalState.LexicalScopes {
			get { return this.LexicalScopesCore; }
		}
	}
}
