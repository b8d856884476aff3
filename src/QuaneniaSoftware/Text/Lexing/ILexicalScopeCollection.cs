namespace QuaneniaSoftware.Text.Lexing
{
	using System.Collections.Generic;

	/// <summary>
	/// Represents a list of lexical scopes.
	/// </summary>
	public interface ILexicalScopeCollection : IList<ILexicalScope>
	{
	}
}
