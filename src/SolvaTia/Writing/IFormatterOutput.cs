/*
 * Output sink for formatted text: characters, strings, indentation by level and newlines.
 */
namespace SolvaTia.Writing
{
	public interface IFormatterOutput
	{
		void Write(char value);
		void Write(string value);
		void WriteIndentation(int level);
		void WriteNewline();
	}
}
