namespace QuaneniaSoftware.Text.Lexing
{
	using System.Collections.Generic;

	/// <summary>
	/// Represents a list of lexical states.
	/// </summary>
	public interface ILexicalStateCollection : IList<ILexicalState>
	{
	}
}
