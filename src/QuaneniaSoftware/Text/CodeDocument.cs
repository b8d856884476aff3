namespace QuaneniaSoftware.Text
{
	/// <summary>
	/// Represents a document of code: its text and its language.
	/// </summary>
	public class CodeDocument : ICodeDocument
	{
		private TextSnapshot currentSnapshot;
		private ISyntaxLanguage language;

		/// <summary>
		/// Initializes a new instance of the <see cref="CodeDocument"/> class.
		/// </summary>
		/// <param name="text">The text of the document.</param>
		/// <param name="language">The <see cref="ISyntaxLanguage"/> of the document.</param>
		public CodeDocument(string text, ISyntaxLanguage language) {
			this.currentSnapshot = new TextSnapshot(this, text);
			this.language = language;
		}

		/// <summary>
		/// Gets the <see cref="TextSnapshot"/> of the document's text.
		/// </summary>
		public TextSnapshot CurrentSnapshot {
			get { return this.currentSnapshot; }
		}

		/// <summary>
		/// Gets the <see cref="ISyntaxLanguage"/> of the document.
		/// </summary>
		public ISyntaxLanguage Language {
			get { return this.language; }
		}
	}
}
