using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace SolvaTia
{
	/// <summary>
	/// A JSON value of one NodeType. A Dictionary node keeps its keys in the order they were first
	/// set; int, float and string values convert to nodes on assignment.
	/// </summary>
	public class JsonNode
	{
		private readonly NodeType type;
		private readonly object value;
		private readonly Dictionary<string, JsonNode> dictionary = new Dictionary<string, JsonNode>();

		public JsonNode(NodeType type)
		{
			this.type = type;
		}

		private JsonNode(NodeType type, object value)
		{
			this.type = type;
			this.value = value;
		}

		public JsonNode this[string key]
		{
			get { return dictionary[key]; }
			set { dictionary[key] = value; }
		}

		public static implicit operator JsonNode(int value)
		{
			return new JsonNode(NodeType.Integer, value);
		}

		public static implicit operator JsonNode(float value)
		{
			return new JsonNode(NodeType.Float, value);
		}

		public static implicit operator JsonNode(string value)
		{
			return new JsonNode(NodeType.String, value);
		}

		/// <summary>
		/// The JSON text, compact. Numbers use the invariant culture, so a float reads 1.5 on
		/// every device.
		/// </summary>
		public override string ToString()
		{
			switch (type)
			{
				case NodeType.Dictionary:
					return "{" + string.Join(",", dictionary.Select(p => Quote(p.Key) + ":" + p.Value)) + "}";
				case NodeType.String:
					return Quote((string)value);
				case NodeType.Integer:
					return ((int)value).ToString(CultureInfo.InvariantCulture);
				case NodeType.Float:
					return ((float)value).ToString("R", CultureInfo.InvariantCulture);
				default:
					return "null";
			}
		}

		private static string Quote(string text)
		{
			return "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
		}
	}
}
