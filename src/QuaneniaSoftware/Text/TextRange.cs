namespace QuaneniaSoftware.Text
{
	/// <summary>
	/// Represents a range of text between two offsets.
	/// </summary>
	public struct TextRange
	{
		private int startOffset;
		private int endOffset;

		/// <summary>
		/// Initializes a new instance of the <see cref="TextRange"/> structure.
		/// </summary>
		/// <param name="startOffset">The start offset.</param>
		/// <param name="endOffset">The end offset.</param>
		public TextRange(int startOffset, int endOffset) {
			this.startOffset = startOffset;
			this.endOffset = endOffset;
		}

		/// <summary>
		/// Gets the start offset.
		/// </summary>
		public int StartOffset {
			get { return this.startOffset; }
		}

		/// <summary>
		/// Gets the end offset.
		/// </summary>
		public int EndOffset {
			get { return this.endOffset; }
		}
	}
}
