/*
 * Fills a UI Text from text metadata found by category and index, and splits the result into
 * plain-text runs and tag units so SetStringLength can show only its first characters without
 * breaking rich-text tags. Awake takes the Text component and, when a Category is set in the
 * inspector, loads the entry immediately. RefreshUI sets the full string, adds up DisplayLength
 * and builds textUnits, which SetStringLength then needs.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Util
{
    public class TableText : UI.UI
    {
        [SerializeField] public Enums.TextCategory Category;
        [SerializeField] public int Index;
        public string TextString;
        string[] SplitStrings;
        Metadata.Text metadata;

        [SerializeField] public Text Text;
        public int DisplayLength;

        public class TextUnit
        {
            public string Text;
            public TextUnitType UnitType;
        }

        public enum TextUnitType
        {
            Normal,
            Symbol
        }

        TextUnit[] textUnits;

        /// <summary>
        /// Tag characters count on both sides, so this turns true once the shown text is as long as
        /// the full string.
        /// </summary>
        public bool IsDone { get { return Text.text.Length >= TextString.Length; } }

        public Text GetTextComponent() { return Text; }

        private void Awake()
        {
            Text = GetComponent<Text>();

            if (Text == null)
                return;
            
            if (Category != Enums.TextCategory.None)
                Init(Category, Index);
        }

        public void Init(Enums.TextCategory category, int index)
        {
            metadata = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(category, index));

            // A missing entry falls back to index 10 of the same category; if that entry is
            // missing too, the component keeps its current text.
            if (metadata == null)
                metadata = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(category, 10));

            if (metadata == null)
                return;

            RefreshUI();
        }
        
        public void Init(Metadata.Text metadata)
        {
            this.metadata = metadata;
            RefreshUI();
        }

        public void Init(string str)
        {
            // This overload sets the text directly and builds no textUnits, so SetStringLength
            // still works from the last metadata load.
            TextString = str;
            Text.text = TextString;
        }

        public void SetStringLength(int length)
        {
            string stringToSet = string.Empty;

            bool flag = false;

            // Capping at DisplayLength means a large length shows the whole text.
            length = Mathf.Min(length, DisplayLength);

            for (int i = 0; i < textUnits.Length; ++i)
            {
                if(textUnits[i].UnitType == TextUnitType.Symbol)
                {
                    // flag flips on every tag unit, so it is true between an opening tag and its
                    // closing tag.
                    flag = !flag;
                    stringToSet += textUnits[i].Text;
                }
                else
                {
                    if(length < textUnits[i].Text.Length)
                    {
                        stringToSet += textUnits[i].Text.Substring(0, length);

                        // When the cut falls inside a tag pair, the following unit (the closing
                        // tag) is appended so the rich text stays balanced. For example, with
                        // "<b>Hi</b> yo" and length 1, the result is "<b>", then "H", then "</b>".
                        if(flag)
                            stringToSet += textUnits[i+1].Text;

                        break;
                    }
                    else
                    {
                        stringToSet += textUnits[i].Text;
                        // A run that fits completely uses up part of the length, and the loop
                        // carries the remainder to the next run.
                        length -= textUnits[i].Text.Length;
                    }
                }
            }

            Text.text = stringToSet;
        }

        public override void RefreshUI()
        {
            TextString = metadata.GetText();

            if (TextString == null)
                return;

            SplitStrings = TextString.Split(' ');
            Text.text = TextString;
            textUnits = SplitStringUtnis(TextString);
        }

        TextUnit[] SplitStringUtnis(string textString)
        {
            DisplayLength = 0;

            // Splitting on both angle brackets makes every tag name and every text run a separate
            // piece: "<b>Hi</b> yo" gives "b", "Hi", "/b" and " yo".
            string[] splits = textString.Split(new[] { "<", ">" }, System.StringSplitOptions.RemoveEmptyEntries);
            TextUnit[] unit = new TextUnit[splits.Length];

            for (int i = 0; i < splits.Length; ++i)
            {
                unit[i] = new TextUnit();

                // A piece that starts with "/" and sits at least two pieces in is read as a
                // closing tag. It and the piece two places back both become Symbol units with
                // their brackets restored, so a pair is recognised only when exactly one piece
                // lies between the tags.
                if (i-2 >= 0 && splits[i].IndexOf("/") == 0)
                {
                    unit[i].UnitType = TextUnitType.Symbol;
                    unit[i].Text = "<" + splits[i] + ">";

                    unit[i - 2].UnitType = TextUnitType.Symbol;
                    unit[i - 2].Text = "<" + splits[i-2] + ">";
                }
                else
                {
                    // Each piece's length is added when it is read as plain text.
                    DisplayLength += splits[i].Length;
                    unit[i].Text = splits[i];
                    unit[i].UnitType = TextUnitType.Normal;
                }
            }

            return unit;
        }
    }
}
