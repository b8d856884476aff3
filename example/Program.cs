/*
 * Prints one line per token of the first argument, or of a sample text, as the example lexer finds
 * them; given a second argument, it builds a regular expression from it through WildcardPattern
 * and prints every group of each match as a capture.
 */
namespace QuaneniaSoftware.Text.Example
{
	using System;
	using System.Collections.Generic;
	using System.Text.RegularExpressions;
	using QuaneniaSoftware.Text.Searching;

	/// <summary>
	/// Tokenizes the text given as the first argument, and finds the wildcard pattern given as the second.
	/// </summary>
	internal static class Program
	{
		private static void Main(string[] args) {
			// The sample holds a quoted string and a <% %> block, so both child states of the
			// lexer are entered.
			string text = (args.Length > 0) ? args[0] : "say \"hi\" <% x = 1 %> 42";
			CodeDocument document = new CodeDocument(text, new ExampleLanguage(new ExampleLexer()));
			ExampleTarget target = new ExampleTarget();
			// The range spans the whole text, from offset 0 to its length.
			MergedTokenizer.Parse(new TextSnapshotRange(document.CurrentSnapshot, new TextRange(0, text.Length)), target);
			foreach (string line in target.Lines)
				Console.WriteLine(line);
			if (args.Length < 2)
				return;

			WildcardPattern wildcardPattern = new WildcardPattern("Wildcard", "Wildcard");
			foreach (Match match in Regex.Matches(text, wildcardPattern.GetFindPattern(args[1]))) {
				List<ISearchCapture> captures = new List<ISearchCapture>();
				// Groups includes group "0", the whole match, so each match yields at least one
				// capture.
				foreach (Group group in match.Groups)
					captures.Add(new SearchCapture(group.Name, new TextRange(group.Index, group.Index + group.Length), group.Value));
				foreach (ISearchCapture capture in new SearchCaptureList(captures))
					Console.WriteLine("{0} {1}-{2} {3}", capture.Key, capture.TextRange.StartOffset, capture.TextRange.EndOffset, capture.Text);
			}
		}
	}
}
