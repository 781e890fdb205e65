/*
 * Value kinds passed to the JsonNode constructor, as Tracking does with Dictionary.
 */
namespace SolvaTia
{
	public enum NodeType
	{
		None,
		Dictionary,
		List,
		String,
		Integer,
		Float,
		Boolean,
	}
}
