/*
 * Drives a mergeable lexer over a text reader and produces one token stream that can switch
 * between lexers as nested lexical scopes open and close. GetNextToken first replays any buffered
 * look-ahead token, then applies the transition recorded by the previous token, checks for scope
 * ends and then child scope starts, and otherwise asks the current state's lexer, falling back to
 * its default token. It then sets language start and end flags and creates the token. The scope
 * and state lists keep the innermost level at index 0, in step with the scopeStateNode parent
 * chain. Each call consumes the flags and loop indices left by the call before it, so calls on one
 * reader must run in sequence.
 */
#define CODE_ANALYSIS

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.RegularExpressions;
using QuaneniaSoftware.Products.Text;

/// <summary>
/// Provides a means to keep track of the lexical state while parsing.
/// </summary>
internal class MergedTokenizer
{

	/// <summary>
	/// Null when created through Create; otherwise supplies saved scope state so lexing can resume
	/// partway through a document.
	/// </summary>
	private ILexerContext context;
	/// <summary>
	/// Compared with lexer after a transition to decide whether a LanguageStart flag is needed.
	/// </summary>
	private IMergableLexer previousLexer;
	/// <summary>
	/// Holds only the transition bits of the last token; the next GetNextToken call applies them
	/// before scanning.
	/// </summary>
	private MergableLexerFlags previousMergeFlags;
	private IMergableLexer lexer;
	private MergableLexerFlags mergeFlags;
	private ILexicalState lexicalState;
	/// <summary>
	/// Innermost scope first; grows and shrinks together with lexicalStates.
	/// </summary>
	private List<ILexicalScope> lexicalScopes = new List<ILexicalScope>();
	private List<ILexicalState> lexicalStates = new List<ILexicalState>();
	/// <summary>
	/// Created lazily; holds tokens made while the reader has stack entries so a later call can
	/// return them again.
	/// </summary>
	private List<IMergableToken> lookAheadBuffer;
	/// <summary>
	/// Both indices are left set by the scope scans and read by the next call's transition switch
	/// and by this call's flag logic, so they carry state between calls.
	/// </summary>
	private int childScopeIndex;
	private int index;
	private ITextBufferReader reader;
	private MergableLexerResult result;
	private IMergableLexer rootLexer;
	/// <summary>
	/// Innermost node of the scope chain; passed to the target with each token.
	/// </summary>
	private ILexicalScopeStateNode scopeStateNode;
	private int startOffset;
	private TextPosition startPosition;
	/// <summary>
	/// Last token created; it stays null until the first call and lets a later call mark it
	/// LanguageEnd.
	/// </summary>
	private IMergableToken token;
	private int tokenLength;

	/// <summary>
	/// Initializes a new instance of the MergedTokenizer class.
	/// </summary>
	private MergedTokenizer(ITextBufferReader reader, IMergableLexer lexer, ILexerContext context) {
		// Context may be null; only reader and lexer are required.
		if (reader == null)
			throw new ArgumentNullException("reader");
		if (lexer == null)
			throw new ArgumentNullException("lexer");
		this.reader = reader;
		// All three lexer fields start at the root, so the first token never counts as a language
		// change.
		this.previousLexer = this.lexer = rootLexer = lexer;
		this.context = context;
		// May be replaced on the first GetNextToken call when the context holds saved scope state.
		lexicalState = lexer.DefaultLexicalState;
	}

	/// <summary>
	/// Returns the next token.
	/// </summary>
	/// <returns>A <see cref="IMergableToken"/> instance.</returns>
	[SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
	private IMergableToken GetNextToken() {
		// Look ahead buffer may contain a token at the current offset
		if (lookAheadBuffer != null) {
			// Skips buffered tokens that start before the reader; the first one at or after it is
			// returned once the reader has advanced to its end.
			foreach (IMergableToken lookAheadToken in lookAheadBuffer) {
				if (lookAheadToken.StartOffset < reader.Offset)
					continue;
				while (reader.Offset < lookAheadToken.EndOffset)
					reader.Read();
				// Removes the buffer's first entry only once the reader has no stack entries left.
				if (!reader.HasStackEntries)
					lookAheadBuffer.RemoveAt(0);
				return lookAheadToken;
			}
		}

		// A null token means this is the first call, the only time saved scope state is restored.
		if (token == null) {
			// Restore the lexical scopes from the context
			if ((reader.Offset > 0) && (context != null) && (context.ScopeState != null)) {
				scopeStateNode = context.ScopeState;
				lexicalState = scopeStateNode.LexicalState;
				// Walks the parent chain outward, so the lists fill innermost first to match the
				// index 0 convention.
				while (scopeStateNode != null) {
					lexicalScopes.Add(scopeStateNode.LexicalScope);
					lexicalStates.Add(scopeStateNode.LexicalState);
					scopeStateNode = scopeStateNode.Parent;
				}
				scopeStateNode = context.ScopeState;
				if (lexicalStates.Count > 0)
					lexicalState = lexicalStates[0];
				else
					lexicalState = rootLexer.DefaultLexicalState;
				lexer = (IMergableLexer)lexicalState.Lexer;
			}
		}
		else {
			// Apply the transition signaled by the previous token
			switch (previousMergeFlags) {
				case MergableLexerFlags.ScopeStart:
				case MergableLexerFlags.DirectStateTransition:
					// index and childScopeIndex still point at the child state and scope matched
					// by the previous call's scope start scan.
					lexicalState = lexicalState.ChildLexicalStates[index];
					lexicalScopes.Insert(0, lexicalState.LexicalScopes[childScopeIndex]);
					lexicalStates.Insert(0, lexicalState);
					scopeStateNode = new LexicalScopeStateNode {
						LexicalScope = lexicalState.LexicalScopes[childScopeIndex],
						LexicalState = lexicalState,
						Parent = scopeStateNode
					};
					// A direct transition keeps the pushed scope but swaps its state for the
					// transition's child state.
					if (previousMergeFlags == MergableLexerFlags.DirectStateTransition) {
						lexicalState = lexicalState.Transition.ChildLexicalState;
						lexicalStates[0] = lexicalState;
						scopeStateNode.LexicalState = lexicalState;
					}
					previousLexer = lexer;
					lexer = (IMergableLexer)lexicalState.Lexer;
					break;
				case MergableLexerFlags.ScopeEnd:
				case MergableLexerFlags.ScopeStateTransitionStart:
				case MergableLexerFlags.ScopeStateTransitionEnd:
					// Pops index + 1 levels; for example, with index 1 the node moves up twice and
					// two entries leave each list.
					for (int parentIndex = index; parentIndex >= 0; parentIndex--)
						scopeStateNode = scopeStateNode.Parent;
					lexicalScopes.RemoveRange(0, index + 1);
					lexicalStates.RemoveRange(0, index + 1);
					// The ended scope is replaced by the transition's child scope and state, taken
					// from the previous token's scope.
					if (previousMergeFlags == MergableLexerFlags.ScopeStateTransitionStart) {
						lexicalState = token.LexicalScope.Transition.ChildLexicalState;
						lexicalScopes.Insert(0, token.LexicalScope.Transition.ChildLexicalScope);
						lexicalStates.Insert(0, lexicalState);
						scopeStateNode = new LexicalScopeStateNode {
							LexicalScope = token.LexicalScope.Transition.ChildLexicalScope,
							LexicalState = lexicalState,
							Parent = scopeStateNode
						};
					}
					else {
						if (previousMergeFlags == MergableLexerFlags.ScopeStateTransitionEnd) {
							// Rewinds to the previous token's start, so its text is lexed again in
							// the parent state.
							while (reader.Offset > token.StartOffset)
								reader.ReadReverse();
						}
						// With every scope popped, the root lexer's default state applies.
						if (lexicalStates.Count > 0)
							lexicalState = lexicalStates[0];
						else
							lexicalState = rootLexer.DefaultLexicalState;
					}
					previousLexer = lexer;
					lexer = (IMergableLexer)lexicalState.Lexer;
					break;
			}
		}

		// Determine start offset and position
		startOffset = reader.Offset;
		startPosition = reader.Position;

		// Initialize
		result = MergableLexerResult.NoMatch;
		mergeFlags = MergableLexerFlags.None;

		//
		// LEXICAL SCOPE PROCESSING
		//

		// Check for lexical scope end
		for (index = 0; index < lexicalStates.Count; index++) {
			ILexicalScope lexicalScope = lexicalScopes[index];
			if ((lexicalScope.LexicalState == null) || (lexicalScope.LexicalState.Lexer != lexer)) {
				result = lexicalScope.IsScopeEnd(reader);
				if (result.MatchType != MatchType.NoMatch) {
					mergeFlags = MergableLexerFlags.ScopeEnd;
					break;
				}
			}
			// A scope that disables ancestor checks stops the scan, so outer scopes cannot end at
			// this offset.
			if (!lexicalScope.IsAncestorEndScopeCheckEnabled)
				break;
		}

		// Check for lexical scope start
		if (result.MatchType == MatchType.NoMatch) {
			// The first matching child state and scope pair, in list order, wins, and index and
			// childScopeIndex are left pointing at it.
			for (index = 0; index < lexicalState.ChildLexicalStates.Count; index++) {
				ILexicalState childLexicalState = lexicalState.ChildLexicalStates[index];
				for (childScopeIndex = 0; childScopeIndex < childLexicalState.LexicalScopes.Count; childScopeIndex++) {
					result = childLexicalState.LexicalScopes[childScopeIndex].IsScopeStart(reader);
					if (result.MatchType != MatchType.NoMatch) {
						mergeFlags = MergableLexerFlags.ScopeStart;
						break;
					}
				}
				if (result.MatchType != MatchType.NoMatch)
					break;
			}
		}

		//
		// LEXICAL STATE PROCESSING
		//

		if (result.MatchType == MatchType.NoMatch) {
			// Get the next token
			result = ((IMergableLexer)lexicalState.Lexer).GetNextToken(reader, lexicalState);

			// Check for lexical scope end within the same lexer
			if (result.MatchType == MatchType.NoMatch) {
				// Same-lexer scope ends are tried only after the lexer found no token, stopping at
				// the first scope from another lexer.
				for (index = 0; index < lexicalStates.Count; index++) {
					ILexicalScope lexicalScope = lexicalScopes[index];
					if ((lexicalScope.LexicalState == null) || (lexicalScope.LexicalState.Lexer != lexer))
						break;
					result = lexicalScope.IsScopeEnd(reader);
					if (result.MatchType != MatchType.NoMatch) {
						mergeFlags = MergableLexerFlags.ScopeEnd;
						break;
					}
					if (!lexicalScope.IsAncestorEndScopeCheckEnabled)
						break;
				}
			}
		}

		// Fallback to the default token
		if (result.MatchType == MatchType.NoMatch)
			result = ((IMergableLexer)lexicalState.Lexer).GetDefaultToken(reader, lexicalState);

		// Determine state transitions
		switch (mergeFlags) {
			case MergableLexerFlags.ScopeStart:
				// Entering a child state that has a transition makes this a direct state
				// transition.
				if (lexicalState.ChildLexicalStates[index].Transition != null)
					mergeFlags = MergableLexerFlags.DirectStateTransition;
				break;
			case MergableLexerFlags.ScopeEnd:
				// A parent transition on the ended scope takes precedence over its own transition.
				if (result.LexerData.LexicalScope != null) {
					if (result.LexerData.LexicalScope.ParentTransition != null)
						mergeFlags = MergableLexerFlags.ScopeStateTransitionEnd;
					else if (result.LexerData.LexicalScope.Transition != null)
						mergeFlags = MergableLexerFlags.ScopeStateTransitionStart;
				}
				break;
		}

		// Check for language start
		if ((((previousMergeFlags & MergableLexerFlags.DirectStateTransition) == MergableLexerFlags.DirectStateTransition) ||
			((previousMergeFlags & MergableLexerFlags.ScopeStateTransitionStart) == MergableLexerFlags.ScopeStateTransitionStart)) &&
			(lexer != previousLexer))
			mergeFlags |= MergableLexerFlags.LanguageStart;

		// Drops LanguageStart and other non-transition bits so the next call sees only what it
		// must apply.
		previousMergeFlags = mergeFlags & (MergableLexerFlags.ScopeStart | MergableLexerFlags.ScopeEnd | MergableLexerFlags.DirectStateTransition |
			MergableLexerFlags.ScopeStateTransitionStart | MergableLexerFlags.ScopeStateTransitionEnd);

		// Check for language end
		if (((previousMergeFlags == MergableLexerFlags.ScopeEnd) || (previousMergeFlags == MergableLexerFlags.ScopeStateTransitionEnd)) && (token != null)) {
			bool isLanguageChange;
			if (index != lexicalStates.Count - 1)
				isLanguageChange = (lexicalStates[index + 1].Lexer != lexer);
			else
				isLanguageChange = (rootLexer != lexer);

			if (isLanguageChange) {
				// A language start and end at the same token cancel out; otherwise the previous
				// token is marked as ending its language.
				if ((mergeFlags & MergableLexerFlags.LanguageStart) == MergableLexerFlags.LanguageStart)
					mergeFlags &= ~MergableLexerFlags.LanguageStart;
				else
					token.SetFlag(MergableLexerFlags.LanguageEnd, true);
			}
		}

		// Create the token
		tokenLength = reader.Offset - startOffset;
		MergableLexerFlags tokenFlags = mergeFlags;
		if (result.MatchType == MatchType.LooseMatch)
			tokenFlags |= MergableLexerFlags.LooseMatch;
		token = lexer.CreateToken(startOffset, tokenLength, startPosition, reader.Position, tokenFlags, lexicalState, result.LexerData);
		// A lexer that returns no token is treated as an error naming that lexer type.
		if (token == null)
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, SR.GetString(SRName.ExNoMergableToken), lexer.GetType().FullName));

		// While the reader has stack entries the token is buffered so the look-ahead path can
		// return it again.
		if (reader.HasStackEntries) {
			if (lookAheadBuffer == null) lookAheadBuffer = new List<IMergableToken>();
			lookAheadBuffer.Add(token);
		}
		return token;
	}

	/// <summary>
	/// Creates an instance for usage without a lexer context.
	/// </summary>
	/// <param name="reader">The <see cref="ITextBufferReader"/> to parse.</param>
	/// <param name="lexer">The <see cref="IMergableLexer"/> to use.</param>
	/// <returns>A new <see cref="MergedTokenizer"/> to use for parsing.</returns>
	public static MergedTokenizer Create(ITextBufferReader reader, IMergableLexer lexer) {
		// Runs the same checks the constructor does and creates a tokenizer without a context.
		if (reader == null) throw new ArgumentNullException("reader");
		if (lexer == null) throw new ArgumentNullException("lexer");
		return new MergedTokenizer(reader, lexer, null);
	}

	/// <summary>
	/// Returns the next token, or a document end token if the reader is at the end.
	/// </summary>
	/// <returns>The next <see cref="IMergableToken"/>.</returns>
	public IMergableToken NextToken() {
		// At the end, a document end token is returned without advancing, so repeated calls keep
		// returning one.
		if (this.reader.IsAtEnd) return lexer.CreateDocumentEndToken(reader.Offset, reader.Position, lexicalState);
		return GetNextToken();
	}

	/// <summary>
	/// Parses the tokens in the given snapshot range, providing the opportunity for a
	/// callback after each token is found.
	/// </summary>
	/// <param name="range">A <see cref="TextSnapshotRange"/>.</param>
	/// <param name="target">The <see cref="ILexerTarget"/> to inform as the lexer parses.</param>
	/// <returns>A <see cref="TextRange"/> of the actual parsed range.</returns>
	public static TextRange Parse(TextSnapshotRange range, ILexerTarget target) {
		// Validate parameters
		if (range.IsDeleted) throw new ArgumentException(SR.GetString(SRName.ExTextSnapshotRangeDeleted), "range");
		if (target == null) throw new ArgumentNullException("target");

		ICodeDocument document = range.Snapshot.Document as ICodeDocument;
		if (document == null) throw new ArgumentException(SR.GetString(SRName.ExTextSnapshotRequiresCodeDocument), "range");

		// Determine some initial information
		int rangeStartOffset = range.StartOffset;
		// The target may move the start offset earlier and returns the context used to resume
		// scope state.
		ILexerContext context = target.OnPreParse(ref rangeStartOffset);
		// Starts at the requested range and is lowered when an accepted token begins before it.
		int startOffset = range.StartOffset;
		int lastOffset = range.EndOffset;
		int offsetEnd = range.EndOffset;

		// Create reader and mergable lexer
		ITextBufferReader reader = range.Snapshot.GetReader(rangeStartOffset).BufferReader;
		IMergableLexer mergableLexer = document.Language.GetService<ILexer>() as IMergableLexer;
		if (mergableLexer == null)
			throw new ArgumentException(SR.GetString(SRName.ExNoMergableLexer), "range");
		if (mergableLexer.DefaultLexicalState == null)
			throw new ArgumentException(SR.GetString(SRName.ExNoDefaultLexicalState));

		// Parse sequentially until the end of the document is reached
		MergedTokenizer tokenizer = new MergedTokenizer(reader, mergableLexer, context);
		IMergableToken previousToken = null;
		// Runs to the end of the document unless the target declines a token beyond the requested
		// range.
		while (!reader.IsAtEnd) {
			IMergableToken token = tokenizer.GetNextToken();

			// LanguageEnd is set on the previous token only during the next call, so that token is
			// reported again once flagged.
			if ((previousToken != null) && (previousToken.HasFlag(MergableLexerFlags.LanguageEnd)))
				target.OnTokenParsed(previousToken, tokenizer.scopeStateNode);

			// An accepted token widens the returned range; a declined one stops parsing once the
			// reader has passed the range end.
			if (target.OnTokenParsed(token, tokenizer.scopeStateNode)) {
				if (token.StartOffset < startOffset)
					startOffset = token.StartOffset;
				if (reader.Offset > lastOffset)
					lastOffset = reader.Offset;
			}
			else if (reader.Offset >= offsetEnd)
				break;

			previousToken = token;
		}

		// Report the document end token
		if (reader.IsAtEnd) {
			IMergableToken token = mergableLexer.CreateDocumentEndToken(reader.Offset, reader.Position, tokenizer.lexicalState);
			if (token == null)
				throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, SR.GetString(SRName.ExNoMergableToken), mergableLexer.GetType().FullName));
			target.OnTokenParsed(token, tokenizer.scopeStateNode);
		}

		// Passes the end of the last token, or the reader offset when no token was produced.
		target.OnPostParse(previousToken != null ? previousToken.EndOffset : reader.Offset);

		// Return the parsed range
		return new TextRange(startOffset, lastOffset);
	}

}
