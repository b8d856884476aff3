namespace QuaneniaSoftware.Text
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Reads a snapshot's text, and can save offsets to return to.
	/// </summary>
	public class TextBufferReader : ITextBufferReader
	{
		private int line;
		private int offset;
		private Stack<int> stack = new Stack<int>();
		private string text;

		/// <summary>
		/// Initializes a new instance of the <see cref="TextBufferReader"/> class.
		/// </summary>
		/// <param name="text">The text to read.</param>
		/// <param name="offset">The offset at which to start.</param>
		internal TextBufferReader(string text, int offset) {
			this.text = text;
			this.offset = offset;
			this.line = MemoryExtensions.Count(text.AsSpan(0, offset), '\n');
		}

		/// <summary>
		/// Gets the reader of the text buffer: this reader.
		/// </summary>
		public ITextBufferReader BufferReader {
			get { return this; }
		}

		/// <summary>
		/// Gets whether the reader holds saved offsets.
		/// </summary>
		public bool HasStackEntries {
			get { return (this.stack.Count > 0); }
		}

		/// <summary>
		/// Gets whether the reader is at the end of the text.
		/// </summary>
		public bool IsAtEnd {
			get { return (this.offset >= this.text.Length); }
		}

		/// <summary>
		/// Gets the current offset.
		/// </summary>
		public int Offset {
			get { return this.offset; }
		}

		/// <summary>
		/// Gets the <see cref="TextPosition"/> of the current offset.
		/// </summary>
		public TextPosition Position {
			get { return new TextPosition(this.line, this.offset - this.text.AsSpan(0, this.offset).LastIndexOf('\n') - 1); }
		}

		/// <summary>
		/// Returns to the offset saved last by <see cref="Push"/>.
		/// </summary>
		public void Pop() {
			int savedOffset = this.stack.Pop();
			while (this.offset > savedOffset)
				this.ReadReverse();
			while (this.offset < savedOffset)
				this.Read();
		}

		/// <summary>
		/// Saves the current offset.
		/// </summary>
		public void Push() {
			this.stack.Push(this.offset);
		}

		/// <summary>
		/// Returns the character at the current offset and moves past it.
		/// </summary>
		/// <returns>The character read.</returns>
		public char Read() {
			char character = this.text[this.offset++];
			if (character == '\n')
				this.line++;
			return character;
		}

		/// <summary>
		/// Moves back one character and returns it.
		/// </summary>
		/// <returns>The character moved back over.</returns>
		public char ReadReverse() {
			char character = this.text[--this.offset];
			if (character == '\n')
				this.line--;
			return character;
		}
	}
}
