namespace QuaneniaSoftware.Text.Searching.Implementation
{
	/// <summary>
	/// Represents a generic collection of search pattern providers that supports data binding.
	/// </summary>
	public class SearchPatternProviderCollection : QuaneniaSoftware.Text.Utility.SimpleObservableCollection<ISearchPatternProvider>, ISearchPatternProviderCollection
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SearchPatternProviderCollection"/> class.
		/// </summary>
		public SearchPatternProviderCollection()
		{
		}

		/// <summary>
		/// Gets a value indicating whether the collection is read-only.
		/// </summary>
		/// <value>Always <c>false</c> unless overridden.</value>
		bool System.Collections.Generic.ICollection<ISearchPatternProvider>.IsReadOnly
		{
			// Both interfaces declare IsReadOnly. Routing each explicit implementation to
			// this.IsReadOnly makes every interface view report the same value.
			get { return this.IsReadOnly; }
		}

		/// <summary>
		/// Gets a value indicating whether the collection is read-only.
		/// </summary>
		/// <value>Always <c>false</c> unless overridden.</value>
		bool System.Collections.IList.IsReadOnly
		{
			// Kept in step with the generic ICollection view above.
			get { return this.IsReadOnly; }
		}
	}
}
