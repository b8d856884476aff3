#define CODE_ANALYSIS

using System;
using System.Collections.Generic;
using System.Globalization;
using QuaneniaSoftware.Products.Text;
using QuaneniaSoftware.Text.RegularExpressions;
using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Text;

/// <summary>
/// Represents a node in a regular expression tree.
/// </summary>
internal class RegexNode {

	// Constants
	internal const Int32 CharLiteral = 1;
	internal const Int32 NegatedCharLiteral = 2;
	internal const Int32 CharClassNode = 3;
	internal const Int32 StringLiteral = 4;
	internal const Int32 ZeroWidthNode = 5;
	internal const Int32 LookaheadNode = 6;
	internal const Int32 LookbehindNode = 7;
	internal const Int32 AnchorNode = 8;
	internal const Int32 QuantifierNode = 9;
	internal const Int32 EmptyNode = 10;
	internal const Int32 AlternationNode = 16;
	internal const Int32 ConcatenationNode = 17;
	internal const Int32 NonCapturingGroup = 18;
	internal const Int32 BackReferenceNode = 19;
	internal const Int32 OptionalNode = 20;
	internal const Int32 RepeatNode = 21;
	internal const Int32 LazyNode = 22;
	internal const Int32 GreedyNode = 23;
	internal const Int32 CaptureNode = 24;
	internal const Int32 MacroNode = 25;
	internal const Int32 ClassRangeNode = 26;
	internal const Int32 RepeatRangeNode = 27;
	internal const Int32 WordNode = 32;
	internal const Int32 NonWordNode = 33;
	internal const Int32 AnyCharNode = 34;
	internal const Int32 WordBoundaryNode = 35;
	internal const Int32 AlphaNode = 36;
	internal const Int32 NonAlphaNode = 37;
	internal const Int32 DigitNode = 38;
	internal const Int32 NonDigitNode = 39;
	internal const Int32 HexDigitNode = 40;
	internal const Int32 NonHexDigitNode = 41;
	internal const Int32 WhitespaceNode = 42;
	internal const Int32 NonWhitespaceNode = 43;
	internal const Int32 LineTerminatorNode = 44;
	internal const Int32 NonLineTerminatorNode = 45;
	internal const Int32 LineTerminatorWhitespaceNode = 46;
	internal const Int32 NonLineTerminatorWhitespaceNode = 47;
	internal CaseSensitivity Sensitivity;
	internal CharClass CharSet;
	internal Int32 MaxCount;
	internal Int32 MinCount;
	internal Int32 Kind;
	internal String Text;
	private List<RegexNode> children;


	/// <summary>
	/// Initializes a new instance.
	/// </summary>
	/// <param name="nodeType">The type for the node.</param>
	internal RegexNode(Int32 nodeType) : base() {
		this.Kind = nodeType;
		}


	/// <summary>
	/// Initializes a new instance.
	/// </summary>
	/// <param name="nodeType">The type for the node.</param>
	/// <param name="nodeValue">The value for the node.</param>
	internal RegexNode(Int32 nodeType, String nodeValue) : this(nodeType) {
		this.Text = nodeValue;
		}


	/// <summary>
	/// Initializes a new instance.
	/// </summary>
	/// <param name="nodeType">The type for the node.</param>
	/// <param name="nodeValue">The value for the node.</param>
	/// <param name="caseSensitivity">The case sensitivity for the node.</param>
	internal RegexNode(Int32 nodeType, Char nodeValue, CaseSensitivity caseSensitivity) : this(nodeType, nodeValue.ToString(), caseSensitivity) {}


	/// <summary>
	/// Initializes a new instance.
	/// </summary>
	/// <param name="nodeType">The type for the node.</param>
	/// <param name="nodeValue">The value for the node.</param>
	/// <param name="caseSensitivity">The case sensitivity for the node.</param>
	internal RegexNode(Int32 nodeType, String nodeValue, CaseSensitivity caseSensitivity) : this(nodeType, nodeValue) {
		this.Sensitivity = caseSensitivity;
		}


	/// <summary>
	/// Initializes a new instance.
	/// </summary>
	/// <param name="nodeType">The type for the node.</param>
	/// <param name="minLoop">The minimum loop value.</param>
	/// <param name="maxLoop">The maximum loop value.</param>
	internal RegexNode(Int32 nodeType, Int32 minLoop, Int32 maxLoop) : this(nodeType) {
		this.MinCount = minLoop;
		this.MaxCount = maxLoop;
		}


	/// <summary>
	/// Initializes a new instance.
	/// </summary>
	/// <param name="nodeType">The type for the node.</param>
	/// <param name="node">The child <see cref="RegexNode"/> to add.</param>
	internal RegexNode(Int32 nodeType, RegexNode node) : base() {
		this.Kind = nodeType;
		this.Children.Add(node);
		}


	/// <summary>
	/// Initializes a new instance.
	/// </summary>
	/// <param name="charClass">The <see cref="CharClass"/> instance with which to initialize this instance.</param>
	/// <param name="isNegated">Whether the character class is negated.</param>
	internal RegexNode(CharClass charClass, Boolean isNegated) : base() {

		if (charClass.IsSingleCharacter) {
			if (isNegated) {
				this.Kind = NegatedCharLiteral;
			}
			else {
				this.Kind = CharLiteral;
			}
			this.Text = charClass[0].Start.ToString();
		}
		else {
			this.Kind = CharClassNode;
			if (isNegated) {
				charClass.IsNegated = !charClass.IsNegated;
			}
			this.Text = charClass.ToString();
			this.CharSet = charClass;
		}
	}


	/// <summary>
	/// Gets the child nodes.
	/// </summary>
	internal List<RegexNode> Children {
		get {
			if (this.children == null) this.children = new List<RegexNode>();
			return this.children;
			}
		}


	/// <summary>
	/// Gets whether the child node list has been created.
	/// </summary>
	internal Boolean HasChildren {
		get {
			return (this.children != null);
			}
		}


	/// <summary>
	/// Resolves named nodes into their concrete nodes.
	/// </summary>
	/// <param name="parser">The parser used to look up named nodes.</param>
	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
	internal RegexNode Parse(RegexParser parser) {
		if (this.Kind == MacroNode) {
			// Try the parser first
			if (parser != null) {
				RegexNode result = parser.GetMacro(this.Text);
				if (result != null) return result;
			}

			// Remove the suffix, if present
			String key = this.Text;
			if ((key != null) && (key.EndsWith("Class", StringComparison.Ordinal))) {
				key = key.Substring(0, key.Length - 5);
			}

			switch (key) {
				case "Macro00":
					return new RegexNode(NonWordNode);
				case "Macro01":
					return new RegexNode(WordNode);
				case "Macro02":
					return new RegexNode(AlphaNode);
				case "Macro03":
					return new RegexNode(DigitNode);
				case "Macro04":
					return new RegexNode(WhitespaceNode);
				case "Macro05":
					return new RegexNode(LineTerminatorNode);
				case "Macro06":
					return new RegexNode(LineTerminatorWhitespaceNode);
				case "Macro07":
					return new RegexNode(NonAlphaNode);
				case "Macro08":
					return new RegexNode(NonDigitNode);
				case "Macro09":
					return new RegexNode(NonLineTerminatorNode);
				case "Macro10":
					return new RegexNode(NonLineTerminatorWhitespaceNode);
				case "Macro11":
					return new RegexNode(NonWhitespaceNode);
				case "Macro12":
					return new RegexNode(HexDigitNode);
				case "Macro13":
					return new RegexNode(NonHexDigitNode);
				case "Macro14":
					return new RegexNode(AnyCharNode);
				case "Macro15":
					return new RegexNode(WordBoundaryNode);
			}
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, SR.GetString(SRName.ExInvalidMacroKey), this.Text));
		}

		// Resolve child nodes
		if (this.children != null) {
			for (Int32 i = this.children.Count - 1; i >= 0; i--) {
				this.children[i] = this.children[i].Parse(parser);
			}
		}
		return this;
	}


	/// <summary>
	/// Adds the characters with which this node can start to the specified <see cref="CharClass"/>.
	/// </summary>
	/// <param name="charClass">The <see cref="CharClass"/> to update.</param>
	/// <returns><c>true</c> if the characters could be determined; otherwise, <c>false</c>.</returns>
	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
	internal Boolean AddCharacters(CharClass charClass) {
		switch (this.Kind) {
			case CharLiteral:
			case StringLiteral:
				if ((this.Sensitivity == CaseSensitivity.Sensitive) || (!Char.IsLetter(this.Text[0]))) {
					charClass.Add(this.Text[0]);
				}
				else {
					charClass.Add(Char.ToLower(this.Text[0], CultureInfo.InvariantCulture));
					charClass.Add(Char.ToUpper(this.Text[0], CultureInfo.InvariantCulture));
				}
				return true;

			case NegatedCharLiteral: {
				CharClass negatedCharClass = new CharClass();
				if ((this.Sensitivity == CaseSensitivity.Sensitive) || (!Char.IsLetter(this.Text[0]))) {
					negatedCharClass.Add(this.Text[0]);
				}
				else {
					negatedCharClass.Add(Char.ToLower(this.Text[0], CultureInfo.InvariantCulture));
					negatedCharClass.Add(Char.ToUpper(this.Text[0], CultureInfo.InvariantCulture));
				}
				negatedCharClass.IsNegated = !negatedCharClass.IsNegated;
				charClass.AddRange(negatedCharClass);
				return true;
			}

			case CharClassNode:
				charClass.AddRange(this.CharSet);
				return true;

			case ZeroWidthNode:
			case LookaheadNode:
			case LookbehindNode:
			case AnchorNode:
			case QuantifierNode:
			case EmptyNode:
			case OptionalNode:
			case RepeatNode:
			case LazyNode:
			case GreedyNode:
			case CaptureNode:
				return true;

			case AlternationNode: {
				CharClass combinedCharClass = new CharClass();
				foreach (RegexNode node in this.Children) {
					if (!node.AddCharacters(combinedCharClass)) return false;
				}
				charClass.AddRange(combinedCharClass);
				return true;
			}

			case ConcatenationNode:
				foreach (RegexNode node in this.Children) {
					if (!node.AddCharacters(charClass)) return false;
					if (charClass.Count > 0) return true;
				}
				return true;

			case NonCapturingGroup:
			case BackReferenceNode:
				if (this.Children.Count == 1) return this.Children[0].AddCharacters(charClass);
				return true;

			case RepeatRangeNode:
				if ((this.MinCount != 0) && (this.Children.Count != 0)) return this.children[0].AddCharacters(charClass);
				return false;

			case WordNode:
				charClass.AddRange(CharClass.Word);
				return true;
			case NonWordNode:
				charClass.AddRange(CharClass.NonWord);
				return true;
			case AnyCharNode:
				charClass.AddRange(CharClass.All);
				return true;
			case AlphaNode:
				charClass.AddRange(CharClass.Alpha);
				return true;
			case NonAlphaNode:
				charClass.AddRange(CharClass.NonAlpha);
				return true;
			case DigitNode:
				charClass.AddRange(CharClass.Digit);
				return true;
			case NonDigitNode:
				charClass.AddRange(CharClass.NonDigit);
				return true;
			case HexDigitNode:
				charClass.AddRange(CharClass.HexDigit);
				return true;
			case NonHexDigitNode:
				charClass.AddRange(CharClass.NonHexDigit);
				return true;
			case WhitespaceNode:
				charClass.AddRange(CharClass.Whitespace);
				return true;
			case NonWhitespaceNode:
				charClass.AddRange(CharClass.NonWhitespace);
				return true;
			case LineTerminatorNode:
				charClass.AddRange(CharClass.LineTerminator);
				return true;
			case NonLineTerminatorNode:
				charClass.AddRange(CharClass.NonLineTerminator);
				return true;
			case LineTerminatorWhitespaceNode:
				charClass.AddRange(CharClass.LineTerminatorWhitespace);
				return true;
			case NonLineTerminatorWhitespaceNode:
				charClass.AddRange(CharClass.NonLineTerminatorWhitespace);
				return true;

			default:
				return false;
		}
	}


	/// <summary>
	/// Wraps this node in a repeat range node unless the range is exactly one.
	/// </summary>
	/// <param name="minCount">The minimum count.</param>
	/// <param name="maxCount">The maximum count.</param>
	internal RegexNode Quantify(Int32 minCount, Int32 maxCount) {
		if ((minCount == 1) && (maxCount == 1)) return this;

		RegexNode node = new RegexNode(RepeatRangeNode, minCount, maxCount);
		node.Children.Add(this);
		return node;
	}


	/// <summary>
	/// Simplifies the tree by flattening nested sequences and merging adjacent literals.
	/// </summary>
	internal RegexNode Simplify() {
		RegexNode result = this;

		// Simplify child nodes and flatten nested sequences
		if (this.children != null) {
			for (Int32 i = 0; i < this.children.Count; i++) {
				this.children[i] = this.children[i].Simplify();
				if ((this.Kind == ConcatenationNode) && (this.children[i].Kind == ConcatenationNode)) {
					RegexNode node = this.children[i];
					this.children.RemoveAt(i);
					this.children.InsertRange(i, node.Children);
					i += node.Children.Count - 1;
				}
			}
		}

		// Merge adjacent literals
		if ((this.Kind == ConcatenationNode) && (this.children != null) && (this.children.Count > 0)) {
			Int32 firstKind = this.children[0].Kind;
			Boolean previousIsLiteral = ((firstKind == CharLiteral) || (firstKind == StringLiteral));
			for (Int32 i = 1; i < this.children.Count; i++) {
				Int32 kind = this.children[i].Kind;
				Boolean isLiteral = ((kind == CharLiteral) || (kind == StringLiteral));
				if (previousIsLiteral && isLiteral) {
					this.children[i - 1].Kind = StringLiteral;
					this.children[i - 1].Text = this.children[i - 1].Text + this.children[i].Text;
					this.children.RemoveAt(i);
					i--;
				}
				previousIsLiteral = isLiteral;
			}

			if (this.children.Count == 1) result = this.children[0];
		}

		return result;
	}
}
