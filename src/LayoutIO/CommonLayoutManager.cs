/*
 * Holds values in a two-level store, item then property, that AddItemPropertyValuePair fills and
 * the indexer reads. WriteToPfs turns the whole store into indented text through WriteSection and
 * FormatValue. ReadFromPfs walks the file's lines with one shared index through SectionName,
 * ReadSection and ParseValue to rebuild the store. Null, bools and Fonts keep their type across a
 * write and a read; any other value is written as quoted invariant text and read back as a string,
 * so 5 becomes '5' and then "5". Reading always discards what was held, even when the section is
 * absent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;

namespace LANNOLOR.LayoutIO
{
    /// <summary>
    /// Keeps layout values by item and property, and writes and reads them as a PFS text file:
    /// nested "[Name]" ... "EndSect" sections holding "key = value" lines. A section holds its
    /// items, an item its properties; a dictionary value is a section of its own. Values keep
    /// their type: true/false, 'text', Font('...'), null.
    /// </summary>
    public class CommonLayoutManager
    {
        private const string EndSect = "EndSect";

        /// <summary>
        /// Item name to property name to value; a value that is itself a Dictionary&lt;string,
        /// object&gt; is written as a nested section and read back as one.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, object>> _items =
            new Dictionary<string, Dictionary<string, object>>();

        /// <summary>
        /// Used with invariant strings both ways, so a font written under one culture reads back
        /// under another.
        /// </summary>
        private static readonly TypeConverter FontConverter = TypeDescriptor.GetConverter(typeof(Font));

        /// <summary>
        /// Gets the value of an item's property; null when it is not there.
        /// </summary>
        public object this[string item, string property]
        {
            get
            {
                Dictionary<string, object> properties;
                object value;
                // Gives null for a missing item, a missing property and a stored null alike, so
                // the three cannot be told apart here.
                return _items.TryGetValue(item, out properties) && properties.TryGetValue(property, out value) ? value : null;
            }
        }

        /// <summary>
        /// Sets the value of an item's property.
        /// </summary>
        public void AddItemPropertyValuePair(string item, string property, object value)
        {
            Dictionary<string, object> properties;
            if (!_items.TryGetValue(item, out properties))
            {
                properties = new Dictionary<string, object>();
                _items.Add(item, properties);
            }
            // An item is created on its first property; a second call with the same property
            // overwrites the value.
            properties[property] = value;
        }

        /// <summary>
        /// Writes every item to the file, inside a section of the given name.
        /// </summary>
        public void WriteToPfs(string fileName, string section)
        {
            var text = new StringBuilder();
            // With section "Chart" and item "Legend" holding Visible = true, the output is
            // "[Chart]", "   [Legend]", "      Visible = true", "   EndSect  // Legend", "EndSect
            // // Chart".
            text.AppendLine("[" + section + "]");
            foreach (var item in _items)
            {
                WriteSection(text, item.Key, item.Value, 1);
            }
            text.AppendLine(EndSect + "  // " + section);
            // Replaces any existing file in full.
            File.WriteAllText(fileName, text.ToString());
        }

        /// <summary>
        /// Reads the items of the given section from the file, replacing those held.
        /// </summary>
        public void ReadFromPfs(string fileName, string section)
        {
            // Cleared before the file is opened, so if reading throws, the store is left empty.
            _items.Clear();
            var lines = File.ReadAllLines(fileName);
            var index = 0;
            while (index < lines.Length)
            {
                // Lines outside any section are skipped.
                var name = SectionName(lines[index++]);
                if (name == null)
                    continue;
                // The whole section is consumed even when its name does not match, so its nested
                // "[...]" lines are never taken for top-level sections.
                var content = ReadSection(lines, ref index);
                if (name != section)
                    continue;
                foreach (var item in content)
                {
                    // Only sub-sections become items; plain "key = value" lines directly in the
                    // top section are dropped.
                    var properties = item.Value as Dictionary<string, object>;
                    if (properties != null)
                        _items[item.Key] = properties;
                }
                // Only the first section with the requested name is read.
                return;
            }
        }

        private static void WriteSection(StringBuilder text, string name, Dictionary<string, object> values, int depth)
        {
            // Three spaces per level: depth 1 gives 3 spaces for the item line and 6 for its
            // properties.
            var indent = new string(' ', depth * 3);
            text.AppendLine(indent + "[" + name + "]");
            foreach (var pair in values)
            {
                var dictionary = pair.Value as Dictionary<string, object>;
                if (dictionary != null)
                    WriteSection(text, pair.Key, dictionary, depth + 1);
                else
                    text.AppendLine(indent + "   " + pair.Key + " = " + FormatValue(pair.Value));
            }
            text.AppendLine(indent + EndSect + "  // " + name);
        }

        /// <summary>
        /// Advances the caller's index past every line it consumes, including those of nested
        /// sections, and stops after the closing line or at the end of the file, so an unclosed
        /// section takes all remaining lines.
        /// </summary>
        private static Dictionary<string, object> ReadSection(string[] lines, ref int index)
        {
            var values = new Dictionary<string, object>();
            while (index < lines.Length)
            {
                var line = lines[index++].Trim();
                // Checked before section names and pairs, and only as a prefix, so the trailing
                // "// name" comment is ignored and any trimmed line beginning with EndSect closes
                // the current section.
                if (line.StartsWith(EndSect, StringComparison.Ordinal))
                    return values;
                var name = SectionName(line);
                if (name != null)
                {
                    // A repeated name replaces the earlier entry.
                    values[name] = ReadSection(lines, ref index);
                    continue;
                }
                var equals = line.IndexOf('=');
                // Needs a non-empty key: blank lines, lines without '=' and lines starting with
                // '=' are skipped. The split is at the first '=', so a value may contain '='.
                if (equals > 0)
                    values[line.Substring(0, equals).Trim()] = ParseValue(line.Substring(equals + 1).Trim());
            }
            return values;
        }

        private static string SectionName(string line)
        {
            line = line.Trim();
            // "[Legend]" gives "Legend" and "[]" gives an empty name; anything else gives null.
            return line.StartsWith("[", StringComparison.Ordinal) && line.EndsWith("]", StringComparison.Ordinal)
                ? line.Substring(1, line.Length - 2)
                : null;
        }

        private static string FormatValue(object value)
        {
            if (value == null)
                return "null";
            // Handled ahead of the general conversion, which would write "True" rather than the
            // lowercase form ParseValue matches.
            if (value is bool)
                return (bool)value ? "true" : "false";
            var font = value as Font;
            if (font != null)
                return "Font(" + Quote(FontConverter.ConvertToInvariantString(font)) + ")";
            // Invariant culture keeps the text the same on every machine: 1.5 is written '1.5'
            // even where the decimal separator is a comma.
            return Quote(Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        private static object ParseValue(string text)
        {
            // Only exact, unquoted matches; a string "true" was written as 'true' and so comes
            // back as a string.
            switch (text)
            {
                case "null":
                    return null;
                case "true":
                    return true;
                case "false":
                    return false;
            }
            if (text.StartsWith("Font(", StringComparison.Ordinal) && text.EndsWith(")", StringComparison.Ordinal))
                return FontConverter.ConvertFromInvariantString(Unquote(text.Substring(5, text.Length - 6)));
            // Text without surrounding quotes is returned unchanged.
            return Unquote(text);
        }

        private static string Quote(string text)
        {
            // Inner quotes are doubled: it's becomes 'it''s', which Unquote turns back into it's.
            return "'" + text.Replace("'", "''") + "'";
        }

        private static string Unquote(string text)
        {
            // A lone "'" is shorter than two characters and is returned as is.
            return text.Length >= 2 && text[0] == '\'' && text[text.Length - 1] == '\''
                ? text.Substring(1, text.Length - 2).Replace("''", "'")
                : text;
        }
    }
}
