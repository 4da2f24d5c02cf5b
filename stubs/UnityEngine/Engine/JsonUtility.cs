// Stand-in for the Unity engine's JsonUtility: reads JSON into the public (and [SerializeField]) fields of a class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public static class JsonUtility
    {
        public static T FromJson<T>(string json)
        {
            if (string.IsNullOrEmpty(json))
            {
                return default(T);
            }
            int pos = 0;
            object value = Parse(json, ref pos);
            if (!(value is Dictionary<string, object>))
            {
                throw new ArgumentException("JSON must be an object");
            }
            return (T)Convert(value, typeof(T));
        }

        static object Convert(object value, Type type)
        {
            if (type == typeof(string))
            {
                return value as string;
            }
            if (value == null || value is string)
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            if (value is Dictionary<string, object>)
            {
                var map = (Dictionary<string, object>)value;
                object obj = Activator.CreateInstance(type, true);
                // Only fields declared on the type itself are found this way, so private
                // [SerializeField] fields of a base class are never filled here, though Unity
                // fills them.
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    object item;
                    // Unlike Unity, a field is filled even if it is readonly or marked
                    // [NonSerialized], and its type is not checked, so a nested class without
                    // [Serializable] is still filled.
                    if ((field.IsPublic || field.IsDefined(typeof(SerializeField), false)) && map.TryGetValue(field.Name, out item))
                    {
                        field.SetValue(obj, Convert(item, field.FieldType));
                    }
                }
                return obj;
            }
            if (value is List<object>)
            {
                var items = (List<object>)value;
                if (type.IsArray)
                {
                    Array array = Array.CreateInstance(type.GetElementType(), items.Count);
                    for (int i = 0; i < items.Count; i++)
                    {
                        array.SetValue(Convert(items[i], type.GetElementType()), i);
                    }
                    return array;
                }
                var list = (IList)Activator.CreateInstance(type);
                foreach (object item in items)
                {
                    list.Add(Convert(item, type.GetGenericArguments()[0]));
                }
                return list;
            }
            if (value is bool)
            {
                return value;
            }
            if (type.IsEnum)
            {
                return Enum.ToObject(type, (long)(decimal)value);
            }
            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        // Objects become dictionaries, arrays lists, numbers decimals.
        static object Parse(string s, ref int pos)
        {
            SkipSpace(s, ref pos);
            char c = s[pos];
            if (c == '{')
            {
                var map = new Dictionary<string, object>();
                pos++;
                SkipSpace(s, ref pos);
                if (s[pos] == '}')
                {
                    pos++;
                    return map;
                }
                while (true)
                {
                    SkipSpace(s, ref pos);
                    string key = ReadString(s, ref pos);
                    SkipSpace(s, ref pos);
                    Expect(s, ref pos, ':');
                    map[key] = Parse(s, ref pos);
                    SkipSpace(s, ref pos);
                    if (s[pos] == ',')
                    {
                        pos++;
                        continue;
                    }
                    Expect(s, ref pos, '}');
                    return map;
                }
            }
            if (c == '[')
            {
                var list = new List<object>();
                pos++;
                SkipSpace(s, ref pos);
                if (s[pos] == ']')
                {
                    pos++;
                    return list;
                }
                while (true)
                {
                    list.Add(Parse(s, ref pos));
                    SkipSpace(s, ref pos);
                    if (s[pos] == ',')
                    {
                        pos++;
                        continue;
                    }
                    Expect(s, ref pos, ']');
                    return list;
                }
            }
            if (c == '"')
            {
                return ReadString(s, ref pos);
            }
            int start = pos;
            while (pos < s.Length && "{}[],: \t\r\n".IndexOf(s[pos]) < 0)
            {
                pos++;
            }
            string word = s.Substring(start, pos - start);
            if (word == "true" || word == "false")
            {
                return word == "true";
            }
            if (word == "null")
            {
                return null;
            }
            // A bare word that is not a number throws FormatException here, and JSON that ends
            // inside a string can throw IndexOutOfRangeException; Unity reports malformed JSON as
            // ArgumentException.
            return decimal.Parse(word, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        static void SkipSpace(string s, ref int pos)
        {
            while (pos < s.Length && char.IsWhiteSpace(s[pos]))
            {
                pos++;
            }
            if (pos >= s.Length)
            {
                throw new ArgumentException("JSON ends too early");
            }
        }

        static void Expect(string s, ref int pos, char c)
        {
            if (s[pos] != c)
            {
                throw new ArgumentException("JSON: expected '" + c + "' at " + pos);
            }
            pos++;
        }

        static string ReadString(string s, ref int pos)
        {
            Expect(s, ref pos, '"');
            var sb = new StringBuilder();
            while (s[pos] != '"')
            {
                char c = s[pos++];
                if (c == '\\')
                {
                    c = s[pos++];
                    switch (c)
                    {
                        case 'n': c = '\n'; break;
                        case 'r': c = '\r'; break;
                        case 't': c = '\t'; break;
                        case 'b': c = '\b'; break;
                        case 'f': c = '\f'; break;
                        case 'u':
                            c = (char)int.Parse(s.Substring(pos, 4), NumberStyles.HexNumber);
                            pos += 4;
                            break;
                    }
                }
                sb.Append(c);
            }
            pos++;
            return sb.ToString();
        }
    }
}
