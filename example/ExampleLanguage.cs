namespace QuaneniaSoftware.Text.Example
{
	using QuaneniaSoftware.Text.Lexing;

	/// <summary>
	/// The example's language, which answers its lexer.
	/// </summary>
	public class ExampleLanguage : ISyntaxLanguage
	{
		private ILexer lexer;

		/// <summary>
		/// Initializes a new instance of the <see cref="ExampleLanguage"/> class.
		/// </summary>
		/// <param name="lexer">The lexer of the language.</param>
		public ExampleLanguage(ILexer lexer) {
			this.lexer = lexer;
		}

		/// <summary>
		/// Returns the lexer if it is of the requested type.
		/// </summary>
		public T GetService<T>() where T : class {
			return this.lexer as T;
		}
	}
}
