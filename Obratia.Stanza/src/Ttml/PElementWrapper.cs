/*
 * Wraps a TTML p element and caches its id, times, style, region, text alignment and confidence in
 * fields. Every property setter writes the change back to the element's attributes, so fields and
 * XML stay in step. The constructor reads each attribute once, but sets Id, Begin, End and a
 * missing region through their setters, so construction itself can rewrite the element. CompareTo
 * orders paragraphs by begin, then end, and places those lacking a time last.
 */
using System;
using System.Globalization;
using System.Xml.Linq;

namespace Obratia.Stanza.Ttml;

public class PElementWrapper : IComparable<PElementWrapper>
{
    private readonly XElement _pElement;

    private ParagraphId _id;
    private float? _begin;
    private float? _end;
    private string? _style;
    private string? _region;
    private string? _textAlign;
    private double _confidence;

    public PElementWrapper(XElement pElement, double? framerate = null, string? tickrate = null)
    {
        _pElement = pElement;

        var id = _pElement.Attribute("id");

        if (id is null)
        {
            Id = ParagraphId.New();
        }
        else
        {
            // A six-character id is kept as read, without touching the attribute. A 36-character
            // one is parsed as a Guid and written back through Id. Any other length leaves the
            // default id.
            switch (id.Value.Length)
            {
                case 6:
                    _id = (ParagraphId)id.Value;
                    break;
                case 36:
                    Id = (ParagraphId)Guid.Parse(id.Value);
                    break;
            }
        }

        var begin = _pElement.Attribute("begin");

        // Assigning through the setter rewrites the attribute as the parsed number with an s
        // suffix, so a parsed 1.5 becomes "1.5s".
        Begin = begin is not null ? (float) TimeHelper.ToDouble(begin.Value, framerate, tickrate) : null;

        var end = _pElement.Attribute("end");

        End = end is not null ? (float) TimeHelper.ToDouble(end.Value, framerate, tickrate) : null;

        _style = _pElement.Attribute("style")?.Value;

        _region = _pElement.Attribute("region")?.Value;

        // A paragraph without a region gets "Bottom", which is also written to the element.
        if (_region is null)
            Region = "Bottom";

        _textAlign = _pElement.Attribute(TtmlNamespaces.Tts + "textAlign")?.Value;

        // A missing confidence attribute reads as 0.
        _confidence = (double?)_pElement.Attribute("confidence") ?? 0;
    }

    /// <summary>
    /// Times are read without framerate or tickrate. The given id then replaces whatever the other
    /// constructor set and is written to the element.
    /// </summary>
    public PElementWrapper(XElement pElement, ParagraphId id) : this(pElement)
    {
        Id = id;
    }

    public ParagraphId Id
    {
        get => _id;
        set
        {
            _id = value;
            _pElement.SetAttributeValue("id", (string)value);
        }
    }

    public float? Begin
    {
        get => _begin;
        set
        {
            _begin = value;

            if (value.HasValue)
            {
                // Invariant culture keeps a dot as the decimal separator whatever the current
                // culture is.
                _pElement.SetAttributeValue("begin", $"{value.Value.ToString(CultureInfo.InvariantCulture)}s");
            }
            else
            {
                _pElement.Attribute("begin")?.Remove();
            }
        }
    }

    public float? End
    {
        get => _end;
        set
        {
            _end = value;

            if (value.HasValue)
            {
                _pElement.SetAttributeValue("end", $"{value.Value.ToString(CultureInfo.InvariantCulture)}s");
            }
            else
            {
                _pElement.Attribute("end")?.Remove();
            }
        }
    }

    public string? Style
    {
        get => _style;
        set
        {
            _style = value;
            // Assigning null removes the attribute, as XElement.SetAttributeValue does.
            _pElement.SetAttributeValue("style", value);
        }
    }

    public string? Region
    {
        get => _region;
        set
        {
            _region = value;
            _pElement.SetAttributeValue("region", value);
        }
    }

    public string? TextAlign
    {
        get => _textAlign;
        set
        {
            _textAlign = value;
            _pElement.SetAttributeValue(TtmlNamespaces.Tts + "textAlign", value);
        }
    }

    public double Confidence
    {
        get => _confidence;
        set
        {
            _confidence = value;
            _pElement.SetAttributeValue("confidence", value);
        }
    }

    public XElement XElement => _pElement;

    public static PElementWrapper FromXElement(XElement xElement, double? framerate, string? tickrate) => new PElementWrapper(xElement, framerate, tickrate);

    public int CompareTo(PElementWrapper? other)
    {
        // Expects a non-null other. Two untimed paragraphs compare equal, and an untimed one sorts
        // after a timed one. A NaN difference falls to the discard arm and compares equal.
        var both = _begin.HasValue && _end.HasValue;
        var bothOther = other!._begin.HasValue && other._end.HasValue;

        if (!both)
        {
            if (!bothOther)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        if (!bothOther)
        {
            return -1;
        }

        return (_begin - other._begin) switch
        {
            < 0 => -1,
            0 => (_end - other._end) switch
            {
                < 0 => -1,
                0 => 0,
                > 0 => 1,
                _ => 0,
            },
            > 0 => 1,
            _ => 0,
        };
    }
}
