#define CODE_ANALYSIS

namespace QuaneniaSoftware.Text.Lexing.Implementation
{
	using System.Diagnostics.CodeAnalysis;

	/// <summary>
	/// Represents a user-defined node in a derived lexical state tree.
	/// </summary>
	public class ProgrammaticLexicalState : LexicalStateBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ProgrammaticLexicalState"/> class.
		/// </summary>
		/// <param name="id">The id of the lexical state.</param>
		/// <param name="key">The key of the lexical state.</param>
		public ProgrammaticLexicalState(int id, string key)
			: base(id, key) {
		}

		/// <summary>
		/// Gets the collection of children for the lexical state.
		/// </summary>
		public ILexicalStateCollection ChildLexicalStates {
			// Forwards to ChildLexicalStatesCore on each read. No copy or wrapper is made here, so
			// callers get whatever the base class returns.
			get { return this.ChildLexicalStatesCore; }
		}

		/// <summary>
		/// Gets a reference to the lexer.
		/// </summary>
		/// <value>A reference to the lexer.</value>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Lexer")]
		public ILexer Lexer {
			// Read-only view of LexerCore. No setter is declared, so this type cannot change the
			// lexer itself.
			get { return this.LexerCore; }
		}

		/// <summary>
		/// Gets the collection of <see cref="LexicalScope"/> objects representing non-nestable lexical scopes.
		/// </summary>
		/// <remarks>
		/// Lexical scopes are typically represented as strings that have non-nestable delimiters and identical text
		/// for both the opening and closing tokens (such as multi-line remarks, single-quoted text, etc).
		/// </remarks>
		public ILexicalScopeCollection LexicalScopes {
			// Publicly exposes LexicalScopesCore without copying it here.
			get { return this.LexicalScopesCore; }
		}
	}
}
