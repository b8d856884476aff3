namespace QuaneniaSoftware.Text.Utility
{
	/// <summary>
	/// Represents an object that has a key.
	/// </summary>
	public interface IKeyedObject
	{
		/// <summary>
		/// Gets the key.
		/// </summary>
		string Key { get; }
	}
}
