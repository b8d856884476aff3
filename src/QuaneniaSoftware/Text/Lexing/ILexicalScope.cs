namespace QuaneniaSoftware.Text.Lexing
{
	/// <summary>
	/// Represents a lexical scope: the start and end of a lexical state.
	/// </summary>
	public interface ILexicalScope
	{
		/// <summary>
		/// Gets whether the end of ancestor scopes is checked within this scope.
		/// </summary>
		bool IsAncestorEndScopeCheckEnabled { get; }

		/// <summary>
		/// Gets the lexical state that owns the scope.
		/// </summary>
		ILexicalState LexicalState { get; }

		/// <summary>
		/// Gets the transition of the parent scope, or <c>null</c>.
		/// </summary>
		LexicalStateTransition ParentTransition { get; }

		/// <summary>
		/// Gets the transition taken when the scope ends, or <c>null</c>.
		/// </summary>
		LexicalStateTransition Transition { get; }

		/// <summary>
		/// Reads the end of the scope.
		/// </summary>
		/// <param name="reader">The <see cref="ITextBufferReader"/>.</param>
		/// <returns>A <see cref="MergableLexerResult"/> whose lexer data has this scope.</returns>
		MergableLexerResult IsScopeEnd(ITextBufferReader reader);

		/// <summary>
		/// Reads the start of the scope.
		/// </summary>
		/// <param name="reader">The <see cref="ITextBufferReader"/>.</param>
		/// <returns>A <see cref="MergableLexerResult"/>.</returns>
		MergableLexerResult IsScopeStart(ITextBufferReader reader);
	}
}
