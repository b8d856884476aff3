using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Searching;
using QuaneniaSoftware.Text.Utility;

/// <summary>
/// A collection of <see cref="ISearchCapture" /> objects.
/// </summary>
internal class SearchCaptureList : KeyedObservableCollection<ISearchCapture>, ISearchCaptureCollection {

	private bool isReadOnly;

	/// <summary>
	/// Initializes a new instance of the <see cref="SearchCaptureList"/> class.
	/// </summary>
	/// <param name="collection">The collection.</param>
	/// <exception cref="ArgumentNullException">
	/// 	<para>
	/// 		<i>collection</i> is a null reference (Nothing in Visual Basic).
	/// 	</para>
	/// </exception>
	internal SearchCaptureList(IEnumerable<ISearchCapture> collection) {
		if (collection == null) throw new ArgumentNullException("collection");

		// Populate the internal collection
		foreach (ISearchCapture capture in collection) Add(capture);

		// Once fully built, mark the object as read-only immediately
		//   so that it can never be changed and is thread-safe
		isReadOnly = true;
	}

	/// <summary>
	/// Gets a value that indicates whether the <see cref="KeyedObservableCollection{TItem}" /> is read-only.
	/// </summary>
	/// <returns>
	/// <b>true</b> if the <see cref="KeyedObservableCollection{TItem}" /> is read-only; otherwise, <b>false</b>.
	/// </returns>
	public override bool IsReadOnly {
		get { return isReadOnly; }
	}

	/// <summary>
	/// Gets a value indicating whether the <see cref="T:System.Collections.Generic.ICollection`1"/> is read-only.
	/// </summary>
	/// <returns>true if the <see cref="T:System.Collections.Generic.ICollection`1"/> is read-only; otherwise, false.
	/// </returns>
	bool System.Collections.Generic.ICollection<ISearchCapture>.IsReadOnly {
		get { return this.IsReadOnly; }
	}

}
