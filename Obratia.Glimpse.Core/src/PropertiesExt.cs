/*
 * Turns Dib property sets and variant values into a tree of Dto.Item objects. GetVariant converts
 * one variant to a plain value. Nested property sets are passed to GetProperties and come back as
 * Dto.Item[]; variant arrays come back as object[]. GetProperties walks a property set by index
 * and wraps each converted value in an item with a prefixed name and a description.
 * ProcessHiFrameRateTimecodes then walks a finished tree and rewrites the value of every
 * "timecode" item in place, using its "polarity" sibling.
 */
using System;
using System.Linq;
using System.Text;
using Obratia.Dib;
using Obratia.Glimpse.Core.Models;

namespace Obratia.Glimpse.Core
{
    public static class PropertiesExt
    {
        /// <summary>
        /// The result is a boxed number or bool, a string, a Dto.Item[] for a nested property set,
        /// an object[] for a variant array, or "N/A" for missing or unhandled values. The prefix is
        /// passed unchanged into nested calls, so nested item names get the same prefix.
        /// </summary>
        public static object GetVariant(string prefix, CVariant value)
        {
            switch (value.GetVariantType())
            {
                case CVariant.VariantType.Float:
                    return value.ToFloat();

                case CVariant.VariantType.Double:
                    return value.ToDouble();

                case CVariant.VariantType.Boolean:
                    return value.ToBoolean();

                // Signed widths up to Int32 are read through ToInt32; Int64 is read through ToInt64.
                case CVariant.VariantType.Int8:
                case CVariant.VariantType.Int16:
                case CVariant.VariantType.Int32:
                    return value.ToInt32();

                case CVariant.VariantType.Int64:
                    return value.ToInt64();

                // Unsigned widths up to 32 bits are all read through ToUInt32.
                case CVariant.VariantType.UInt8:
                case CVariant.VariantType.UInt16:
                case CVariant.VariantType.UInt32:
                    return value.ToUInt32();

                case CVariant.VariantType.Long:
                    return value.ToInt64();

                case CVariant.VariantType.ULong:
                case CVariant.VariantType.UInt64:
                    return value.ToUInt64();

                case CVariant.VariantType.String:
                    using (var s = value.ToString())
                    {
                       // A null string yields the text "N/A" instead of null.
                       return s == null ? "N/A" : s.GetChars();
                    }

                case CVariant.VariantType.Four:
                    using (var s = value.ToString())
                    {
                      // The text is URI-unescaped and then wrapped in single quotes, so "a%20b"
                      // becomes 'a b'.
                      return s == null ? "N/A" : @"'" + Uri.UnescapeDataString(s.GetChars()) + @"'";
                    }

                case CVariant.VariantType.ByteArray:
                    // Byte contents are not converted; only this fixed text is returned.
                    return "Binary data";

                case CVariant.VariantType.Properties:
                    using (var props = value.ToProperties())
                    {
                        if (props == null)
                        {
                            return "N/A";
                        }
                        // The result is a Dto.Item[], which GetProperties recognises and nests as
                        // the children of one item.
                        var properties = GetProperties(prefix, props);
                        return properties;
                    }

                case CVariant.VariantType.VariantArray:
                    using (var array = value.ToVariantArray())
                    {
                        // The result has one slot per array element. A slot whose element is null
                        // stays null, and GetProperties drops such slots later.
                        var vals = new object[array.GetCount()];
                        for (int i = 0; i < array.GetCount(); i++)
                        {
                            using (var val = array.Get(i))
                            {
                                if(val == null)
                                {
                                    continue;
                                }
                                var variant = GetVariant(prefix, val);
                                vals[i] = variant;
                            }
                        }

                        return vals;
                    }

                default:
                    return "N/A";
            }
        }

        /// <summary>
        /// Converts one element of a variant array into a child item. A nested property list
        /// becomes a wrapper item whose children are that list; any other value becomes an item
        /// named by its ToString text.
        /// </summary>
        private static Dto.Item CreateItemFromObject(object o)
        {
            // An array of items is wrapped under the name of its first element; an empty array
            // gets an empty name.
            if (o is Dto.Item[] items)
            {
                return new Dto.Item(items.Length > 0 ? items[0].Name : string.Empty, null, null, items);
            }

            return o == null ? null : new Dto.Item(o.ToString(), null, null, null);
        }

        public static Dto.Item[] GetProperties(string prefix, IProperties dibProperties)
        {
            // The result has one slot per property index, in index order.
            var count = dibProperties.GetPropertyCount();
            var props = new Dto.Item[count];

            for (var i = 0; i < count; i++)
            {
                using (var propNameString = dibProperties.GetPropertyName(i))
                {
                    using (var propValueVariant = dibProperties.GetProperty(propNameString))
                    {
                        var key = propNameString.GetChars();
                        var val = GetVariant(prefix, propValueVariant);

                        // Every property with a null or empty name gets the key "Unknown", so two
                        // such properties end up with the same name.
                        if (string.IsNullOrEmpty(key))
                        {
                            key = @"Unknown";
                        }

                        // For example, prefix "video" and key "width" give "video_width"; a null
                        // prefix leaves the key unchanged.
                        var prefixKey = prefix != null ? $@"{prefix}_{key}" : key;

                        Dto.Item item;
                        if (val is Dto.Item[] propertyList)
                        {
                            using (var propName = PropertyName.Create(key))
                            {
                                CString longDescr;
                                // The description of a nested value is looked up on the parent set
                                // by property name. A failed lookup throws ResultFailedException
                                // through Check.
                                ResultEx.Check(dibProperties.GetPropertyDescription(propName, out longDescr));
                                item = new Dto.Item(prefixKey, null, longDescr?.GetChars(), propertyList);
                                longDescr?.Dispose();
                            }
                        }
                        else if (val is object[] objectList)
                        {
                            // Null elements are dropped here, so an item can have fewer children
                            // than its array has elements.
                            var children = objectList.Where(o => o != null).Select(CreateItemFromObject).ToArray();
                            using (var propName = PropertyName.Create(key))
                            {
                                CString longDescr;
                                ResultEx.Check(dibProperties.GetPropertyDescription(propName, out longDescr));
                                item = new Dto.Item(prefixKey, null, longDescr?.GetChars(), children);
                                longDescr?.Dispose();
                            }
                        }
                        else
                        {
                            // A scalar value takes its description from its own variant.
                            using (var longDescr = propValueVariant?.GetDescription())
                            {
                                item = new Dto.Item(prefixKey, val.ToString(), longDescr?.GetChars(), null);
                            }
                        }

                        props[i] = item;
                    }
                }
            }

            return props;
        }

        /// <summary>
        /// SingleOrDefault throws if two items at the same level are named "timecode". The rewrite
        /// then repeats at every level of Children.
        /// </summary>
        public static void ProcessHiFrameRateTimecodes(Dto.Item[] properties, double frameRate, int modulus)
        {
            var tc = properties.SingleOrDefault(x => x.Name == "timecode");
            if (tc != null)
            {
                // The polarity test compares with the text "True", which is how GetProperties
                // renders a true boolean through ToString.
                var isDfPolarity = properties.Any(x => x.Name == "polarity" && x.Value == "True");
                // The second argument is true only when the rate differs from the modulus and the
                // modulus is 30 or 60. For example, frameRate 59.94 with modulus 60 gives true,
                // and 50 with modulus 50 gives false.
                using (var tmcd = new CTimeCode(frameRate, frameRate != modulus && (modulus == 30 || modulus == 60)))
                {
                    // A timecode text that fails to parse throws ResultFailedException.
                    tmcd.FromString(tc.Value).Check();
                    // Adds the frame count reported for the parsed value, and one more frame when
                    // polarity is true.
                    tmcd.AddFrames((int)tmcd.GetFrames());
                    if (isDfPolarity)
                    {
                        tmcd.AddFrames(1);
                    }
                    using (var val = tmcd.ToString())
                    {
                        tc.Value = val.GetChars();
                    }
                }
            }

            // Recursion reaches every nested level, including the children of an item that was
            // just rewritten.
            foreach (var property in properties)
            {
                if (property.Children != null)
                {
                    ProcessHiFrameRateTimecodes(property.Children, frameRate, modulus);
                }
            }
        }
    }
}
