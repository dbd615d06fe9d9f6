/*
 * Writes and reads an object's properties to and from XML by reflection. It only acts on
 * properties that carry exactly one SerializeAttribute. Both directions sort those properties into
 * three groups: scalars stored as XML attributes, struct values stored as a child element with one
 * attribute per writable property, and everything else stored as a child element holding either a
 * nested object or a collection. SerializeMe and DeserializeMe recurse into nested objects and
 * collection items. DeserializeMe also calls two methods found by name on the target, one before
 * and one after reading, with the node passed to each. GetProp is a separate helper that merges
 * properties across the inheritance chain.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Runtime.CompilerServices;
using Wizard2004;
using System.ComponentModel;
using T1lOwXlHuRR11jTfyp;


namespace NewGantt
{

    public static class ObjectSerializer
    {
        /// <summary>
        /// Serializes an object, including simple value fields, lists of objects, and complex objects that have (only) value fields
        /// </summary>
        /// <param name="wr">The XmlWriter to use for serializing this object; this object must be within a node already</param>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static void SerializeMe(this object obj, XmlWriter wr)
        {
            // Sorting into dictionaries keyed by the serialized name means two properties with the
            // same effective name make Add throw an ArgumentException.
            Dictionary<string, PropertyInfo> attProps = new Dictionary<string, PropertyInfo>();
            Dictionary<string, PropertyInfo> objProps = new Dictionary<string, PropertyInfo>();
            Dictionary<string, PropertyInfo> arrayProps = new Dictionary<string, PropertyInfo>();
            PropertyInfo[] props = obj.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            for (int i = 0; i < props.Length; i++)
            {
                PropertyInfo pi = props[i];
                object[] a = pi.GetCustomAttributes(typeof(SerializeAttribute), false);
                // Properties with no SerializeAttribute, or with more than one, are ignored
                // entirely.
                if (a.Length != 1) continue;

                SerializeAttribute serProp = a[0] as SerializeAttribute;
                // With an empty or null Name, the property's own name is used. For example,
                // [Serialize] on Width gives the attribute "Width", while a Name of "w" gives "w".
                string name = (string.IsNullOrEmpty(serProp.Name)) ? pi.Name : serProp.Name;
                //strings, enums and primitives become attributes
                if (pi.PropertyType.Name == nameof(Enum) || pi.PropertyType.Name == nameof(String) || pi.PropertyType.IsEnum || (pi.PropertyType.IsValueType && pi.PropertyType.IsPrimitive))
                {
                    // The value is read here only for the default check. It is read again when
                    // written, in the attribute loop below.
                    object val = pi.GetValue(obj, null);
                    //values equal to the declared default are not written
                    if (serProp.GetDefaultValue() != null && serProp.GetDefaultValue().Equals(val)) continue;
                    // For example, an int property whose declared default is 0 and whose current
                    // value is 0 is skipped, so the attribute is absent. Reading then leaves the
                    // property at whatever the constructor set.
                    attProps.Add(name, pi);
                }
                else if (pi.PropertyType.IsValueType)
                {
                    //serialize value types as attributes, unless they're nullable and null
                    Type type = Nullable.GetUnderlyingType(pi.PropertyType);
                    // Boxing a null Nullable<T> yields null, so a nullable with no value is never
                    // added. Any other nullable becomes an attribute, whatever its underlying
                    // type.
                    if (type != null) //nullable, could be a mixture of value and complex, don't write it if it's null
                    {
                        if (pi.GetValue(obj, null) != null)
                            attProps.Add(name, pi);
                    }
                    else
                        objProps.Add(name, pi);

                }
                else
                {
                    // Every reference type other than string lands here, both plain nested objects
                    // and collections.
                    arrayProps.Add(name, pi);
                }

            }
            foreach (var prop in attProps)
            {
                PropertyInfo pi = prop.Value;
                object val = pi.GetValue(obj, null);
                if (val == null) continue;

                wr.WriteAttributeString(prop.Key, val.ToXMLString(pi.PropertyType));
            }

            //Serialize all other complex types normally
            foreach (var prop in objProps)
            {
                PropertyInfo pi = prop.Value;
                object val = pi.GetValue(obj, null);
                if (val == null) continue;

                wr.WriteStartElement(prop.Key);
                // props is reused for the struct's public properties. The classification loop
                // above no longer needs it.
                props = val.GetType().GetProperties();
                for (int i = 0; i < props.Length; i++)
                {
                    PropertyInfo pi2 = props[i];

                    // Only writable properties are emitted. DeserializeMe skips the same read-only
                    // properties, so both sides agree on the attribute set.
                    if (!pi2.CanWrite) continue;
                    object val2 = pi2.GetValue(val, null);
                    if (val2 == null) continue;
                    wr.WriteAttributeString(pi2.Name, val2.ToXMLString(pi2.PropertyType));
                }


                wr.WriteEndElement();
            }

            //Serialize all array properties
            foreach (var prop in arrayProps)
            {
                PropertyInfo pi = prop.Value;
                // Types lacking the interface named by aKSnnkD6RI(391508) are treated as a single
                // nested object. Types that have it take the collection path below, where they are
                // cast to IEnumerable.
                if (pi.PropertyType.GetInterface(ITpv27QdmAUDu1tg0i.aKSnnkD6RI(391508), true) == null)
                {
                    object mysource = pi.GetValue(obj, null);
                    if (mysource == null)
                        continue;
                    // When the declared type has the interface named by aKSnnkD6RI(391534), the
                    // value is cast to IShouldSerializeCheck. A false IShouldSerialize then drops
                    // the element completely, not just its contents.
                    if (pi.PropertyType.GetInterface(ITpv27QdmAUDu1tg0i.aKSnnkD6RI(391534), true) != null)
                        if (!((IShouldSerializeCheck)mysource).IShouldSerialize) continue;
                    wr.WriteStartElement(prop.Key);
                    // A public method with this name on the runtime type takes over writing the
                    // element's contents. Without one, the object's own tagged properties are
                    // written recursively.
                    MethodInfo serC = mysource.GetType().GetMethod(ITpv27QdmAUDu1tg0i.aKSnnkD6RI(391580));
                    if (serC != null)
                        serC.Invoke(mysource, new object[] { wr });
                    else
                        mysource.SerializeMe(wr);

                    wr.WriteEndElement();
                    continue;
                }

                IEnumerable list = (IEnumerable)pi.GetValue(obj, null);
                if (list != null)
                {
                    Type dictT = pi.PropertyType.GetInterface(ITpv27QdmAUDu1tg0i.aKSnnkD6RI(391608), true);

                    // An empty collection writes no wrapper element at all. On reading, the
                    // missing element makes DeserializeMe leave the collection untouched.
                    if (list.GetEnumerator().MoveNext())
                    {
                        wr.WriteStartElement(prop.Key);

                        if (dictT != null)
                        {
                            // Collections with the dictT interface only get children when they are
                            // generic; a non-generic one gets an empty wrapper element.
                            if (list.GetType().IsGenericType)
                            {
                                // Reads a public instance property found by name on the
                                // collection's runtime type. Each element of that property's value
                                // becomes one child.
                                var dictKeys = list.GetType().GetProperty(ITpv27QdmAUDu1tg0i.aKSnnkD6RI(391660), BindingFlags.Public | BindingFlags.Instance).GetValue(list, null);

                                if (dictKeys == null)
                                    throw new ArgumentException(ITpv27QdmAUDu1tg0i.aKSnnkD6RI(391688));

                                IEnumerable dictKeyIEnumerable = dictKeys as IEnumerable;

                                IEnumerator dictKeyEnumerator = dictKeyIEnumerable.GetEnumerator();
                                while (dictKeyEnumerator.MoveNext())
                                {

                                    object item = dictKeyEnumerator.Current;
                                    Type iType = item.GetType();

                                    if (iType.GetInterface(ITpv27QdmAUDu1tg0i.aKSnnkD6RI(391744), true) != null && !((IShouldSerializeCheck)item).IShouldSerialize) continue;
                                    // Each child element is named after the item's runtime type.
                                    // Reading ignores these names and takes every child element.
                                    wr.WriteStartElement(iType.Name);
                                    item.SerializeMe(wr);
                                    wr.WriteEndElement();

                                }
                            }
                        }
                        else
                        {
                            IEnumerator listEnumerator = list.GetEnumerator();
                            while (listEnumerator.MoveNext())
                            {
                                object item = listEnumerator.Current;
                                // Value-type items become a text element named after their type.
                                // For example, a List<int> under property "Ids" holding 5 writes
                                // <Ids><Int32>…</Int32></Ids>, with the text from ToXMLString.
                                if (item.GetType().IsValueType)
                                {
                                    //value types are written as their string value
                                    wr.WriteStartElement(item.GetType().Name);
                                    wr.WriteValue(item.ToXMLString(item.GetType()));
                                    wr.WriteEndElement();
                                    continue;
                                }
                                //if list type implements a valid IShoudSerialize and will not serialize, don't wrap it
                                if (item.GetType().GetInterface(ITpv27QdmAUDu1tg0i.aKSnnkD6RI(391790), true) != null)
                                    if (!((IShouldSerializeCheck)item).IShouldSerialize) continue;

                                // Reference items are wrapped in an element named after the
                                // runtime type, and their tagged properties are written inside it.
                                wr.WriteStartElement(item.GetType().Name);
                                item.SerializeMe(wr);
                                wr.WriteEndElement();
                            }
                        }
                        // Closes the wrapper element opened above. It is only reached when the
                        // collection had at least one entry.
                        wr.WriteEndElement();
                    }
                }
            }
        }
        /// <summary>
        /// Returns all current and base class properties, prefering base class property definitions.
        /// </summary>
        /// <returns>The properties.</returns>
        /// <param name="type">Type.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<string, PropertyInfo> GetProp(this Type type)
        {
            // Filled from the root type downward. Because of this, the first definition of a name,
            // the one closest to the base, is kept.
            Dictionary<string, PropertyInfo> retVal = new Dictionary<string, PropertyInfo>();
            if (type.BaseType != null)
            {
                // Recursion stops at a type whose BaseType is null, such as object.
                retVal = type.BaseType.GetProp();
            }

            //We want Properties- both private and public, but not static
            foreach (PropertyInfo fi in type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                // For example, if Base declares Foo and Derived hides it with new Foo, the result
                // maps "Foo" to Base's PropertyInfo. Inherited public properties returned again
                // for Derived are skipped the same way.
                if (!retVal.ContainsKey(fi.Name)) //we'll prefer the earlier property definition, assuming the more derived class is trying to hide access to a base property
                {
                    retVal[fi.Name] = fi;
                }
                
            }

            return retVal;
        }
        /// <summary>
        /// Deserializes an object, including simple value fields, lists of objects, and complex objects that have (only) value fields
        /// </summary>
        /// <param name="obj">Object.</param>
        /// <param name="node">Node.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeserializeMe(this object obj, XPathNavigator node, StyleController styleController)
        {
            // This method is found by name on the runtime type and runs with the node before any
            // property is read.
            MethodInfo mi3 = obj.GetType().GetMethod(ITpv27QdmAUDu1tg0i.aKSnnkD6RI(391836));
            if (mi3 != null)
            {
                mi3.Invoke(obj, new object[] { node });
            }

            Dictionary<string, PropertyInfo> attProps = new Dictionary<string, PropertyInfo>();
            Dictionary<string, PropertyInfo> objProps = new Dictionary<string, PropertyInfo>();
            Dictionary<string, PropertyInfo> arrayProps = new Dictionary<string, PropertyInfo>();
            PropertyInfo[] props = obj.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            for (int i = 0; i < props.Length; i++)
            {
                PropertyInfo pi = props[i];
                object[] a = pi.GetCustomAttributes(typeof(SerializeAttribute), false);
                if (a.Length != 1) continue;

                SerializeAttribute serProp = a[0] as SerializeAttribute;
                string name = (string.IsNullOrEmpty(serProp.Name)) ? pi.Name : serProp.Name;
                //strings, enums and primitives are read from attributes
                if (pi.PropertyType.Name == ITpv27QdmAUDu1tg0i.aKSnnkD6RI(391866) || pi.PropertyType.Name == ITpv27QdmAUDu1tg0i.aKSnnkD6RI(391882) || pi.PropertyType.IsEnum || (pi.PropertyType.IsValueType && pi.PropertyType.IsPrimitive))
                    attProps.Add(name, pi);
                else if (pi.PropertyType.IsValueType && !pi.PropertyType.IsPrimitive)
                {
                    Type type = Nullable.GetUnderlyingType(pi.PropertyType);
                    if (type != null) //nullable primitives and enums are read from attributes
                    {
                        if (type.IsValueType && (type.IsPrimitive || type.IsEnum))
                            attProps.Add(name, pi);
                    }
                    else
                        objProps.Add(name, pi);

                }
                else
                {
                    arrayProps.Add(name, pi);
                }

            }

            foreach (var prop in attProps)
            {
                PropertyInfo pi = prop.Value;
                // GetAttribute returns an empty string when the attribute is missing. So an absent
                // attribute and an empty value both leave the property unchanged, and a string
                // property is never set to "".
                string val = node.GetAttribute(prop.Key, "");
                if (val != "")
                {
                    Type type = pi.PropertyType;
                    // For example, an int? property with the value "3" is converted as int. The
                    // result is then assigned to the nullable property.
                    Type undertype = Nullable.GetUnderlyingType(type);
                    if (undertype != null)
                        type = undertype; //get the underlying enum type, not the nullable enum type
                    object typedVal = val.ConvertTo(type);
                    pi.SetValue(obj, typedVal, null);

                }
            }

            foreach (var prop in objProps)
            {
                PropertyInfo pi = prop.Value;
                // Only the first child element matching the serialized name is read. No match
                // leaves the struct property unchanged.
                XPathNodeIterator valIter = node.Select(prop.Key);
                if (!valIter.MoveNext()) continue;
                XPathNavigator valNav = valIter.Current;
                // For a struct property, GetValue returns a boxed copy. The writes below change
                // that copy, and SetValue at the end stores it back on obj.
                object val = pi.GetValue(obj, null);
                props = pi.PropertyType.GetProperties();
                for (int i = 0; i < props.Length; i++)
                {
                    PropertyInfo pi2 = props[i];
                    if (!pi2.CanWrite) continue;
                    // A missing attribute yields an empty string, which is still passed to
                    // ConvertTo and assigned.
                    string val2 = valNav.GetAttribute(pi2.Name, "");
                    object val2t = val2.ConvertTo(pi2.PropertyType);
                    pi2.SetValue(val, val2t, null);
                }
                pi.SetValue(obj, val, null);
            }

            foreach (var prop in arrayProps)
            {
                PropertyInfo pi = prop.Value;
                string Name = prop.Key;
                object val = pi.GetValue(obj, null);
                // Types lacking the interface named by aKSnnkD6RI(391902) are single nested
                // objects. An existing instance is filled in place from the first child with the
                // serialized name.
                if (pi.PropertyType.GetInterface(ITpv27QdmAUDu1tg0i.aKSnnkD6RI(391902), true) == null)
                {
                    if (val != null)
                    {
                        val.DeserializeMeX(node, Name, styleController);
                        continue;
                    }
                    XPathNodeIterator valIter = node.Select(Name);
                    if (!valIter.MoveNext()) continue;
                    // If the property is null, a public method with this name taking an
                    // XPathNavigator is looked up on the property type. It is invoked with obj as
                    // the target, and its return value becomes the property value.
                    MethodInfo miAdd = pi.PropertyType.GetMethod(ITpv27QdmAUDu1tg0i.aKSnnkD6RI(391928), new Type[] { typeof(XPathNavigator) });
                    if (miAdd != null)
                    {
                        val = miAdd.Invoke(obj, new object[] { valIter.Current });
                        pi.SetValue(obj, val, null);

                    }
                    continue;

                }
                else if (pi.PropertyType.IsGenericType) //process .Net's generic collections
                {
                    Type pTy = pi.PropertyType.GetInterface(ITpv27QdmAUDu1tg0i.aKSnnkD6RI(391958), true);
                    // A generic property type without the interface named by aKSnnkD6RI(391958)
                    // throws NotImplementedException.
                    if (pTy == null) throw new NotImplementedException();
                    XPathNodeIterator valIter = node.Select(Name);
                    if (!valIter.MoveNext()) continue;
                    MethodInfo mi;
                    MethodInfo miClear;
                    ConstructorInfo ci;
                    // The item type comes from that interface's first generic argument. That type
                    // is used to find the constructor and the add method.
                    Type itemType = pTy.GetGenericArguments()[0];
                    // Items must have a constructor, of any visibility, that takes a
                    // StyleController. It is only invoked for reference-type elements.
                    ci = itemType.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(StyleController) }, null);

                    mi = pi.PropertyType.GetMethod(ITpv27QdmAUDu1tg0i.aKSnnkD6RI(391988), new Type[] { itemType });
                    miClear = pi.PropertyType.GetMethod(ITpv27QdmAUDu1tg0i.aKSnnkD6RI(391998), new Type[] { });
                    
                    // The parameterless method is called once on the existing collection before
                    // any child is read. It only runs when a matching element exists.
                    miClear.Invoke(val, new object[] { });
                    XPathNodeIterator e = valIter.Current.SelectChildren(XPathNodeType.Element);
                    while (e.MoveNext())
                    {
                        object item = null;
                        Type elementType = pi.PropertyType.GetGenericArguments()[0];
                        if (!elementType.IsValueType)
                        {
                            // Each new item is added to the collection before its own properties
                            // are read. Its contents are then filled from that child element
                            // recursively.
                            item = ci.Invoke(new object[] { styleController });
                            mi.Invoke(val, new object[] { item });
                            item.DeserializeMe(e.Current, styleController);
                        }
                        else
                        {
                            // Value-type entries are parsed from the element text with the type's
                            // TypeConverter, mirroring the text elements SerializeMe writes. A
                            // null result is not added.
                            item = TypeDescriptor.GetConverter(elementType).ConvertFromString(e.Current.Value);
                            if (item != null)
                                mi.Invoke(val, new object[] { item });
                        }
                    }
                    continue;
                }
            }

            // This method is found by name and runs after all properties are read, with the same
            // node.
            MethodInfo mi4 = obj.GetType().GetMethod(ITpv27QdmAUDu1tg0i.aKSnnkD6RI(392012));
            if (mi4 != null)
                mi4.Invoke(obj, new object[] { node });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeserializeMeX(this object obj, XPathNavigator navigator, string nodeName, StyleController styleController)
        {
            // The name is evaluated as an XPath expression relative to navigator. Only the first
            // match is used, and no match leaves obj unchanged.
            XPathNodeIterator items = navigator.Select(nodeName);

            if (items.MoveNext())
            {
                XPathNavigator item = items.Current;

                if (item == null)
                    return;

                obj.DeserializeMe(item, styleController);
            }
        }
    }



}
