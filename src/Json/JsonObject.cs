/*
 * Parses JSON-like text into a case-insensitive map of named JsonProperty values and writes it
 * back out as JSON text. Parse walks the characters once, using a quote stack for names, a bracket
 * stack for nesting depth and a flag for double-quoted strings, and hands each raw value text to
 * JsonProperty.Parse. Every reader and ToString check for a never-created dictionary first.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace Json
{
    public class JsonObject
    {
        /// <summary>
        /// Stays null until the indexer's setter first runs.
        /// </summary>
        public Dictionary<string, JsonProperty> _property = null;
        public JsonObject()
        {

        }
        /// <summary>
        /// 通过Json字符创初始化该对象。
        /// </summary>
        public JsonObject(string jsonString)
        {
            Parse(ref jsonString);
        }
        /// <summary>
        /// 通过Json回调函数初始化该对象。
        /// </summary>
        public JsonObject(SetProperties callback)
        {
            if (null != callback)
                callback(this);
        }
        void Parse(ref string jsonString)
        {
            int length = jsonString.Length;

            // The first character must be '{' and the last '}'; otherwise an ArgumentException
            // carrying the text is thrown.
            if (string.IsNullOrEmpty(jsonString) || jsonString.Substring(0, 1) != "{" ||
                jsonString.Substring(jsonString.Length - 1, 1) != "}")
            {
                throw new ArgumentException("传入文本不符合Json格式!" + jsonString);
            }
            Stack<char> quotationStack = new Stack<char>();
            Stack<char> braceStack = new Stack<char>();
            StringBuilder strBuilder = new StringBuilder();
            char charItem;
            bool isArray = false;
            bool waitValue = false;
            JsonProperty property = null;
            bool isString = false;
            //去除开始的'{'和结尾的'}'。
            for (int i = 1; i <= length - 2; i++)
            {
                // The loop skips the outer braces. Example {"a": 1,"b":[1, 2]}: the name quotes
                // are stripped giving a, the colon registers it, "1" is parsed at the comma, and
                // b's "[1,2]" is parsed after the loop.
                charItem = jsonString[i];
                // Only the space character is skipped, and only outside double-quoted strings,
                // which is why "[1, 2]" becomes "[1,2]".
                if (charItem == ' ' && !isString)
                {
                    continue;
                }
                // Quotes act as name delimiters only before the colon; once waitValue is set they
                // fall through to the else branch and stay in the value text.
                if ((charItem == '\'' || charItem == '"') && !isArray && quotationStack.Count == 0 && !waitValue)
                {
                    //开始引号
                    strBuilder.Length = 0;
                    quotationStack.Push(charItem);
                    continue;
                }
                else if ((charItem == '\'' || charItem == '"') && !isArray && quotationStack.Count > 0 &&
                    quotationStack.Peek() == charItem && !waitValue)
                {
                    //结束引号
                    quotationStack.Pop();
                    continue;
                }
                // Each opener pushes its expected closer, so commas and colons inside nested
                // arrays or objects stay in the value text.
                if ((charItem == '[' || charItem == '{') && quotationStack.Count == 0 && !isString)
                {
                    //同括号计数。
                    braceStack.Push(charItem == '[' ? ']' : '}');
                    strBuilder.Append(charItem);
                    continue;
                }
                else if ((charItem == ']' || charItem == '}') && quotationStack.Count == 0 && !isString &&
                    braceStack.Peek() == charItem)
                {
                    //同括号配对。
                    braceStack.Pop();
                    strBuilder.Append(charItem);
                    continue;
                }
                else if (charItem == ':' && quotationStack.Count == 0 && braceStack.Count == 0 && !waitValue)
                {
                    //名称分隔符
                    property = new JsonProperty();
                    this[strBuilder.ToString()] = property;
                    waitValue = true;
                    strBuilder.Length = 0;
                    continue;
                }
                else if (charItem == ',' && quotationStack.Count == 0 && braceStack.Count == 0 && !isString)
                {
                    //值分隔符
                    if (null != property)
                    {
                        string str = strBuilder.ToString();
                        property.Parse(ref str);
                    }
                    waitValue = false;
                    strBuilder.Length = 0;
                    continue;
                }
                else
                {
                    // Toggling on '"' keeps spaces, commas and brackets inside string values.
                    if (charItem == '"')
                    {
                        isString = !isString;
                    }
                    strBuilder.Append(charItem);
                }
            }
            // The last value has no trailing comma, so it is parsed here, but only while that
            // property's Type still reads JsonPropertyType.Null.
            if (strBuilder.Length > 0 && null != property && property.Type == JsonPropertyType.Null)
            {
                //解析最后一项
                string str = strBuilder.ToString();
                property.Parse(ref str);
            }
        }

        /// <summary>
        /// 设置或获取属性。
        /// </summary>
        public JsonProperty this[string PropertyName]
        {
            get
            {
                JsonProperty property = null;
                // Returns null both when the name is absent and when nothing was ever stored.
                if (null != _property)
                {
                    if (_property.ContainsKey(PropertyName))
                    {
                        property = _property[PropertyName];
                    }
                }
                return property;
            }
            set
            {
                if (null == _property)
                {
                    // OrdinalIgnoreCase makes "Name" and "name" the same entry.
                    _property = new Dictionary<string, JsonProperty>(StringComparer.OrdinalIgnoreCase);
                }
                if(_property.ContainsKey(PropertyName))
                {
                    _property[PropertyName] = value;
                }
                else
                {
                    _property.Add(PropertyName, value);
                }
            }
        }
        /// <summary>
        /// 获取属性的值。
        /// </summary>
        public virtual T Properties<T>(string PropertyName) where T : class
        {
            JsonProperty property = this[PropertyName];
            if (null != property)
            {
                // A missing property yields default(T), which is null because T is a class.
                return property.GetValue<T>();
            }
            return default(T);
        }
        /// <summary>
        /// 获取对象所有属性的名字。
        /// </summary>
        public string[] GetPropertyNames()
        {
            // Also returns null once every property has been removed, since the array is built
            // only for a non-empty dictionary.
            if (null == _property)
                return null;
            string[] arrayPropertyName = null;
            if (_property.Count > 0)
            {
                arrayPropertyName = new string[_property.Count];
                _property.Keys.CopyTo(arrayPropertyName, 0);
            }
            return arrayPropertyName;
        }
        /// <summary>
        /// 移除特定的属性。
        /// </summary>
        public JsonProperty RemoveProperty(string PropertyName)
        {
            if (null != _property && _property.ContainsKey(PropertyName))
            {
                JsonProperty property = _property[PropertyName];
                _property.Remove(PropertyName);
                return property;
            }
            return null;
        }
        /// <summary>
        /// 判断属性是否为空。
        /// </summary>
        public bool IsNull()
        {
            // True only while the dictionary was never created; after removing every property this
            // is false.
            return null == _property;
        }
        /// <summary>
        /// 将对象转换为Json字符串。
        /// </summary>
        public override string ToString()
        {
            return ToString("");
        }
        public virtual string ToString(string format)
        {
            if (IsNull())
            {
                return "{}";
            }
            StringBuilder sbr = new StringBuilder();
            // Each entry is written as a comma, the quoted name, ": " and the property's text for
            // the same format, giving {"a": …,"b": …} once the first comma is removed.
            foreach (string PropertyName in _property.Keys)
            {
                sbr.Append(",");
                sbr.Append("\"").Append(PropertyName).Append("\"").Append(": ");
                sbr.Append(_property[PropertyName].ToString(format));
            }
            if (_property.Count > 0)
            {
                // Skipped for an empty dictionary, which yields "{}".
                sbr.Remove(0, 1);
            }
            sbr.Insert(0, "{");
            sbr.Append("}");
            return sbr.ToString();
        }
    }
}
