using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Searching;

/// <summary>
/// Represents a search capture.
/// </summary>
internal class SearchCapture : ISearchCapture {

	private string key;
	private string text;
	private TextRange textRange;

	/// <summary>
	/// Initializes a new instance of the <see cref="SearchCapture"/> class.
	/// </summary>
	/// <param name="key">The key.</param>
	/// <param name="textRange">The text range.</param>
	/// <param name="text">The text.</param>
	internal SearchCapture(string key, TextRange textRange, string text) {
		this.SetKey(key);
		this.SetTextRange(textRange);
		this.SetText(text);
	}

	TextRange ITextRangeProvider.TextRange {
		get { return this.GetTextRange(); }
		set { throw new NotSupportedException(); }
	}

	/// <summary>
	/// Gets the key.
	/// </summary>
	public string Key {
		get { return key; }
	}

	private void SetKey(string value) {
		// Nothing special to do...
		key = value;
	}

	/// <summary>
	/// Gets the matched/replaced text.
	/// </summary>
	public string Text {
		get { return text; }
	}

	private void SetText(string value) {
		// Nothing special to do...
		text = value;
	}

	/// <summary>
	/// Gets the text range.
	/// </summary>
	public TextRange GetTextRange() {
		return textRange;
	}

	private void SetTextRange(TextRange value) {
		// Nothing special to do...
		textRange = value;
	}

}
