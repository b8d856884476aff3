/*
 * Tests regular expression nodes: macro resolution through the parser's table, collecting the
 * characters a node can start with into a character class, quantifier wrapping, concatenation
 * simplification, building nodes from a class, and the class's own merging rules. Expected classes
 * are compared as the class's bracket text, so the order and escaping of ranges are part of each
 * expectation.
 */
namespace QuaneniaSoftware.Text.Tests
{
	using System;
	using System.Collections.Generic;
	using QuaneniaSoftware.Text.RegularExpressions;
	using Xunit;

	public class RegexNodeTests
	{
		/// <summary>
		/// Fails the test unless the node reports its first characters as known, then renders the
		/// collected class.
		/// </summary>
		private static string Characters(RegexNode node) {
			CharClass charClass = new CharClass();
			Assert.True(node.AddCharacters(charClass));
			return charClass.ToString();
		}

		private static RegexNode Node(int kind, params RegexNode[] children) {
			RegexNode node = new RegexNode(kind);
			node.Children.AddRange(children);
			return node;
		}

		private static RegexNode Literal(char character) {
			return new RegexNode(RegexNode.CharLiteral, character, CaseSensitivity.Sensitive);
		}

		[Fact]
		public void ParseResolvesMacros() {
			RegexNode macro = Literal('m');
			RegexParser parser = new RegexParser(new Dictionary<string, RegexNode> { { "Mine", macro } });
			// The macro node found in the table replaces the reference inside its parent as the
			// very same instance.
			Assert.Same(macro, Node(RegexNode.ConcatenationNode, new RegexNode(RegexNode.MacroNode, "Mine")).Parse(parser).Children[0]);
			Assert.Equal(RegexNode.DigitNode, new RegexNode(RegexNode.MacroNode, "Macro03").Parse(parser).Kind);
			// Built-in macro names resolve even with no parser at all, while an unknown name
			// throws with the name quoted.
			Assert.Equal(RegexNode.WordBoundaryNode, new RegexNode(RegexNode.MacroNode, "Macro15Class").Parse(null).Kind);
			Assert.Contains("'Noss'", Assert.Throws<ArgumentException>(() => new RegexNode(RegexNode.MacroNode, "Noss").Parse(parser)).Message);
		}

		[Fact]
		public void AddCharactersAddsWhatANodeCanStartWith() {
			Assert.Equal("[Aa]", Characters(new RegexNode(RegexNode.CharLiteral, 'a', CaseSensitivity.Insensitive)));
			Assert.Equal("[a]", Characters(Literal('a')));
			// Negating a case-insensitive a leaves three ranges: everything below A, B through the
			// backtick, and b upward.
			Assert.Equal("[\0-@B-`b-\uffff]", Characters(new RegexNode(RegexNode.NegatedCharLiteral, 'a', CaseSensitivity.Insensitive)));
			CharClass xyz = new CharClass();
			xyz.Add('x');
			xyz.Add('z');
			Assert.Equal("[xz]", Characters(new RegexNode(xyz, false)));
			// Alternation unions its branches, and b and a touch, so they merge into one range.
			Assert.Equal("[a-b]", Characters(Node(RegexNode.AlternationNode, Literal('b'), Literal('a'))));
			// The zero-width anchor is passed over, and only the first character of the
			// concatenation counts, not b.
			Assert.Equal("[a]", Characters(Node(RegexNode.ConcatenationNode, Node(RegexNode.AnchorNode), Literal('a'), Literal('b'))));
			Assert.Equal(CharClass.Alpha.ToString(), Characters(new RegexNode(RegexNode.AlphaNode)));
			Assert.False(Node(RegexNode.ConcatenationNode, new RegexNode(RegexNode.MacroNode, "Macro00")).AddCharacters(new CharClass()));
			// A node that may match nothing, such as an unresolved macro or an optional a, reports
			// false because its first character is not fixed.
			Assert.False(Literal('a').Quantify(0, 1).AddCharacters(new CharClass()));
		}

		[Fact]
		public void QuantifyWrapsAllButExactlyOne() {
			RegexNode node = Literal('a');
			// A one-to-one quantifier leaves the node unwrapped.
			Assert.Same(node, node.Quantify(1, 1));
			RegexNode repeat = node.Quantify(1, 3);
			Assert.Equal(RegexNode.RepeatRangeNode, repeat.Kind);
			Assert.Equal(3, repeat.MaxCount);
			Assert.Same(node, repeat.Children[0]);
			Assert.Equal("[a]", Characters(repeat));
		}

		[Fact]
		public void SimplifyFlattensConcatenationsAndMergesLiterals() {
			RegexNode simplified = Node(RegexNode.ConcatenationNode, Literal('a'), Node(RegexNode.ConcatenationNode, Literal('b'), new RegexNode(RegexNode.WordBoundaryNode))).Simplify();
			Assert.Equal(2, simplified.Children.Count);
			Assert.Equal(RegexNode.StringLiteral, simplified.Children[0].Kind);
			// The nested concatenation is flattened, then the adjacent a and b literals join into
			// one string literal.
			Assert.Equal("ab", simplified.Children[0].Text);
			Assert.Equal(RegexNode.WordBoundaryNode, simplified.Children[1].Kind);
			// A concatenation with one child collapses to that child.
			Assert.Equal(RegexNode.CharLiteral, Node(RegexNode.ConcatenationNode, Literal('x')).Simplify().Kind);
		}

		[Fact]
		public void ConstructorFromCharClassMakesLiteralOrClass() {
			CharClass one = new CharClass();
			one.Add('x');
			Assert.Equal(RegexNode.CharLiteral, new RegexNode(one, false).Kind);
			RegexNode negatedLiteral = new RegexNode(one, true);
			Assert.Equal(RegexNode.NegatedCharLiteral, negatedLiteral.Kind);
			// A negated single character keeps the bare character as its text.
			Assert.Equal("x", negatedLiteral.Text);
			one.Add('y');
			RegexNode negatedClass = new RegexNode(one, true);
			Assert.Equal(RegexNode.CharClassNode, negatedClass.Kind);
			Assert.Equal("[^x-y]", negatedClass.Text);
		}

		[Fact]
		public void CharClassMergesAddedCharactersAndNegatedClasses() {
			CharClass charClass = new CharClass();
			foreach (char character in "cab-_b")
				charClass.Add(character);
			Assert.Equal(3, charClass.Count);
			// a, b and c merge into one range; the hyphen, which sorts first, is escaped in the
			// output.
			Assert.Equal("[\\-_a-c]", charClass.ToString());
			charClass.IsNegated = true;
			Assert.Equal("[^\\-_a-c]", charClass.ToString());

			CharClass added = new CharClass();
			added.Add('b');
			added.AddRange(charClass);
			// Adding the negated class adds its gaps: zero to comma, period to caret, the
			// backtick, and d upward; b stays alone because a and c lie outside those gaps.
			Assert.Equal("[\0-,.-\\^`bd-\uffff]", added.ToString());
		}
	}
}
