namespace QuaneniaSoftware.Text.Searching
{
	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// Represents a capture of a search match.
	/// </summary>
	public interface ISearchCapture : ITextRangeProvider, IKeyedObject
	{
		/// <summary>
		/// Gets the matched text.
		/// </summary>
		string Text { get; }
	}
}
