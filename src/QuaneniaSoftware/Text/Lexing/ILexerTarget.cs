namespace QuaneniaSoftware.Text.Lexing
{
	/// <summary>
	/// Receives the tokens of a parse.
	/// </summary>
	public interface ILexerTarget
	{
		/// <summary>
		/// Called after a parse.
		/// </summary>
		/// <param name="offset">The offset at which parsing ended.</param>
		void OnPostParse(int offset);

		/// <summary>
		/// Called before a parse; may move the start offset back.
		/// </summary>
		/// <param name="startOffset">The offset at which parsing starts.</param>
		/// <returns>The <see cref="ILexerContext"/> to resume from, or <c>null</c>.</returns>
		ILexerContext OnPreParse(ref int startOffset);

		/// <summary>
		/// Called for each token parsed.
		/// </summary>
		/// <param name="token">The <see cref="IMergableToken"/>.</param>
		/// <param name="scopeStateNode">The innermost scope state after the token.</param>
		/// <returns><c>true</c> if the target wants parsing to go on past the range; otherwise, <c>false</c>.</returns>
		bool OnTokenParsed(IMergableToken token, ILexicalScopeStateNode scopeStateNode);
	}
}
