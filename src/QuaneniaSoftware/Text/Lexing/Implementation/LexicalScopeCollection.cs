namespace QuaneniaSoftware.Text.Lexing.Implementation
{
	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// Represents a list of <see cref="ILexicalScope"/> objects that supports data binding.
	/// </summary>
	public class LexicalScopeCollection : SimpleObservableCollection<ILexicalScope>, ILexicalScopeCollection
	{
	}
}
