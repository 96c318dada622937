

/*
 * Holds the result shapes of a vision analysis: VisionResult bundles optional final summaries,
 * per-category content flags and an array of interval results, and DetectedContent.Set routes a
 * ContentCategories value to its matching nullable flag.
 */
namespace AIRender;

public class DetectedContent
{
    /// <summary>
    /// Each flag stays null until assigned, so null is distinct from false.
    /// </summary>
    public bool? Violence { get; set; }
    public bool? Language { get; set; }
    public bool? MatureContent { get; set; }
    public bool? Nudity { get; set; }
    public bool? SSC { get; set; }
    public bool? Custom { get; set; }
    
    public void Set(ContentCategories category, bool value)
    {
        // A category value outside these six cases matches nothing and leaves every flag
        // unchanged.
        switch(category)
        {
            case ContentCategories.Violence:
                Violence = value;
                break;
            case ContentCategories.Language:
                Language = value;
                break;
            case ContentCategories.MatureContent:
                MatureContent = value;
                break;
            case ContentCategories.Nudity:
                Nudity = value;
                break;
            case ContentCategories.SSC:
                SSC = value;
                break;
            case ContentCategories.Custom:
                Custom = value;
                break;
        }
    }
}

public class FinalSummaries
{
    public string? Short {get; init;}
    public string? Medium {get; init;}
    public string? Long {get; init;}
}

public class VisionResult
{
    public FinalSummaries? FinalSummaries {get;set;}
    /// <summary>
    /// Defaults to an empty object and an empty array, so a new result has no null content or
    /// results.
    /// </summary>
    public DetectedContent DetectedContent {get;set;} = new();
    public ContentIntervalResult[] Results {get;set;} = Array.Empty<ContentIntervalResult>();
}
