using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace ObratiaCloud.AIRender.Service;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Lets the XML serializer accept ContentInterval instances where this type is declared.
/// </summary>
[XmlInclude(typeof(ContentInterval))]
public class ContentIntervalResult : CsvInterval
{
	public string? Summary { get; set; }

	/// <summary>
	/// XML projection of <see cref="DetectedContent"/>: each dictionary entry is
	/// serialized as an <c>&lt;Entry&gt;</c> carrying its <c>Category</c>
	/// attribute and its <c>&lt;Item&gt;</c> elements.
	/// </summary>
	[JsonIgnore]
	[XmlArray("DetectedContent")]
	[XmlArrayItem("Entry")]
	public DetectedContentEntry[] DetectedContentXml
	{
		// Items refers to the dictionary's own lists, so changes to them reach DetectedContent.
		get => DetectedContent.Select(
			kvp => new DetectedContentEntry { Category = kvp.Key, Items = kvp.Value }).ToArray();
		set
		{
			// The setter replaces all existing content; a null array leaves the dictionary empty.
			DetectedContent.Clear();
			if (value == null) return;
			foreach (var entry in value)
			{
				// A later entry with the same category replaces an earlier one; missing items
				// become an empty list.
				DetectedContent[entry.Category] = entry.Items ?? [];
			}
		}
	}
	public string? OCR { get; set; }
	/// <summary>
	/// XmlSerializer leaves the element out entirely when OCR is null.
	/// </summary>
	public bool ShouldSerializeOCR() => OCR is not null;

	public List<string>? Keywords { get; set; }
	public bool ShouldSerializeKeywords() => Keywords is not null;

	/// <summary>
	/// Dictionary to store detected content words organized by category.
	/// </summary>
	[XmlIgnore]
	public Dictionary<ContentCategories, List<string>> DetectedContent { get; init; } =
		new Dictionary<ContentCategories, List<string>>();

	/// <summary>
	/// Constructor to initialize the ContentIntervalResult.
	/// </summary>
	public ContentIntervalResult()
	{
	}

	/// <summary>
	/// Formats the detected content as "Category: items" pairs, or "None".
    /// </summary>
    public string GetDetectedContentString()
{
	if (DetectedContent == null || !DetectedContent.Any())
		return "None";

	// Check if all the lists in the dictionary are empty
	if (!DetectedContent.Values.Any(list => list.Any(s => !string.IsNullOrWhiteSpace(s))))
		return "None";

	// Create a list of strings where each string represents a key-value pair
	var lines = new List<string>();
	foreach (var kvp in DetectedContent)
	{
		var nonEmptyValues = kvp.Value.Where(s => !string.IsNullOrWhiteSpace(s)).ToList();
		if (nonEmptyValues.Any())
		{
			// Example: Profanity with ["a", " ", "b"] gives "Profanity: a, b"; categories are
			// separated by the same ", ".
			lines.Add($"{kvp.Key}: {string.Join(", ", nonEmptyValues)}");
		}
	}

	// Return "None" if the lines list is empty
	return lines.Any() ? string.Join(", ", lines) : "None";
}

}
