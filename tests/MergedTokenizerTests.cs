/*
 * Runs a merged tokenizer over one short text that holds a string scope and an embedded block in
 * another lexical state, checking the reported tokens, the replay of look-ahead tokens after the
 * reader rewinds, and the argument checks. Each expected token is written as offset, length, kind,
 * lexical state and flags, so both token tests compare text rather than objects.
 */
namespace QuaneniaSoftware.Text.Tests
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using QuaneniaSoftware.Products.Text;
	using QuaneniaSoftware.Text.Example;
	using QuaneniaSoftware.Text.Lexing;
	using Xunit;

	public class MergedTokenizerTests
	{
		/// <summary>
		/// Offsets: a is at 0, the quoted b spans 2 to 4, the block spans 6 to 10 and the period is
		/// at 11, so the document end token sits at 12 with length 0.
		/// </summary>
		private const string Text = "a \"b\" <%c%>.";

		private static readonly string[] Tokens = {
			"0 1 Word Default None", "1 1 Whitespace Default None", "2 1 StringStart Default ScopeStart", "3 1 StringText String None",
			"4 1 StringEnd String ScopeEnd", "5 1 Whitespace Default None", "6 2 BlockStart Default DirectStateTransition",
			"8 1 Word ScriptDefault LanguageStart, LanguageEnd", "9 2 BlockEnd ScriptDefault ScopeEnd", "11 1 Punctuation Default None",
			"12 0 DocumentEnd Default None" };

		/// <summary>
		/// Wraps the whole text in a document whose language uses the given lexer; passing null
		/// gives a language with no lexer, which Parse must refuse.
		/// </summary>
		private static TextSnapshotRange Range(ILexer lexer) {
			return new TextSnapshotRange(new CodeDocument(Text, new ExampleLanguage(lexer)).CurrentSnapshot, new TextRange(0, Text.Length));
		}

		[Fact]
		public void ParseReportsTokensAcrossScopesAndLanguages() {
			ExampleTarget target = new ExampleTarget();
			TextRange range = MergedTokenizer.Parse(Range(new ExampleLexer()), target);

			// The last token of the block is reported again once it is marked as the language's end
			List<string> expected = Tokens.ToList();
			expected.Insert(7, "8 1 Word ScriptDefault LanguageStart");
			Assert.Equal(expected, target.Lines);
			// Parse returns the range it covered, which here reaches the end of the text.
			Assert.Equal(Text.Length, range.EndOffset);
		}

		[Fact]
		public void NextTokenReplaysLookAheadTokensAfterPop() {
			TextBufferReader reader = new CodeDocument(Text, null).CurrentSnapshot.GetReader(0);
			MergedTokenizer tokenizer = MergedTokenizer.Create(reader, new ExampleLexer());
			// After two tokens the reader is at offset 2, just before the opening quote, and that
			// offset is the one saved.
			List<IMergableToken> tokens = new List<IMergableToken> { tokenizer.NextToken(), tokenizer.NextToken() };
			reader.Push();
			IMergableToken stringStart = tokenizer.NextToken();
			IMergableToken stringText = tokenizer.NextToken();
			reader.Pop();
			Assert.Equal(2, reader.Offset);
			// The tokens read after the push come back as the same instances rather than being
			// lexed again.
			Assert.Same(stringStart, tokenizer.NextToken());
			Assert.Same(stringText, tokenizer.NextToken());
			tokens.Add(stringStart);
			tokens.Add(stringText);
			// Reads on until the document end token of length zero; the whole sequence must still
			// match the list, so the rewind loses and doubles no token.
			while (!tokens[tokens.Count - 1].ToString().Contains("DocumentEnd"))
				tokens.Add(tokenizer.NextToken());
			Assert.Equal(Tokens, tokens.Select(token => token.ToString()));
		}

		[Fact]
		public void ParseRefusesWhatItCannotParse() {
			ExampleTarget target = new ExampleTarget();
			// A default range has no snapshot, and the next range's snapshot belongs to a plain
			// string rather than a document; both are refused as the range argument.
			Assert.Throws<ArgumentException>("range", () => MergedTokenizer.Parse(default(TextSnapshotRange), target));
			Assert.Throws<ArgumentException>("range", () => MergedTokenizer.Parse(new TextSnapshotRange(new TextSnapshot("not a document", Text), new TextRange(0, 1)), target));
			Assert.Throws<ArgumentNullException>("target", () => MergedTokenizer.Parse(Range(new ExampleLexer()), null));
			Assert.Throws<ArgumentException>("range", () => MergedTokenizer.Parse(Range(null), target));
			Assert.Equal(SR.GetString(SRName.ExNoDefaultLexicalState), Assert.Throws<ArgumentException>(() => MergedTokenizer.Parse(Range(new NoDefaultStateLexer()), target)).Message);
			Assert.Contains(typeof(NullTokenLexer).FullName, Assert.Throws<ArgumentException>(() => MergedTokenizer.Parse(Range(new NullTokenLexer()), target)).Message);
			// None of the refused calls reports any token to the target.
			Assert.Empty(target.Lines);
		}

		private class NoDefaultStateLexer : ExampleLexer
		{
			public override ILexicalState DefaultLexicalState {
				get { return null; }
			}
		}

		private class NullTokenLexer : ExampleLexer
		{
			/// <summary>
			/// Returning null for every token makes Parse fail with a message that names this lexer
			/// type.
			/// </summary>
			public override IMergableToken CreateToken(int startOffset, int length, TextPosition startPosition, TextPosition endPosition, MergableLexerFlags flags, ILexicalState lexicalState, IMergableLexerData lexerData) {
				return null;
			}
		}
	}
}
