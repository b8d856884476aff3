namespace QuaneniaSoftware.Text.Lexing
{
	/// <summary>
	/// Represents a lexical state of a lexer.
	/// </summary>
	public interface ILexicalState
	{
		/// <summary>
		/// Gets the child lexical states, each entered through one of its scopes.
		/// </summary>
		ILexicalStateCollection ChildLexicalStates { get; }

		/// <summary>
		/// Gets the lexer that owns the state.
		/// </summary>
		ILexer Lexer { get; }

		/// <summary>
		/// Gets the lexical scopes that enter the state.
		/// </summary>
		ILexicalScopeCollection LexicalScopes { get; }

		/// <summary>
		/// Gets the transition to a state of another lexer, or <c>null</c>.
		/// </summary>
		LexicalStateTransition Transition { get; }
	}
}
