namespace QuaneniaSoftware.Text.Example
{
	using QuaneniaSoftware.Text.Lexing.Implementation;

	/// <summary>
	/// The token ids of the example's lexers.
	/// </summary>
	public class ExampleTokenId : TokenIdProviderBase
	{
		/// <summary>White space.</summary>
		public const int Whitespace = 0;
		/// <summary>A word.</summary>
		public const int Word = 1;
		/// <summary>A number.</summary>
		public const int Number = 2;
		/// <summary>Any other character.</summary>
		public const int Punctuation = 3;
		/// <summary>The quote that starts a string.</summary>
		public const int StringStart = 4;
		/// <summary>The text of a string.</summary>
		public const int StringText = 5;
		/// <summary>The quote that ends a string.</summary>
		public const int StringEnd = 6;
		/// <summary>The <c>&lt;%</c> that starts a block.</summary>
		public const int BlockStart = 7;
		/// <summary>The <c>%&gt;</c> that ends a block.</summary>
		public const int BlockEnd = 8;

		private static readonly string[] Keys = { "Invalid", "DocumentEnd", "Whitespace", "Word", "Number", "Punctuation", "StringStart", "StringText", "StringEnd", "BlockStart", "BlockEnd" };

		/// <summary>Gets the maximum ID.</summary>
		public override int MaxId {
			get { return BlockEnd; }
		}

		/// <summary>Gets the minimum ID.</summary>
		public override int MinId {
			get { return Invalid; }
		}

		/// <summary>Determines if the ID is defined.</summary>
		public override bool ContainsId(int id) {
			return (id >= this.MinId) && (id <= this.MaxId);
		}

		/// <summary>Gets the description of the ID: its key.</summary>
		public override string GetDescription(int id) {
			return this.GetKey(id);
		}

		/// <summary>Gets the key of the ID, or <c>null</c>.</summary>
		public override string GetKey(int id) {
			return this.ContainsId(id) ? Keys[id - this.MinId] : null;
		}
	}
}
