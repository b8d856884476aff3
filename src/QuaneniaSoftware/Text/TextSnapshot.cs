namespace QuaneniaSoftware.Text
{
	/// <summary>
	/// Represents the text of a document at one point in time.
	/// </summary>
	public class TextSnapshot
	{
		private object document;
		private string text;

		/// <summary>
		/// Initializes a new instance of the <see cref="TextSnapshot"/> class.
		/// </summary>
		/// <param name="document">The document that owns the snapshot.</param>
		/// <param name="text">The text.</param>
		internal TextSnapshot(object document, string text) {
			this.document = document;
			this.text = text;
		}

		/// <summary>
		/// Gets the document that owns the snapshot.
		/// </summary>
		public object Document {
			get { return this.document; }
		}

		/// <summary>
		/// Returns a reader of the snapshot's text, starting at the specified offset.
		/// </summary>
		/// <param name="offset">The offset at which to start.</param>
		/// <returns>A <see cref="TextBufferReader"/>.</returns>
		public TextBufferReader GetReader(int offset) {
			return new TextBufferReader(this.text, offset);
		}
	}
}
