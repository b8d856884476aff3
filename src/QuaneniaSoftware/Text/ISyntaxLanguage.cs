namespace QuaneniaSoftware.Text
{
	/// <summary>
	/// Represents a language, which answers the services it offers, such as its lexer.
	/// </summary>
	public interface ISyntaxLanguage
	{
		/// <summary>
		/// Returns the service of the specified type.
		/// </summary>
		/// <typeparam name="T">The type of the service.</typeparam>
		/// <returns>The service, or <c>null</c> if the language has none of that type.</returns>
		T GetService<T>() where T : class;
	}
}
