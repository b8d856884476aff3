namespace QuaneniaSoftware.Text.Example
{
	using System.Collections.Generic;
	using QuaneniaSoftware.Text.Lexing;

	/// <summary>
	/// Records a line for each token that a parse reports.
	/// </summary>
	public class ExampleTarget : ILexerTarget
	{
		/// <summary>
		/// Gets the lines recorded, one a token, as <see cref="ExampleToken.ToString"/> gives them.
		/// </summary>
		public List<string> Lines { get; } = new List<string>();

		/// <summary>
		/// Does nothing: the lines are complete.
		/// </summary>
		public void OnPostParse(int offset) {
		}

		/// <summary>
		/// Answers no context: parses start from the default state.
		/// </summary>
		public ILexerContext OnPreParse(ref int startOffset) {
			return null;
		}

		/// <summary>
		/// Records the token, and asks for no more than the range.
		/// </summary>
		public bool OnTokenParsed(IMergableToken token, ILexicalScopeStateNode scopeStateNode) {
			this.Lines.Add(token.ToString());
			return false;
		}
	}
}
