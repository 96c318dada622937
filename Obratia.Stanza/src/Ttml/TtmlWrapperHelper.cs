/*
 * Decides whether two TTML region elements render alike, and turns TTML color notations into one
 * lowercase #rrggbbaa form. RegionEquals checks position and size first, then the remaining
 * styling attributes, and returns false at the first difference. Origin, extent, padding, opacity
 * and background color are normalized before comparison so that differently written equal values
 * match: lengths become three-decimal strings, floats become integers scaled by 10000, and colors
 * become #rrggbbaa. A missing string or float attribute is compared as its region default. The
 * color parsers are public and can also be used on their own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Obratia.Stanza.Ttml
{
    internal static class TtmlWrapperHelper
    {
        private static int ParseFloat(string value)
        {
            // A value that does not parse with the current culture's number format counts as 0.
            // Otherwise four decimals are kept, so "0.5" gives 5000 and "0.50001" also gives 5000,
            // which makes such values compare equal.
            if (!float.TryParse(value, out var floatValue)) return 0;
            return Convert.ToInt32(Math.Round(floatValue * 10000));
        }

        // Parses lengths of form <number><metric>, where metric is "%", "px", "em", "c"
        private static string ParseLength(string value)
        {
            var number = 0.0;
            var metric = string.Empty;
            try
            {
                int index;
                var knownMetrics = new[] { "%", "px", "em", "c" };
                // Metrics are tried in the listed order, and the first one found after at least
                // one character wins, so "12.5em" gives "12.500em". A value with no known metric,
                // or one that starts with its metric, falls back to "0.000" with no unit, and an
                // unparsable number gives 0 with the metric kept.
                foreach (var m in knownMetrics)
                    if ((index = value.IndexOf(m)) > 0)
                    {
                        metric = m;
                        double.TryParse(value[..index], out number);
                        break;
                    }
            }
            catch (Exception) { }
            return $"{number:0.000}{metric}";
        }

        private static (string x, string y) ParseOriginExtent(XElement r, string name, string fix)
        {
            var value = r.Attribute(TtmlNamespaces.Tts + name)?.Value;
            // A missing attribute gives two empty strings, and the exact default value gives the
            // default with an empty y. So a missing value, the default and an explicitly written
            // pair never match one another.
            if (string.IsNullOrEmpty(value)) return ("", "");
            if (value.Equals(fix)) return (fix, "");
            var entries = value.Split(' ');
            // Only the first two space-separated entries are compared; "10% 20%" becomes
            // ("10.000%", "20.000%").
            return (ParseLength(entries[0]), ParseLength(entries[1]));
        }

        private static (string x, string y) GetOrigin(XElement r) => ParseOriginExtent(r, "origin", RegionDefaults.origin);

        private static (string x, string y) GetExtent(XElement r) => ParseOriginExtent(r, "extent", RegionDefaults.extent);

        private static string[] ParseArray(XElement r, string name, string fix)
        {
            var value = r.Attribute(TtmlNamespaces.Tts + name)?.Value;
            if (string.IsNullOrEmpty(value)) return [];
            // As with origin, the default is kept as a single entry; otherwise every entry is
            // normalized, and DiffArrays then compares count and order as well.
            if (value.Equals(fix)) return [fix];
            return Array.ConvertAll(value.Split(' '), s => ParseLength(s));
        }

        private static bool DiffArrays(XElement r1, XElement r2, string id, string defaultValue) =>
            !ParseArray(r1, id, defaultValue).SequenceEqual(ParseArray(r2, id, defaultValue));

        private static bool DiffStrings(XElement r1, XElement r2, string id, string defaultValue)
        {
            var value1 = r1.Attribute(TtmlNamespaces.Tts + id)?.Value;
            var value2 = r2.Attribute(TtmlNamespaces.Tts + id)?.Value;
            // When r1 sets the attribute, it is compared with r2's value, or with the default if
            // r2 leaves it out. When r1 leaves it out, the regions differ only if r2 sets a
            // non-default value, so a missing displayAlign equals an explicit default one.
            if (!string.IsNullOrEmpty(value1)) return !value1.Equals(string.IsNullOrEmpty(value2) ? defaultValue : value2);
            return (!string.IsNullOrEmpty(value2) && !value2.Equals(defaultValue));
        }

        private static bool DiffFloats(XElement r1, XElement r2, string id, string defaultValue)
        {
            var value1 = r1.Attribute(TtmlNamespaces.Tts + id)?.Value;
            var value2 = r2.Attribute(TtmlNamespaces.Tts + id)?.Value;
            // Same rule as DiffStrings, applied to the scaled values, so opacities "1" and "1.0"
            // are equal.
            if (!string.IsNullOrEmpty(value1)) return !ParseFloat(value1).Equals(ParseFloat(string.IsNullOrEmpty(value2) ? defaultValue : value2));
            if (!string.IsNullOrEmpty(value2) && !ParseFloat(value2).Equals(ParseFloat(defaultValue))) return true;
            return false;
        }

        /// <summary>Parses color from element attribute, for details see ParseColor(string)</summary>
        public static string ParseColor(XElement r, string name)
        {
            var attr = r.Attribute(TtmlNamespaces.Tts + name);
            return ParseColor(attr);
        }

        /// <summary>Parses color from attribute, for details see ParseColor(string)</summary>
        public static string ParseColor(XAttribute? a)
        {
            var value = a?.Value;
            // When attribute is not set fall back to the default background color.
            if (!string.IsNullOrWhiteSpace(value)) return ParseColor(value);
            // The default is looked up by its own text in the name map, so a missing or blank
            // attribute yields that named color.
            return ColorNameMap[RegionDefaults.backgroundColor];
        }

        /// <summary>
        /// TTML defines four color notations: rgb(r, g, b), rgba(r, g, b, a), #rrggbb and #rrggbbaa
        /// Known color names are translated from HTML4 named colors.
        /// All are converted into the format #rrggbbaa.
        /// In #rrggbb format color has aa equal to ff, meaning that color is fully opaque
        /// </summary>
        public static string ParseColor(string value)
        {
            value = value?.Trim();
            // Results are null for empty input, an empty string for an unrecognized or malformed
            // notation, and "#rrggbbaa" otherwise.
            if (string.IsNullOrEmpty(value)) return null;
            // The key is lowercased, so names match regardless of case and "Red" gives
            // "#ff0000ff".
            if (ColorNameMap.TryGetValue(value.ToLowerInvariant(), out var color)) return color;
            if (value.StartsWith('#')) return ParseHexColor(value[1..]);
            // This prefix test also admits "rgba(...)", which the same parser handles through its
            // optional fourth component.
            if (value.StartsWith("rgb", StringComparison.OrdinalIgnoreCase)) return ParseRgbColor(value);

            return string.Empty;
        }

        private static string ParseHexColor(string digits)
        {
            if (!digits.All(Uri.IsHexDigit)) return string.Empty;

            // Short forms double each digit: "f0a" becomes "ff00aa" and then "#ff00aaff", and
            // "f0a8" becomes "#ff00aa88". Lengths other than 3, 4, 6 or 8 are rejected.
            var colorDigits = digits.Length switch
            {
                3 or 4 => string.Concat(digits.Select(c => new string(c, 2))),
                6 or 8 => digits,
                _ => null
            };
            if (colorDigits is null) return string.Empty;

            // Colors without alpha digits are fully opaque
            return $"#{colorDigits.ToLowerInvariant()}{(colorDigits.Length == 6 ? "ff" : string.Empty)}";
        }

        // Parses colors in rgb(r, g, b[, a]). Components are numbers in 0..255 and are clamped to that range.
        // An alpha written with a decimal point is taken as a fraction of 1, so 1.0 equals ff.
        // Non-numeric components are invalid.
        private static string ParseRgbColor(string value)
        {
            var start = value.IndexOf('(') + 1;
            var end = value.IndexOf(')');
            // Without "(", IndexOf returns -1 and start becomes 0. A start at or past end means
            // empty parentheses or ")" before "(". Both cases give an empty result.
            if (start <= 0 || start >= end) return string.Empty;

            var components = value[start..end].Split(',');
            if (components.Length != 3 && components.Length != 4) return string.Empty;

            // Alpha starts at 255, so a three-component value gives an opaque color.
            var bytes = new[] { 0, 0, 0, 255 };
            for (int i = 0; i < components.Length; i++)
            {
                var component = components[i].Trim();
                // Invariant culture makes "." the decimal separator whatever the system settings
                // are.
                if (!float.TryParse(component, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var number))
                    return string.Empty;

                // Alpha "0.5" becomes 127.5, which Math.Round rounds to the even 128 (80). Alpha
                // "128" stays 128, and "300" is clamped to 255.
                if (i == 3 && component.Contains('.')) number *= 255;
                bytes[i] = Math.Clamp((int)Math.Round(number), 0, 255);
            }

            return $"#{bytes[0]:x2}{bytes[1]:x2}{bytes[2]:x2}{bytes[3]:x2}";
        }

        public static bool RegionEquals(XElement r1, XElement r2)
        {
            // A null on either side, including both sides null, counts as not equal.
            if (r1 == null || r2 == null) return false;
            (string x, string y) origin1 = GetOrigin(r1), origin2 = GetOrigin(r2);
            if (origin1.x != origin2.x || origin1.y != origin2.y) return false;
            (string x, string y) extent1 = GetExtent(r1), extent2 = GetExtent(r2);
            if (extent1.x != extent2.x || extent1.y != extent2.y) return false;
            var stringValues = new Dictionary<string, string>
            {
                ["displayAlign"] = RegionDefaults.displayAlign,
                ["display"] = RegionDefaults.display,
                ["visibility"] = RegionDefaults.visibility,
                ["writingMode"] = RegionDefaults.writingMode,
                ["zIndex"] = RegionDefaults.zIndex
            };
            foreach (var kv in stringValues) if (DiffStrings(r1, r2, kv.Key, kv.Value)) return false;
            if (DiffFloats(r1, r2, "opacity", RegionDefaults.opacity)) return false;
            if (DiffArrays(r1, r2, "padding", RegionDefaults.padding)) return false;
            var backgroundColor1 = ParseColor(r1, "backgroundColor");
            var backgroundColor2 = ParseColor(r2, "backgroundColor");
            // An empty parsed color on r1 makes the regions unequal even when r2 has the same
            // value; otherwise the normalized strings must match exactly.
            if (string.IsNullOrEmpty(backgroundColor1) || !backgroundColor1.Equals(backgroundColor2)) return false;
            // ccmode is read from the Obratia namespace, not tts, and compared as raw text, with
            // "po" used when it is missing.
            var ccmode1 = r1.Attribute(TtmlNamespaces.Obratia + "ccmode")?.Value ?? "po";
            var ccmode2 = r2.Attribute(TtmlNamespaces.Obratia + "ccmode")?.Value ?? "po";
            if (ccmode1 != ccmode2) return false;

            return true;
        }

        // Mapping of known HTML4 color names to #rrggbbaa colors
        private static readonly Dictionary<string, string> ColorNameMap = new()
        {
            ["transparent"] = "#00000000",
            ["black"] = "#000000ff",
            ["silver"] = "#c0c0c0ff",
            ["gray"] = "#808080ff",
            ["white"] = "#ffffffff",
            ["maroon"] = "#800000ff",
            ["red"] = "#ff0000ff",
            ["purple"] = "#800080ff",
            ["fuchsia"] = "#ff00ffff",
            ["magenta"] = "#ff00ffff",
            ["green"] = "#008000ff",
            ["lime"] = "#00ff00ff",
            ["olive"] = "#808000ff",
            ["yellow"] = "#ffff00ff",
            ["navy"] = "#000080ff",
            ["blue"] = "#0000ffff",
            ["teal"] = "#008080ff",
            ["aqua"] = "#00ffffff",
            ["cyan"] = "#00ffffff",
        };
    }
}
