namespace QuaneniaSoftware.Text.Lexing
{
	/// <summary>
	/// Represents an open lexical scope and its state, linked to the scope that encloses it.
	/// </summary>
	public interface ILexicalScopeStateNode
	{
		/// <summary>
		/// Gets the lexical scope.
		/// </summary>
		ILexicalScope LexicalScope { get; }

		/// <summary>
		/// Gets or sets the lexical state.
		/// </summary>
		ILexicalState LexicalState { get; set; }

		/// <summary>
		/// Gets the node of the enclosing scope, or <c>null</c>.
		/// </summary>
		ILexicalScopeStateNode Parent { get; }
	}
}
