namespace QuaneniaSoftware.Text.Lexing
{
	using System;

	/// <summary>
	/// Specifies how a token moves between lexical states, scopes and languages.
	/// </summary>
	[Flags]
	public enum MergableLexerFlags
	{
		/// <summary>No flags.</summary>
		None = 0x0,
		/// <summary>The token starts a lexical scope.</summary>
		ScopeStart = 0x1,
		/// <summary>The token ends a lexical scope.</summary>
		ScopeEnd = 0x2,
		/// <summary>The token starts a scope that moves directly to another state.</summary>
		DirectStateTransition = 0x4,
		/// <summary>The token ends a scope and starts the scope of its transition.</summary>
		ScopeStateTransitionStart = 0x8,
		/// <summary>The token ends a scope that has a parent transition.</summary>
		ScopeStateTransitionEnd = 0x10,
		/// <summary>The token is the first of a language.</summary>
		LanguageStart = 0x20,
		/// <summary>The token is the last of a language.</summary>
		LanguageEnd = 0x40,
		/// <summary>The token is a loose match.</summary>
		LooseMatch = 0x80,
	}
}
