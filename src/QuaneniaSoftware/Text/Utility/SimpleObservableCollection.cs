namespace QuaneniaSoftware.Text.Utility
{
	using System;
	using System.Collections.ObjectModel;

	/// <summary>
	/// Represents a generic collection that supports data binding and can be made read-only.
	/// </summary>
	/// <typeparam name="T">The type of the items.</typeparam>
	public class SimpleObservableCollection<T> : ObservableCollection<T>
	{
		/// <summary>
		/// Gets a value indicating whether the collection is read-only.
		/// </summary>
		/// <value>Always <c>false</c> unless overridden.</value>
		public virtual bool IsReadOnly {
			get { return false; }
		}

		/// <summary>
		/// Removes all items, unless the collection is read-only.
		/// </summary>
		protected override void ClearItems() {
			this.CheckWritable();
			base.ClearItems();
		}

		/// <summary>
		/// Inserts an item, unless the collection is read-only.
		/// </summary>
		/// <param name="index">The index at which to insert.</param>
		/// <param name="item">The item.</param>
		protected override void InsertItem(int index, T item) {
			this.CheckWritable();
			base.InsertItem(index, item);
		}

		/// <summary>
		/// Removes an item, unless the collection is read-only.
		/// </summary>
		/// <param name="index">The index of the item.</param>
		protected override void RemoveItem(int index) {
			this.CheckWritable();
			base.RemoveItem(index);
		}

		/// <summary>
		/// Replaces an item, unless the collection is read-only.
		/// </summary>
		/// <param name="index">The index of the item.</param>
		/// <param name="item">The new item.</param>
		protected override void SetItem(int index, T item) {
			this.CheckWritable();
			base.SetItem(index, item);
		}

		/// <summary>
		/// Throws a <see cref="NotSupportedException"/> if the collection is read-only.
		/// </summary>
		private void CheckWritable() {
			if (this.IsReadOnly)
				throw new NotSupportedException();
		}
	}
}
