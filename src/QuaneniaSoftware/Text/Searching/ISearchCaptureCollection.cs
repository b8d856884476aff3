namespace QuaneniaSoftware.Text.Searching
{
	using System.Collections.Generic;

	/// <summary>
	/// Represents a list of <see cref="ISearchCapture"/> objects.
	/// </summary>
	public interface ISearchCaptureCollection : IList<ISearchCapture>
	{
	}
}
