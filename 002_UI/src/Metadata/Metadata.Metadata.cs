using System;
using System.Reflection;
using System.Xml;

namespace Metadata
{
    /// <summary>
    /// Base of every table row. TableDataManager fills the fields from one XML element: a field
    /// takes the attribute of its own name unless one of the attributes below says otherwise.
    /// </summary>
    public abstract class Metadata
    {
        /// <summary>
        /// Marks the field whose value keys the row in its table.
        /// </summary>
        [AttributeUsage(AttributeTargets.Field)]
        public class Key : Attribute
        {
        }

        /// <summary>
        /// A field attribute that fills the field itself.
        /// </summary>
        [AttributeUsage(AttributeTargets.Field)]
        public abstract class BaseAttribute : Attribute
        {
            public abstract void AttributeBehavior(Metadata metadata, XmlElement node, FieldInfo field);
        }

        /// <summary>
        /// A System.Type field: the column names a class in the given namespace ("" for global).
        /// </summary>
        public class TypeSpace : BaseAttribute
        {
            readonly string space;

            public TypeSpace(string space)
            {
                this.space = space;
            }

            public override void AttributeBehavior(Metadata metadata, XmlElement node, FieldInfo field)
            {
                string name = node.GetAttribute(field.Name);
                if (name.Length == 0 || name == "0")
                    return;
                if (space.Length > 0)
                    name = space + "." + name;
                field.SetValue(metadata, typeof(Metadata).Assembly.GetType(name));
            }
        }

        /// <summary>
        /// A float field: the integer column times the factor, so 150 with 0.01 gives 1.5.
        /// </summary>
        public class MultiPly : BaseAttribute
        {
            readonly float factor;

            public MultiPly(float factor)
            {
                this.factor = factor;
            }

            public override void AttributeBehavior(Metadata metadata, XmlElement node, FieldInfo field)
            {
                if (node.HasAttribute(field.Name))
                    field.SetValue(metadata, Convert.ToInt32(node.GetAttribute(field.Name)) * factor);
            }
        }

        /// <summary>
        /// An array field gathered from several columns, in the order given.
        /// </summary>
        public class List : BaseAttribute
        {
            readonly string[] columns;

            public List(string[] columns)
            {
                this.columns = columns;
            }

            public override void AttributeBehavior(Metadata metadata, XmlElement node, FieldInfo field)
            {
                Type elementType = field.FieldType.GetElementType();
                Array values = Array.CreateInstance(elementType, columns.Length);
                for (int i = 0; i < columns.Length; i++)
                {
                    if (node.HasAttribute(columns[i]))
                        values.SetValue(ConvertValue(node.GetAttribute(columns[i]), elementType), i);
                }
                field.SetValue(metadata, values);
            }
        }

        /// <summary>
        /// Runs once the row's fields are read, before the row is keyed.
        /// </summary>
        public virtual void CustomLoad(XmlAttributeCollection attributes)
        {
        }

        /// <summary>
        /// Runs after every table is loaded and the row's references to other rows are set.
        /// </summary>
        public virtual void PostLoad(XmlAttributeCollection attributes)
        {
        }

        internal static object ConvertValue(string text, Type type)
        {
            if (type == typeof(string))
                return text;
            if (type.IsEnum)
            {
                int number;
                if (int.TryParse(text, out number))
                    return Enum.ToObject(type, number);
                return Enum.Parse(type, text);
            }
            if (type == typeof(bool))
                return text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
            if (type == typeof(DateTime))
                return DateTime.Parse(text, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal);
            return Convert.ChangeType(text, type, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
