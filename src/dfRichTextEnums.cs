/*
 * Enumerations for rich text markup: display type, text alignment, decoration and tokenizer token
 * kinds.
 */
using UnityEngine;

using Debug = UnityEngine.Debug;

/// <summary>
/// Values follow CSS display keywords written in camel case, and inline is the zero default.
/// </summary>
public enum dfMarkupDisplayType
{
	inline = 0,
	block,
	listItem,
	inlineBlock,
	table,
	inlineTable,
	tableRowGroup,
	tableHeaderGroup,
	tableFooterGroup,
	tableRow,
	tableColumnGroup,
	tableColumn,
	tableCell,
	tableCaption,
	none,
	inherit,
}

public enum dfMarkupTextAlign
{
	Left = 0,
	Right,
	Center,
	Justify
}

public enum dfMarkupTextDecoration
{
	None = 0,
	Underline,
	Overline,
	LineThrough
}

/// <summary>
/// Invalid is zero, so a token that has not been assigned a type counts as invalid.
/// </summary>
public enum dfMarkupTokenType
{
	Invalid = 0,
	Text,
	Whitespace,
	Newline,
	StartTag,
	EndTag
}
