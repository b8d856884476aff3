namespace QuaneniaSoftware.Text.Lexing.Implementation
{
	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// Represents a list of <see cref="ILexicalState"/> objects that supports data binding.
	/// </summary>
	public class LexicalStateCollection : SimpleObservableCollection<ILexicalState>, ILexicalStateCollection
	{
	}
}
