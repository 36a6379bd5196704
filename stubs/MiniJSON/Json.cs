// Stands in for MiniJSON (MiniJSON.Json): parsing and writing handed to System.Text.Json, with MiniJSON's value shapes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Json;

namespace MiniJSON
{
    public static class Json
    {
        /// <summary>Parses JSON into Dictionary&lt;string,object&gt; / List&lt;object&gt; / long / double / string / bool / null; null on bad input.</summary>
        public static object Deserialize(string json)
        {
            if (json == null) return null;
            try
            {
                using (var doc = JsonDocument.Parse(json, new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip }))
                    return Convert(doc.RootElement);
            }
            catch (JsonException) { return null; }
        }

        static object Convert(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    var d = new Dictionary<string, object>();
                    foreach (var p in e.EnumerateObject()) d[p.Name] = Convert(p.Value);
                    return d;
                case JsonValueKind.Array:
                    var l = new List<object>();
                    foreach (var x in e.EnumerateArray()) l.Add(Convert(x));
                    return l;
                case JsonValueKind.String: return e.GetString();
                case JsonValueKind.Number:
                    var raw = e.GetRawText();
                    if (raw.IndexOfAny(new[] { '.', 'e', 'E' }) < 0 && e.TryGetInt64(out long n)) return n;
                    return e.GetDouble();
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                default: return null;
            }
        }

        /// <summary>Writes dictionaries, lists, strings, numbers, bools and null as JSON (other objects as their ToString() string).</summary>
        public static string Serialize(object obj)
        {
            var ms = new MemoryStream();
            using (var w = new Utf8JsonWriter(ms, new JsonWriterOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
                Write(w, obj);
            return Encoding.UTF8.GetString(ms.ToArray());
        }

        static void Write(Utf8JsonWriter w, object v)
        {
            switch (v)
            {
                case null: w.WriteNullValue(); return;
                case string s: w.WriteStringValue(s); return;
                case bool b: w.WriteBooleanValue(b); return;
                case char c: w.WriteStringValue(c.ToString()); return;
                case IDictionary dict:
                    w.WriteStartObject();
                    foreach (DictionaryEntry kv in dict) { w.WritePropertyName(kv.Key.ToString()); Write(w, kv.Value); }
                    w.WriteEndObject();
                    return;
                case IEnumerable list:
                    w.WriteStartArray();
                    foreach (var x in list) Write(w, x);
                    w.WriteEndArray();
                    return;
                case float f: w.WriteRawValue(f.ToString("R", CultureInfo.InvariantCulture)); return;
                case double d: w.WriteRawValue(d.ToString("R", CultureInfo.InvariantCulture)); return;
                case decimal m: w.WriteNumberValue(m); return;
                case sbyte or byte or short or ushort or int or uint or long or ulong:
                    w.WriteRawValue(System.Convert.ToString(v, CultureInfo.InvariantCulture)); return;
                // This stub writes enums as their numeric value; MiniJSON writes any type it has
                // no case for, enums included, as the string from ToString().
                case Enum en: w.WriteNumberValue(System.Convert.ToInt64(en)); return;
                default: w.WriteStringValue(v.ToString()); return;
            }
        }
    }
}
