namespace Obratia.Stanza.Persistence;

/// <summary>How a project's captions are delivered: free subtitles, or line-21 (CEA-608) / CEA-708 closed captions.
/// The other names are the ones the server's files use for the same modes.</summary>
public enum CaptioningMode
{
    Subtitle = 0,
    CEA_608 = 1,
    CEA708 = 2,
    Cea608 = CEA_608,
    C608 = CEA_608,
    Ceac = CEA_608,
}
