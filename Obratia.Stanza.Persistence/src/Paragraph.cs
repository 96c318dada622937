/*
 * One stored XML paragraph: its id attribute and its compact serialized text, ordered by Seq.
 */
using System.ComponentModel.DataAnnotations;
using System.Xml.Linq;

namespace Obratia.Stanza.Persistence;

public class Paragraph : IEquatable<XElement>
{
    [Key]
    public long Id { get; set; }
    public float Seq { get; set; }
    public string? XmlId { get; set; }
    public string? Element { get; set; }
    public Paragraph(float seq)
    {
        Seq = seq;
    }
    public Paragraph(float seq, XElement element)
    {
        Seq = seq;
        SetValues(element);
    }

    public void SetValues(XElement element)
    {
        XmlId = element.Attribute("id")?.Value;
        Element = element.ToXString();
    }

    /// <summary>
    /// Both sides go through ToXString, so equality means the same id attribute (missing on both
    /// counts as equal) and the same compact text; Id and Seq are ignored.
    /// </summary>
    public bool Equals(XElement? other)
    {
        if (other is not null &&
            XmlId == other.Attribute("id")?.Value &&
            Element == other.ToXString())
        {
            return true;
        }

        return false;
    }
}
