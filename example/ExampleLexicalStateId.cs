namespace QuaneniaSoftware.Text.Example
{
	using QuaneniaSoftware.Text.Lexing.Implementation;

	/// <summary>
	/// The lexical state ids of the example's lexers.
	/// </summary>
	public class ExampleLexicalStateId : LexicalStateIdProviderBase
	{
		/// <summary>The text lexer's default state.</summary>
		public const int Default = 0;
		/// <summary>Within a string.</summary>
		public const int String = 1;
		/// <summary>The state that enters a <c>&lt;% ... %&gt;</c> block.</summary>
		public const int Block = 2;
		/// <summary>The script lexer's default state, within a block.</summary>
		public const int ScriptDefault = 3;

		private static readonly string[] Keys = { "Default", "String", "Block", "ScriptDefault" };

		/// <summary>Gets the maximum ID.</summary>
		public override int MaxId {
			get { return ScriptDefault; }
		}

		/// <summary>Gets the minimum ID.</summary>
		public override int MinId {
			get { return Default; }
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
