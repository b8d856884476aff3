namespace QuaneniaSoftware.Text.RegularExpressions
{
	/// <summary>
	/// Specifies whether a regular expression node matches letters in one case only.
	/// </summary>
	internal enum CaseSensitivity
	{
		/// <summary>Letters match in their own case only.</summary>
		Sensitive,
		/// <summary>Letters match in either case.</summary>
		Insensitive,
	}
}
