namespace QuaneniaSoftware.Text.Lexing
{
	/// <summary>
	/// Represents an open lexical scope and its state, linked to the scope that encloses it.
	/// </summary>
	public class LexicalScopeStateNode : ILexicalScopeStateNode
	{
		/// <summary>
		/// Gets or sets the lexical scope.
		/// </summary>
		public ILexicalScope LexicalScope { get; set; }

		/// <summary>
		/// Gets or sets the lexical state.
		/// </summary>
		public ILexicalState LexicalState { get; set; }

		/// <summary>
		/// Gets or sets the node of the enclosing scope, or <c>null</c>.
		/// </summary>
		public ILexicalScopeStateNode Parent { get; set; }
	}
}
