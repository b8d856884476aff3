namespace QuaneniaSoftware.Text
{
	/// <summary>
	/// Represents a range of text within a <see cref="TextSnapshot"/>.
	/// </summary>
	public struct TextSnapshotRange
	{
		private TextSnapshot snapshot;
		private TextRange textRange;

		/// <summary>
		/// Initializes a new instance of the <see cref="TextSnapshotRange"/> structure.
		/// </summary>
		/// <param name="snapshot">The <see cref="TextSnapshot"/>.</param>
		/// <param name="textRange">The <see cref="TextRange"/> within the snapshot.</param>
		public TextSnapshotRange(TextSnapshot snapshot, TextRange textRange) {
			this.snapshot = snapshot;
			this.textRange = textRange;
		}

		/// <summary>
		/// Gets the <see cref="TextSnapshot"/>.
		/// </summary>
		public TextSnapshot Snapshot {
			get { return this.snapshot; }
		}

		/// <summary>
		/// Gets the start offset.
		/// </summary>
		public int StartOffset {
			get { return this.textRange.StartOffset; }
		}

		/// <summary>
		/// Gets the end offset.
		/// </summary>
		public int EndOffset {
			get { return this.textRange.EndOffset; }
		}

		/// <summary>
		/// Gets whether the range is deleted, that is, has no snapshot.
		/// </summary>
		public bool IsDeleted {
			get { return (this.snapshot == null); }
		}
	}
}
