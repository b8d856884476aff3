using System.Collections.Generic;

/// <summary>
/// Represents the regular expression parser's table of named macros.
/// </summary>
internal class RegexParser {

	private IDictionary<string, RegexNode> macros;

	/// <summary>
	/// Initializes a new instance of the <see cref="RegexParser"/> class.
	/// </summary>
	/// <param name="macros">The macro nodes, by key.</param>
	internal RegexParser(IDictionary<string, RegexNode> macros) {
		// The dictionary is kept by reference, so later changes to it show through GetMacro.
		this.macros = macros;
	}

	/// <summary>
	/// Returns the macro node defined under the specified key.
	/// </summary>
	/// <param name="key">The key.</param>
	/// <returns>The <see cref="RegexNode"/>, or <c>null</c> if none is defined.</returns>
	internal RegexNode GetMacro(string key) {
		RegexNode node;
		// An unknown key yields null rather than an exception.
		return this.macros.TryGetValue(key, out node) ? node : null;
	}

}
