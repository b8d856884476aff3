namespace QuaneniaSoftware.Text.Utility
{
	/// <summary>
	/// Represents a generic collection of keyed items that supports data binding.
	/// </summary>
	/// <typeparam name="TItem">The type of the items.</typeparam>
	public class KeyedObservableCollection<TItem> : SimpleObservableCollection<TItem> where TItem : class, IKeyedObject
	{
		/// <summary>
		/// Gets the item with the specified key.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <returns>The first item with the key, or <c>null</c> if there is none.</returns>
		public TItem this[string key] {
			get {
				foreach (TItem item in this) {
					if (item.Key == key)
						return item;
				}
				return null;
			}
		}
	}
}
