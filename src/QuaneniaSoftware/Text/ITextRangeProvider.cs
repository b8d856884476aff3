namespace QuaneniaSoftware.Text
{
	/// <summary>
	/// Provides a <see cref="TextRange"/>.
	/// </summary>
	public interface ITextRangeProvider
	{
		/// <summary>
		/// Gets or sets the <see cref="TextRange"/>.
		/// </summary>
		TextRange TextRange { get; set; }
	}
}
