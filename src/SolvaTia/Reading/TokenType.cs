/*
 * Token kinds for reading: EOF, structural tokens and value tokens.
 */
namespace SolvaTia.Reading
{
	internal enum TokenType
	{
		EOF,
		DictionaryStart,
		DictionaryEnd,
		ArrayStart,
		ArrayEnd,
		Comma,
		Colon,
		String,
		Integer,
		Float,
		Boolean,
		None,
	}
}
