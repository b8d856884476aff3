namespace QuaneniaSoftware.Products.Text
{
	/// <summary>
	/// Names the strings that <see cref="SR"/> answers.
	/// </summary>
	internal enum SRName
	{
		/// <summary>A lexer created no token; {0} is the lexer's type name.</summary>
		ExNoMergableToken,
		/// <summary>A text snapshot range is deleted.</summary>
		ExTextSnapshotRangeDeleted,
		/// <summary>A text snapshot is not of a code document.</summary>
		ExTextSnapshotRequiresCodeDocument,
		/// <summary>A language has no mergable lexer.</summary>
		ExNoMergableLexer,
		/// <summary>A mergable lexer has no default lexical state.</summary>
		ExNoDefaultLexicalState,
		/// <summary>A macro key is not known; {0} is the key.</summary>
		ExInvalidMacroKey,
	}
}
