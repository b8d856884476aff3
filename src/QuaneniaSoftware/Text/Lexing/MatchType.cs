namespace QuaneniaSoftware.Text.Lexing
{
	/// <summary>
	/// Specifies how a lexer or scope matched.
	/// </summary>
	public enum MatchType
	{
		/// <summary>Nothing matched.</summary>
		NoMatch,
		/// <summary>A plain match.</summary>
		ExactMatch,
		/// <summary>A loose match.</summary>
		LooseMatch,
	}
}
