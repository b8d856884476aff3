namespace QuaneniaSoftware.Products.Text
{
	/// <summary>
	/// Provides the library's user-facing strings.
	/// </summary>
	internal static class SR
	{
		/// <summary>
		/// Returns the string of the specified name.
		/// </summary>
		/// <param name="name">The <see cref="SRName"/>.</param>
		/// <returns>The string.</returns>
		internal static string GetString(SRName name) {
			switch (name) {
				case SRName.ExNoMergableToken:
					return "The mergable lexer '{0}' did not create a token.";
				case SRName.ExTextSnapshotRangeDeleted:
					return "The text snapshot range is deleted.";
				case SRName.ExTextSnapshotRequiresCodeDocument:
					return "The text snapshot must be of a code document.";
				case SRName.ExNoMergableLexer:
					return "The document's language has no mergable lexer.";
				case SRName.ExNoDefaultLexicalState:
					return "The mergable lexer has no default lexical state.";
				default:
					return "The macro key '{0}' is not valid.";
			}
		}
	}
}
