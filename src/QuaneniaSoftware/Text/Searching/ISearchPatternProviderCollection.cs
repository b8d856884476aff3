namespace QuaneniaSoftware.Text.Searching
{
	using System.Collections;
	using System.Collections.Generic;

	/// <summary>
	/// Represents a list of <see cref="ISearchPatternProvider"/> objects.
	/// </summary>
	public interface ISearchPatternProviderCollection : IList<ISearchPatternProvider>, IList
	{
	}
}
