// Stand-in for the JSONObject library: parses JSON text by handing on to System.Text.Json.
using System;
using System.Collections.Generic;
using System.Text.Json;

/// <summary>A parsed JSON value: an object's fields by name, an array's items in list.</summary>
public class JSONObject
{
	readonly JsonElement element;
	readonly List<string> keys = new List<string>();

	/// <summary>Array items, or an object's field values in order; empty for other values.</summary>
	public List<JSONObject> list = new List<JSONObject>();

	/// <summary>Parses text. maxDepth, storeExcessLevels and strict are accepted and ignored; bad JSON throws JsonException.</summary>
	public JSONObject(string str, int maxDepth = -2, bool storeExcessLevels = false, bool strict = false)
		: this(Parse(str))
	{
	}

	JSONObject(JsonElement element)
	{
		this.element = element;
		if (element.ValueKind == JsonValueKind.Array)
		{
			foreach (JsonElement item in element.EnumerateArray())
				list.Add(new JSONObject(item));
		}
		else if (element.ValueKind == JsonValueKind.Object)
		{
			foreach (JsonProperty p in element.EnumerateObject())
			{
				keys.Add(p.Name);
				list.Add(new JSONObject(p.Value));
			}
		}
	}

	static JsonElement Parse(string str)
	{
		using (JsonDocument doc = JsonDocument.Parse(str ?? "", new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip }))
			return doc.RootElement.Clone();
	}

	/// <summary>The field of that name (the first, when repeated), or null.</summary>
	public JSONObject GetField(string name)
	{
		int i = keys.IndexOf(name);
		return i < 0 ? null : list[i];
	}

	/// <summary>The item at index of an array (or object); throws ArgumentOutOfRangeException outside list.</summary>
	public JSONObject this[int index]
	{
		get { return list[index]; }
	}

	/// <summary>The value's text: a number as written (1 gives "1"), a string without quotes, true/false/null, or the JSON of an array or object.</summary>
	public override string ToString()
	{
		switch (element.ValueKind)
		{
			case JsonValueKind.String:
				return element.GetString();
			case JsonValueKind.Undefined:
				return "";
			default:
				return element.GetRawText();
		}
	}
}
