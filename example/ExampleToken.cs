namespace QuaneniaSoftware.Text.Example
{
	using QuaneniaSoftware.Text.Lexing;
	using QuaneniaSoftware.Text.Lexing.Implementation;

	/// <summary>
	/// A token of the example's lexers.
	/// </summary>
	public class ExampleToken : IMergableToken
	{
		private static readonly ExampleTokenId TokenIds = new ExampleTokenId();
		private MergableLexerFlags flags;

		/// <summary>
		/// Initializes a new instance of the <see cref="ExampleToken"/> class.
		/// </summary>
		public ExampleToken(int startOffset, int length, int id, MergableLexerFlags flags, ILexicalState lexicalState, ILexicalScope lexicalScope) {
			this.StartOffset = startOffset;
			this.Length = length;
			this.Id = id;
			this.flags = flags;
			this.LexicalState = lexicalState;
			this.LexicalScope = lexicalScope;
		}

		/// <summary>Gets the end offset.</summary>
		public int EndOffset {
			get { return this.StartOffset + this.Length; }
		}

		/// <summary>Gets the token id, one of <see cref="ExampleTokenId"/>'s.</summary>
		public int Id { get; }

		/// <summary>Gets the length.</summary>
		public int Length { get; }

		/// <summary>Gets the lexical scope that the token starts or ends, or <c>null</c>.</summary>
		public ILexicalScope LexicalScope { get; }

		/// <summary>Gets the lexical state in which the token was found.</summary>
		public ILexicalState LexicalState { get; }

		/// <summary>Gets the start offset.</summary>
		public int StartOffset { get; }

		/// <summary>
		/// Returns whether the token has the specified flag.
		/// </summary>
		public bool HasFlag(MergableLexerFlags flag) {
			return ((this.flags & flag) == flag);
		}

		/// <summary>
		/// Sets or clears the specified flag.
		/// </summary>
		public void SetFlag(MergableLexerFlags flag, bool value) {
			this.flags = value ? (this.flags | flag) : (this.flags & ~flag);
		}

		/// <summary>
		/// Returns the token's offset, length, token key, state key and flags.
		/// </summary>
		public override string ToString() {
			return string.Format("{0} {1} {2} {3} {4}", this.StartOffset, this.Length, TokenIds.GetKey(this.Id), ((LexicalStateBase)this.LexicalState).Key, this.flags);
		}
	}
}
