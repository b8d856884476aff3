namespace QuaneniaSoftware.Text.Lexing
{
	/// <summary>
	/// Represents the state from which lexing resumes.
	/// </summary>
	public interface ILexerContext
	{
		/// <summary>
		/// Gets the innermost scope state at the start offset.
		/// </summary>
		ILexicalScopeStateNode ScopeState { get; }
	}
}
