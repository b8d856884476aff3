/*
 * Checks that each search pattern provider turns find text into a regular expression with the
 * expected matching rules, that replacement text comes out as written, and that a capture list
 * finds captures by key and rejects changes. Each find check goes through one helper that anchors
 * the provider's pattern at both ends, so every assertion is about a whole-string match.
 */
namespace QuaneniaSoftware.Text.Tests
{
	using System;
	using System.Text.RegularExpressions;
	using QuaneniaSoftware.Text.Searching;
	using Xunit;

	public class SearchTests
	{
		/// <summary>
		/// Wrapping the pattern in a group before the anchors keeps any alternation inside it bound
		/// by both of them, so "ab" under the word pattern fails on "abb" instead of matching its
		/// start
		/// </summary>
		private static bool IsMatch(ISearchPatternProvider provider, string pattern, string text) {
			return Regex.IsMatch(text, "^(?:" + provider.GetFindPattern(pattern) + ")$");
		}

		[Fact]
		public void LiteralPatternPassesRegularExpressionsThrough() {
			LiteralPattern literal = new LiteralPattern("Literal", "Literal");
			Assert.True(IsMatch(literal, "a+b", "aab"));
			// The literal provider leaves "$1" unchanged, so group references still work in
			// replacements
			Assert.Equal("$1", literal.GetReplacePattern("$1"));
		}

		[Fact]
		public void WildcardPatternMapsWildcardsAndEscapesSpecialCharacters() {
			WildcardPattern wildcard = new WildcardPattern("Wildcard", "Wildcard");
			Assert.True(IsMatch(wildcard, "a#", "a7"));
			Assert.False(IsMatch(wildcard, "a#", "ab"));
			Assert.True(IsMatch(wildcard, "a?c", "abc"));
			Assert.False(IsMatch(wildcard, "a?c", "ac"));
			Assert.True(IsMatch(wildcard, "a*c", "abbbc"));
			Assert.True(IsMatch(wildcard, "a b", "a\tb"));
			// A hyphen at the end of a set is taken as a plain character, so "-" matches
			Assert.True(IsMatch(wildcard, "[x-]", "-"));
			Assert.False(IsMatch(wildcard, "[x-]", "y"));
			Assert.True(IsMatch(wildcard, "[!xy]", "z"));
			Assert.False(IsMatch(wildcard, "[!xy]", "x"));
			// The dot and parentheses are escaped, so "ax(b)" fails where the raw expression would
			// match it
			Assert.True(IsMatch(wildcard, "a.(b)", "a.(b)"));
			Assert.False(IsMatch(wildcard, "a.(b)", "ax(b)"));
		}

		[Fact]
		public void WordPatternsFollowTheirRules() {
			// Each character is matched once; white space matches any run of it, and may come before other characters
			WordPattern word = new WordPattern("Word", "Word");
			Assert.True(IsMatch(word, "ab", "ab"));
			Assert.False(IsMatch(word, "ab", "abb"));
			Assert.True(IsMatch(word, "a.", "a ."));
			Assert.True(IsMatch(word, "a b", "a  b"));
			Assert.False(word.RequiresCaseSensitivity);

			// The first letter matches either case, the others upper case only
			CaseSensitiveWordPattern caseSensitiveWord = new CaseSensitiveWordPattern("CaseSensitiveWord", "CaseSensitiveWord");
			Assert.True(IsMatch(caseSensitiveWord, "ab", "aB"));
			Assert.True(IsMatch(caseSensitiveWord, "ab", "AB"));
			Assert.False(IsMatch(caseSensitiveWord, "ab", "ab"));
			Assert.True(caseSensitiveWord.RequiresCaseSensitivity);
		}

		[Fact]
		public void ReplacePatternInsertsTextLiterally() {
			string replacePattern = new WildcardPattern("Wildcard", "Wildcard").GetReplacePattern("a$1$$b");
			// Replacing "x" in "[x]" gives "[a$1$$b]", so "$1" and "$$" stay as typed instead of
			// becoming a group or a single dollar sign
			Assert.Equal("[a$1$$b]", Regex.Replace("[x]", "(x)", replacePattern));
		}

		[Fact]
		public void SearchCaptureListFindsCapturesByKeyAndIsReadOnly() {
			SearchCapture capture = new SearchCapture("name", new TextRange(2, 5), "abc");
			SearchCaptureList captures = new SearchCaptureList(new ISearchCapture[] { new SearchCapture("0", new TextRange(0, 5), "ababc"), capture });
			Assert.Same(capture, captures["name"]);
			// An unknown key gives null rather than an exception
			Assert.Null(captures["other"]);
			Assert.Throws<NotSupportedException>(() => captures.Add(capture));
			Assert.Throws<ArgumentNullException>("collection", () => new SearchCaptureList(null));
		}
	}
}
