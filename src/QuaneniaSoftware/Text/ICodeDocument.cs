namespace QuaneniaSoftware.Text
{
	/// <summary>
	/// Represents a document of code in a language.
	/// </summary>
	public interface ICodeDocument
	{
		/// <summary>
		/// Gets the <see cref="ISyntaxLanguage"/> of the document.
		/// </summary>
		ISyntaxLanguage Language { get; }
	}
}
