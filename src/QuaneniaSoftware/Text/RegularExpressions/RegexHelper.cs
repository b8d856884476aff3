namespace QuaneniaSoftware.Text.RegularExpressions
{
	using System.Text.RegularExpressions;

	/// <summary>
	/// Provides helpers for building regular expressions.
	/// </summary>
	internal static class RegexHelper
	{
		private const string PatternSpecialChars = "\\*+?|{}[]()^$.#";

		/// <summary>
		/// Escapes text so that a regular expression finds it literally.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <returns>The escaped text.</returns>
		internal static string Escape(string text) {
			return Regex.Escape(text);
		}

		/// <summary>
		/// Escapes text for a find pattern, or for a replace pattern that inserts it literally.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="isReplacePattern">Whether the text is for a replace pattern.</param>
		/// <returns>The escaped text.</returns>
		internal static string Escape(string text, bool isReplacePattern) {
			return isReplacePattern ? text.Replace("$", "$$") : Escape(text);
		}

		/// <summary>
		/// Returns whether a character has a special meaning in a regular expression.
		/// </summary>
		/// <param name="character">The character.</param>
		/// <returns><c>true</c> if the character is special; otherwise, <c>false</c>.</returns>
		internal static bool IsPatternSpecialChar(char character) {
			return (PatternSpecialChars.IndexOf(character) >= 0);
		}
	}
}
