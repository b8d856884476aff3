namespace QuaneniaSoftware.Text.Lexing
{
	/// <summary>
	/// Represents a lexer of a language.
	/// </summary>
	public interface ILexer
	{
	}
}
