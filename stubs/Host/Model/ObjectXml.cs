// Part of the stand-in for the CAD host's API: turns model objects into <object> elements of
// model.xml and back, by reflection over their public fields and properties. Plain values are
// attributes (points as "x y z"); a nested class with one string member (Profile, Material) is
// written as that string; other nested classes as "Member.Sub" attributes; model object
// references as ids; point lists as <point value=".."/> children ("of" names any list but the
// first). Points are written in global coordinates and read into the current work plane.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    internal static class ObjectXml
    {
        /// <summary>A stored member: a public field or a public read/write property.</summary>
        private sealed class Member
        {
            public string Name;
            public Type Type;
            public Func<object, object> Get;
            public Action<object, object> Set;
        }

        private static readonly Dictionary<Type, List<Member>> members = new Dictionary<Type, List<Member>>();
        private static readonly Dictionary<Type, object> defaults = new Dictionary<Type, object>();

        private static List<Member> MembersOf(Type type)
        {
            List<Member> list;
            if (members.TryGetValue(type, out list)) return list;
            list = new List<Member>();
            // Base class members first, so the file reads from the general to the particular.
            var chain = new List<Type>();
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType) chain.Insert(0, t);
            foreach (Type t in chain)
            {
                const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
                foreach (FieldInfo field in t.GetFields(flags))
                {
                    if (field.IsInitOnly || field.IsDefined(typeof(NotStoredAttribute), true)) continue;
                    FieldInfo f = field;
                    list.Add(new Member { Name = f.Name, Type = f.FieldType, Get = o => f.GetValue(o), Set = (o, v) => f.SetValue(o, v) });
                }
                foreach (PropertyInfo property in t.GetProperties(flags))
                {
                    if (!property.CanRead || !property.CanWrite || property.GetIndexParameters().Length > 0) continue;
                    if (property.GetSetMethod() == null || property.GetGetMethod() == null) continue;
                    if (property.IsDefined(typeof(NotStoredAttribute), true) || property.PropertyType == typeof(Identifier)) continue;
                    PropertyInfo p = property;
                    list.Add(new Member { Name = p.Name, Type = p.PropertyType, Get = o => p.GetValue(o, null), Set = (o, v) => p.SetValue(o, v, null) });
                }
            }
            members[type] = list;
            return list;
        }

        private static object DefaultOf(Type type)
        {
            object value;
            if (!defaults.TryGetValue(type, out value))
            {
                value = CreateOrNull(type);
                defaults[type] = value;
            }
            return value;
        }

        private static object CreateOrNull(Type type)
        {
            if (type.IsAbstract || type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null) == null)
                return null;
            return Activator.CreateInstance(type, true);
        }

        private static bool IsPlain(Type type)
        {
            return type == typeof(string) || type.IsPrimitive || type.IsEnum || type == typeof(DateTime) || type == typeof(decimal);
        }

        private static bool IsPointList(Type type)
        {
            return typeof(IList).IsAssignableFrom(type) && !type.IsArray;
        }

        /// <summary>A nested class stored as its one string member (Profile.ProfileString, Material.MaterialString).</summary>
        private static Member SoleString(Type type)
        {
            List<Member> list = MembersOf(type);
            return list.Count == 1 && list[0].Type == typeof(string) ? list[0] : null;
        }

        private static bool IsNested(Type type)
        {
            return type.IsClass && !IsPlain(type) && !typeof(Point).IsAssignableFrom(type) && !typeof(ModelObject).IsAssignableFrom(type)
                && !IsPointList(type) && type.Namespace != null && type.Namespace.StartsWith("Tekla.Structures", StringComparison.Ordinal)
                && CreateOrNull(type) != null;
        }

        public static string Format(object value)
        {
            if (value == null) return null;
            if (value is double) return ModelStore.FormatDouble((double)value);
            if (value is float) return ModelStore.FormatDouble((float)value);
            if (value is bool) return (bool)value ? "true" : "false";
            if (value is DateTime) return ((DateTime)value).ToString("o", CultureInfo.InvariantCulture);
            if (value is Point) return ModelStore.FormatPoint((Point)value);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public static object Parse(string text, Type type)
        {
            if (type == typeof(string)) return text;
            if (type.IsEnum)
            {
                int number;
                if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number)) return Enum.ToObject(type, number);
                return Enum.Parse(type, text, true);
            }
            if (type == typeof(bool)) return text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
            if (type == typeof(double)) return ModelStore.ParseDouble(text);
            if (type == typeof(int)) return ModelStore.ParseInt(text);
            if (type == typeof(DateTime)) return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            if (typeof(Point).IsAssignableFrom(type))
            {
                Point point = ModelStore.ParsePoint(text);
                return type == typeof(Point) ? point : Activator.CreateInstance(type, point);
            }
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        private static Point TransformPoint(Point point, Matrix matrix, bool isVector)
        {
            if (matrix == null) return new Point(point);
            if (!isVector) return matrix.Transform(point);
            Point origin = matrix.Transform(new Point());
            return matrix.Transform(point) - origin;
        }

        private static object ConvertPoint(Point point, Type type, Matrix matrix)
        {
            bool isVector = point is Vector;
            Point converted = TransformPoint(point, matrix, isVector);
            if (point.GetType() == typeof(Point)) return converted;
            if (point is Vector && point.GetType() == typeof(Vector)) return new Vector(converted);
            // Another point type (a contour point): copy it and move its coordinates.
            object copy = Activator.CreateInstance(point.GetType(), true);
            foreach (Member m in MembersOf(point.GetType()))
                m.Set(copy, m.Get(point));
            Point p = (Point)copy;
            p.X = converted.X; p.Y = converted.Y; p.Z = converted.Z;
            return copy;
        }

        /// <summary>The element of a model object, its points taken into global coordinates by the matrix.</summary>
        public static XElement Write(ModelObject modelObject, Matrix toGlobal)
        {
            var element = new XElement("object", new XAttribute("type", modelObject.GetType().Name));
            if (modelObject.Identifier != null && modelObject.Identifier.ID > 0)
                element.Add(new XAttribute("id", modelObject.Identifier.ID));
            WriteObject(element, modelObject, toGlobal);
            return element;
        }

        /// <summary>Writes any stored object's members and point lists into the element (drawing objects use it too).</summary>
        internal static void WriteObject(XElement element, object source, Matrix toGlobal)
        {
            var lists = new List<KeyValuePair<string, IList>>();
            WriteMembers(element, source, string.Empty, toGlobal, lists);
            for (int i = 0; i < lists.Count; i++)
                foreach (object item in lists[i].Value)
                {
                    Point point = item as Point;
                    if (point == null) { WriteItem(element, lists[i].Key, item, toGlobal); continue; }
                    var child = new XElement("point");
                    if (i > 0) child.Add(new XAttribute("of", lists[i].Key));
                    child.Add(new XAttribute("value", ModelStore.FormatPoint(TransformPoint(point, toGlobal, point is Vector))));
                    if (point.GetType() != typeof(Point) && point.GetType() != typeof(Vector))
                        WriteMembers(child, point, string.Empty, toGlobal, null);
                    element.Add(child);
                }
        }

        /// <summary>A list entry that is not a point (a spacing, a polygon): an <item of="list" type=".."/>
        /// child holding a plain value as its value, a nested object as its members and points.</summary>
        private static void WriteItem(XElement element, string listName, object item, Matrix toGlobal)
        {
            if (item == null || !(IsPlain(item.GetType()) || IsNested(item.GetType()))) return;
            var child = new XElement("item", new XAttribute("of", listName), new XAttribute("type", item.GetType().FullName));
            if (IsPlain(item.GetType())) child.Add(new XAttribute("value", Format(item)));
            else WriteObject(child, item, toGlobal);
            element.Add(child);
        }

        private static void WriteMembers(XElement element, object source, string prefix, Matrix toGlobal, List<KeyValuePair<string, IList>> lists)
        {
            object fresh = DefaultOf(source.GetType());
            foreach (Member member in MembersOf(source.GetType()))
            {
                if (source is Point && (member.Name == "X" || member.Name == "Y" || member.Name == "Z")) continue;
                object value = member.Get(source);
                if (value == null) continue;
                string name = prefix + member.Name;
                Type type = value.GetType();
                if (IsPlain(type))
                {
                    object defaultValue = fresh == null ? null : member.Get(fresh);
                    if (!Equals(value, defaultValue)) element.SetAttributeValue(name, Format(value));
                }
                else if (value is Point)
                    element.SetAttributeValue(name, ModelStore.FormatPoint(TransformPoint((Point)value, toGlobal, value is Vector)));
                else if (value is ModelObject)
                {
                    Identifier id = ((ModelObject)value).Identifier;
                    if (id != null && id.ID > 0) element.SetAttributeValue(name, id.ID);
                }
                else if (IsPointList(type))
                {
                    if (lists != null) lists.Add(new KeyValuePair<string, IList>(name, (IList)value));
                }
                else if (IsNested(type))
                {
                    Member sole = SoleString(type);
                    if (sole != null)
                    {
                        string text = (string)sole.Get(value);
                        if (!string.IsNullOrEmpty(text)) element.SetAttributeValue(name, text);
                    }
                    else
                        WriteMembers(element, value, name + ".", toGlobal, lists);
                }
            }
        }

        /// <summary>Sets the object's members from its element, points taken into the current plane by the matrix.</summary>
        public static void Read(XElement element, ModelObject target, Matrix toLocal)
        {
            target.Identifier = ModelStore.IdentifierOf(element);
            ReadObject(element, target, toLocal);
        }

        /// <summary>Sets any stored object's members and point lists from the element (drawing objects use it too).</summary>
        internal static void ReadObject(XElement element, object target, Matrix toLocal)
        {
            var lists = new List<KeyValuePair<string, IList>>();
            ReadMembers(element, target, string.Empty, toLocal, lists);
            for (int i = 0; i < lists.Count; i++)
            {
                IList list = lists[i].Value;
                list.Clear();
                string of = i == 0 ? null : lists[i].Key;
                Type itemType = ItemType(list);
                foreach (XElement child in element.Elements("point").Where(e => (string)e.Attribute("of") == of))
                {
                    Point point = (Point)Activator.CreateInstance(itemType, true);
                    if (itemType != typeof(Point) && itemType != typeof(Vector))
                        ReadMembers(child, point, string.Empty, toLocal, null);
                    Point value = TransformPoint(ModelStore.ParsePoint((string)child.Attribute("value")), toLocal, point is Vector);
                    point.X = value.X; point.Y = value.Y; point.Z = value.Z;
                    list.Add(point);
                }
                foreach (XElement child in element.Elements("item").Where(e => (string)e.Attribute("of") == lists[i].Key))
                {
                    string typeName = (string)child.Attribute("type");
                    Type type = Type.GetType(typeName) ?? typeof(ObjectXml).Assembly.GetType(typeName);
                    if (type == null) continue;
                    if (IsPlain(type)) { list.Add(Parse((string)child.Attribute("value"), type)); continue; }
                    object item = Activator.CreateInstance(type, true);
                    ReadObject(child, item, toLocal);
                    list.Add(item);
                }
            }
        }

        private static Type ItemType(IList list)
        {
            // A list class derived from a generic list (a drawing's PointList) takes its base's item type.
            for (Type type = list.GetType(); type != null; type = type.BaseType)
                if (type.IsGenericType) return type.GetGenericArguments()[0];
            return typeof(ContourPoint);
        }

        private static void ReadMembers(XElement element, object target, string prefix, Matrix toLocal, List<KeyValuePair<string, IList>> lists)
        {
            object fresh = DefaultOf(target.GetType());
            foreach (Member member in MembersOf(target.GetType()))
            {
                if (target is Point && (member.Name == "X" || member.Name == "Y" || member.Name == "Z")) continue;
                string name = prefix + member.Name;
                XAttribute attribute = element.Attribute(name);
                Type type = member.Type;
                if (IsPlain(type))
                {
                    if (attribute != null) member.Set(target, Parse(attribute.Value, type));
                    else if (fresh != null) member.Set(target, member.Get(fresh));
                }
                else if (typeof(Point).IsAssignableFrom(type))
                {
                    if (attribute != null)
                    {
                        Point point = TransformPoint(ModelStore.ParsePoint(attribute.Value), toLocal, typeof(Vector).IsAssignableFrom(type));
                        member.Set(target, type == typeof(Point) ? point : Activator.CreateInstance(type, point));
                    }
                }
                else if (typeof(ModelObject).IsAssignableFrom(type))
                {
                    // Referenced objects are read a few levels deep only, so objects naming each other end.
                    XElement referenced = attribute == null || referenceDepth > 3 ? null : ModelStore.Find(ModelStore.ParseInt(attribute.Value));
                    referenceDepth++;
                    try { member.Set(target, referenced == null ? null : Load(referenced)); }
                    finally { referenceDepth--; }
                }
                else if (IsPointList(type))
                {
                    object list = member.Get(target);
                    if (list == null) { list = CreateOrNull(type); if (list != null) member.Set(target, list); }
                    if (list != null && lists != null) lists.Add(new KeyValuePair<string, IList>(name, (IList)list));
                }
                else if (IsNested(type))
                {
                    object nested = member.Get(target);
                    if (nested == null) { nested = CreateOrNull(type); member.Set(target, nested); }
                    Member sole = SoleString(type);
                    if (sole != null)
                        sole.Set(nested, attribute != null ? attribute.Value : sole.Get(DefaultOf(type)));
                    else
                        ReadMembers(element, nested, name + ".", toLocal, lists);
                }
            }
        }

        /// <summary>The model object types by their names in the file: every public ModelObject class of the stand-in.</summary>
        public static Type TypeOf(string name)
        {
            if (typeByName == null)
            {
                typeByName = new Dictionary<string, Type>();
                foreach (Type type in typeof(ModelObject).Assembly.GetTypes())
                    if (type.IsPublic && !type.IsAbstract && typeof(ModelObject).IsAssignableFrom(type) && !typeByName.ContainsKey(type.Name))
                        typeByName[type.Name] = type;
            }
            Type found;
            return name != null && typeByName.TryGetValue(name, out found) ? found : null;
        }

        private static Dictionary<string, Type> typeByName;

        [ThreadStatic]
        private static int referenceDepth;

        /// <summary>A new object of the element's type read from it (into the current plane); null for unknown types.</summary>
        public static ModelObject Load(XElement element)
        {
            Type type = TypeOf((string)element.Attribute("type"));
            if (type == null) return null;
            var modelObject = (ModelObject)Activator.CreateInstance(type, true);
            Read(element, modelObject, ModelStore.ToLocal);
            return modelObject;
        }
    }

    /// <summary>Marks a public member that the store does not keep (worked out from other members).</summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    internal sealed class NotStoredAttribute : Attribute
    {
    }
}
