/*
 * Holds one localised text row keyed by category and index, with one column per language. GetText
 * picks the column for the client's language, or Korean when no client option exists, and the
 * GetSubstituteText overloads fill numbered placeholders in that text. The static helpers turn
 * currencies, guild grades, colosseum entries and remaining or elapsed times into System-category
 * rows through TableDataManager. TextTableAtt lets other metadata classes replace an integer
 * column with a Text reference while they load.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using Schema.Enums;
using UnityEngine;
using Client;
using Enums;

namespace Metadata
{
    public class Text : Metadata
    {
        /// <summary>
        /// Readonly, so CustomLoad has to set it through reflection from Category and Index.
        /// </summary>
        [Metadata.Key]
        public readonly Key key;
        public readonly TextCategory Category;
        public readonly int Index;

        public readonly string KR;
        public readonly string EN;
        public readonly string JP;
        public readonly string CN;
        public readonly string TW;

        public Text()
        {
        }

        public override void CustomLoad(XmlAttributeCollection attributes)
        {
            // Reads Category and Index, so it must run only after those fields hold their loaded
            // values.
            GetType().GetField("key").SetValue(this, new Key(Category, Index));
        }

        internal static void Clear()
        {
        }

        public string GetText()
        {
            if(ClientOption.Instance == null)
                return GetText(SystemLanguage.Korean);            

            return GetText(ClientOption.Instance.Language);
        }

        /// <summary>
        /// A language with no case, such as French, gets an empty string rather than null.
        /// </summary>
        public string GetText(SystemLanguage language)
        {
            string text = string.Empty;

            switch (language)
            {
                case SystemLanguage.Korean:
                    text = KR;
                    break;
                case SystemLanguage.English:
                    text = EN;
                    break;
                case SystemLanguage.ChineseSimplified:
                case SystemLanguage.Chinese:
                    text = CN;
                    break;
                case SystemLanguage.ChineseTraditional:
                    text = TW;
                    break;
                case SystemLanguage.Japanese:
                    text = JP;
                    break;
            }

            return text;
        }

        /// <summary>
        /// 인덱싱된 숫자 순서대로 키에 담긴 값을 {0}, {1}, {2} ... 형태의 텍스트에 담아서 리턴한다.
        /// </summary>
        public string GetSubstituteText(ref List<int> keyValue)
        {
            string text = null;
            text = GetText();
            for (int i = 0; i < keyValue.Count; i++)
            {
                string key = "{" + i.ToString() + "}";
                string value = keyValue[i].ToString();
                text = text.Replace(key, value);
            }
            return text;
        }

        public string GetSubstituteText(object arg0)
        {
            string text = null;
            text = GetText();
            // The empty check catches unsupported languages; if the text holds a placeholder index
            // with no matching argument, string.Format throws FormatException.
            if (text != string.Empty)
                text = string.Format(text, arg0);
            return text;
        }

        public string GetSubstituteText(object arg0, object arg1)
        {
            string text = null;
            text = GetText();
            if (text != string.Empty)
                text = string.Format(text, arg0, arg1);
            return text;
        }

        public string GetSubstituteText(object arg0, object arg1, object arg2)
        {
            string text = null;
            text = GetText();
            if (text != string.Empty)
                text = string.Format(text, arg0, arg1, arg2);
            return text;
        }

        /// <summary>
        /// Serves four or more arguments, because overload resolution prefers the fixed overloads
        /// above for one to three.
        /// </summary>
        public string GetSubstituteText(params object[] args)
        {
            string text = null;
            text = GetText();
            if (text != string.Empty)
                text = string.Format(text, args);
            return text;
        }

        /// <summary>
        /// 재화 단위 데이터 태이블 텍스트를 돌려준다.
        /// </summary>
        public static Text GetEnumMetatext(Enums.Common.Currency value)
        {            
            // None, MagicBeer and any other value keep the fallback row 10.
            int key = 10;

            switch (value)
            {
                case Enums.Common.Currency.Gold: key = 127; break;
                case Enums.Common.Currency.Cash: key = 128; break;
                case Enums.Common.Currency.Rudder: key = 129; break;
            }
            return TableDataManager.GetMetadata<Text>(new Key(TextCategory.System, key));
        }

        public static Text GetEnumMetatext(GuildGrade.Type value)
        {
            int key = 10;

            switch (value)
            {
                case GuildGrade.Type.Chairman: key = 358; break;
                case GuildGrade.Type.ViceChairman: key = 359; break;
                case GuildGrade.Type.Officer: key = 360; break;
                // Pirate and NewPirate share row 354, and any other grade keeps row 10.
                case GuildGrade.Type.Pirate: key = 354; break;
                case GuildGrade.Type.NewPirate: key = 354; break;
            }

            return TableDataManager.GetMetadata<Text>(new Key(TextCategory.System, key));
        }

        public static Text GetMetadataMetatext(Colosseum metadata)
        {
            int key = 10;

            // A null entry gets the fallback row instead of failing on Id.
            if(metadata == null)
                return TableDataManager.GetMetadata<Text>(new Key(TextCategory.System, key));

            // Ids 0 to 8 map to the consecutive rows 447 to 455, and any other id keeps row 10.
            switch (metadata.Id)
            {
                case 0: key = 447; break;
                case 1: key = 448; break;
                case 2: key = 449; break;
                case 3: key = 450; break;
                case 4: key = 451; break;
                case 5: key = 452; break;
                case 6: key = 453; break;
                case 7: key = 454; break;
                case 8: key = 455; break;
            }
            return TableDataManager.GetMetadata<Text>(new Key(TextCategory.System, key));
        }

        /// <summary>
        /// Reports the largest whole unit left until dDayDate, measured against UTC now, so
        /// dDayDate must be in UTC. For example, 1 day 5 hours gives the day row with 1, and 59
        /// minutes 30 seconds gives the minute row with 59. Only NORMAL produces text, and a past
        /// date falls through to the seconds branch with a negative count.
        /// </summary>
        public static string GetDDayString(DateTime dDayDate, TimeTextType type)
        {
            string timeText = string.Empty;

            TimeSpan remainTimeSpan = dDayDate - DateTime.UtcNow;

            switch (type)
            {
                case TimeTextType.NORMAL:
                    if (remainTimeSpan >= new TimeSpan(1, 0, 0, 0))
                    {
                        Text dayText = TableDataManager.GetMetadata<Text>(new Key(TextCategory.System, 457));
                        if (dayText != null)
                            timeText = dayText.GetSubstituteText(remainTimeSpan.Days);
                    }
                    else if (remainTimeSpan >= new TimeSpan(0, 1, 0, 0))
                    {
                        Text hourText = TableDataManager.GetMetadata<Text>(new Key(TextCategory.System, 458));
                        if (hourText != null)
                            timeText = hourText.GetSubstituteText(remainTimeSpan.Hours);
                    }
                    else if (remainTimeSpan >= new TimeSpan(0, 0, 1, 0))
                    {
                        Text minuteText = TableDataManager.GetMetadata<Text>(new Key(TextCategory.System, 459));
                        if (minuteText != null)
                            timeText = minuteText.GetSubstituteText(remainTimeSpan.Minutes);
                    }
                    else
                    {
                        Text sencondText = TableDataManager.GetMetadata<Text>(new Key(TextCategory.System, 460));
                        if (sencondText != null)
                            timeText = sencondText.GetSubstituteText(remainTimeSpan.Seconds);
                    }
                    break;
            }

            return timeText;
        }

        /// <summary>
        /// Under one day since lastDate gives row 565 and under two days gives row 564; anything
        /// longer fills row 552 with whole days, so 3 days 4 hours gives 3. A future lastDate
        /// yields a negative span and takes the first branch.
        /// </summary>
        public static string GetLastTimeString(DateTime lastDate)
        {
            string timeText = string.Empty;

            TimeSpan timeSpan = DateTime.UtcNow - lastDate;

            if (timeSpan < new TimeSpan(1, 0, 0, 0))
            {
                var textData = TableDataManager.GetMetadata<Text>(new Key(TextCategory.System, 565));
                timeText = textData.GetText();
            }
            else if (timeSpan < new TimeSpan(2, 0, 0, 0))
            {
                var textData = TableDataManager.GetMetadata<Text>(new Key(TextCategory.System, 564));
                timeText = textData.GetText();
            }
            else
            {
                var textData = TableDataManager.GetMetadata<Text>(new Key(TextCategory.System, 552));
                timeText = textData.GetSubstituteText(timeSpan.Days);
            }

            return timeText;
        }

        #region classes
        /// <summary>
        /// Two keys with the same category and id are equal under the default struct Equals.
        /// </summary>
        public struct Key
        {
            public readonly TextCategory Category;
            public readonly int Id;

            public Key(TextCategory category, int id)
            {
                Category = category;
                Id = id;
            }
        }
        #endregion

        /// <summary>
        /// Reads the integer XML attribute named indexFiedName, looks that index up in the given
        /// category and stores the found Text in the marked field. For example, WantedRank.Name
        /// uses System and "Nametext", so Nametext="12" stores System row 12.
        /// </summary>
        public class TextTableAtt : Metadata.BaseAttribute
        {
            Enums.TextCategory category;
            string indexFiedName;
            

            public TextTableAtt(Enums.TextCategory category, string indexFiedName = null)
            {
                this.category = category;
                this.indexFiedName = indexFiedName;
            }

            public override void AttributeBehavior(Metadata metadata, XmlElement node, FieldInfo field)
            {
                // The fallback is written back into this attribute instance, so later calls on the
                // same instance keep using that name.
                if (indexFiedName == null)
                    indexFiedName = field.Name;

                // Throws if the attribute is missing or not an integer.
                int index = Int32.Parse(node.Attributes[indexFiedName].Value);
                Text data = TableDataManager.GetMetadata<Text>(new Key(category, index));
                field.SetValue(metadata, data);
            }
        }
    }
}
