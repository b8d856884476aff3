namespace QuaneniaSoftware.Text.Lexing
{
	/// <summary>
	/// Represents a transition into a lexical state, often of another lexer.
	/// </summary>
	public class LexicalStateTransition
	{
		private ILexicalScope childLexicalScope;
		private ILexicalState childLexicalState;

		/// <summary>
		/// Initializes a new instance of the <see cref="LexicalStateTransition"/> class.
		/// </summary>
		/// <param name="childLexicalState">The lexical state entered.</param>
		/// <param name="childLexicalScope">The lexical scope entered, or <c>null</c>.</param>
		public LexicalStateTransition(ILexicalState childLexicalState, ILexicalScope childLexicalScope) {
			this.childLexicalState = childLexicalState;
			this.childLexicalScope = childLexicalScope;
		}

		/// <summary>
		/// Gets the lexical scope entered.
		/// </summary>
		public ILexicalScope ChildLexicalScope {
			get { return this.childLexicalScope; }
		}

		/// <summary>
		/// Gets the lexical state entered.
		/// </summary>
		public ILexicalState ChildLexicalState {
			get { return this.childLexicalState; }
		}
	}
}
