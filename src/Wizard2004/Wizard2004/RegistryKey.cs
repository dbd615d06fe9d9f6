/*
 * Holds a registry-like tree in memory and reads it from and writes it to XML. Each key maps names
 * to either a plain value or a child RegistryKey. The parse methods load an XDocument and store
 * the root element's key under the root's name in a new, otherwise empty key. Load turns
 * attributes into values and child elements into subkeys, and merges into existing children.
 * Indexers and Get follow backslash-separated paths, and setting a path creates any missing keys
 * on the way. Write emits values as attributes, then subkeys as elements.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Linq;

namespace Wizard2004
{
	public partial class RegistryKey : IDisposable
	{
		/// <summary>
		/// On load this attribute is skipped, and an element that carries it replaces an existing
		/// entry of the same name instead of being merged into it.
		/// </summary>
		static readonly string MarkerKey = "__marker__";

		public static readonly string DEFAULT = "__default__";

		/// <summary>
		/// An attribute value equal to this encoded sentinel is loaded as an empty string.
		/// </summary>
		static readonly string EmptyValue = XmlConvert.EncodeName ("__empty__");

		static readonly string EncodedMarkerKey = XmlConvert.EncodeName (MarkerKey);

		/// <summary>
		/// Values are either plain objects or child RegistryKey instances, and every method tells
		/// the two apart with an is-RegistryKey test.
		/// </summary>
		SortedList<Str, object> nodes;

		public SortedList<Str, object> Nodes {
			get { return nodes; }
			private set { nodes = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static RegistryKey FromFile (string filePath)
		{
			// A missing file gives an empty key rather than an error.
			if (File.Exists (filePath)) {
				using (var stream = new FileStream (filePath, FileMode.Open, FileAccess.Read))
					return From (new XmlTextReader (stream));
			}
			return new RegistryKey ();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static RegistryKey FromString (string xml)
		{
			using (var reader = new StringReader (xml))
				using (var xmlReader = new XmlTextReader (reader))
					return From (xmlReader);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static RegistryKey From (XmlTextReader xmlReader)
		{
			// With no resolver, the parser fetches no external DTDs or entities.
			xmlReader.XmlResolver = null;
			var d = XDocument.Load (xmlReader);
			var b = new RegistryKey ();
			var key = new RegistryKey (d.Root);
			// Callers therefore reach the document's content through a path that starts with the
			// root element name, e.g. "Root\\child".
			b.Nodes [(Str)d.Root.Name.ToString ()] = key;
			return b;
		}

		/// <summary>
		/// Load the specified parent and onlyExisting
		/// </summary>
		/// <param name="parent">Parent key.</param>
		/// <param name="onlyExisting">If set to <c>true</c> then only existing values will be overwritten.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Load (XElement parent, bool onlyExisting = false)
		{
			foreach (var i in parent.Attributes()) {
				var k = XmlNameCodec.DecodeName (i.Name);
				// The marker attribute is only a flag for Load and is never stored as a value.
				if (k == MarkerKey)
					continue;
				if (k == DEFAULT)
					k = "";
				var v = i.Value;
				if (v != XmlConvert.EncodeName (""))
					v = v.Replace ("(#)", "").Replace ("(@)", "").Trim ();
				if (v == EmptyValue)
					v = "";
				// An __inherit__ attribute that is non-empty and not true clears every entry
				// gathered so far, including attributes read earlier on this element, and is
				// itself not stored.
				if (k == "__inherit__" && v.Length != 0 && !NodeExt.IsTrue (v)) {
					Nodes.Clear ();
					continue;
				}
				// In onlyExisting mode, names that are not already present are ignored.
				if (onlyExisting && !Nodes.ContainsKey ((Str)k))
					continue;
				Nodes [(Str)k] = v;
			}
			foreach (var i in parent.Elements()) {
				var h = XmlNameCodec.DecodeName (i.Name);
				// An existing entry without the marker attribute is merged recursively; if that
				// entry is a plain value, the element is dropped.
				if (Nodes.ContainsKey ((Str)h)) {
					if (i.Attribute ((XName)EncodedMarkerKey) == null) {
						if (Nodes [(Str)h] is RegistryKey subKey)
							subKey.Load (i, onlyExisting);
						continue;
					}
				}
				// Reached for new names and for marked elements, both of which replace the entry
				// with a freshly built key.
				if (!onlyExisting)
					Nodes [(Str)h] = new RegistryKey (i);
			}
		}

		public object this [string key] {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return Get (key); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this [key.Split (new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries)] = value; }
		}

		public object this [string[] key] {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return Get (key); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				var path = new List<string> (key);
				// Needs at least one segment, whereas Get returns null for an empty path.
				var k = key [0];
				// A path segment equal to the marker name or DEFAULT addresses the empty-named
				// (default) entry, both here and in Get.
				if (k == MarkerKey || k == DEFAULT)
					k = "";
				path.RemoveAt (0);
				if (path.Count == 0) {
					if (Nodes.ContainsKey ((Str)k))
						Nodes [(Str)k] = value;
					else
						Nodes [(Str)k] = value;
					return;
				}
				// Missing intermediate keys are created, so setting "a\\b\\c" = 5 on an empty key
				// creates a and a\\b and then stores c = 5.
				if (!Nodes.ContainsKey ((Str)k))
					Nodes [(Str)k] = new RegistryKey ();
				if (Nodes [(Str)k] is RegistryKey subKey) {
					subKey [path.ToArray ()] = value;
					return;
				}
				// A plain value sitting on the path is discarded and replaced with a new subkey.
				Nodes [(Str)k] = new RegistryKey ();
				var sk = Nodes [(Str)k] as RegistryKey;
				sk [path.ToArray ()] = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object Get (string key)
		{
			return Get (key.Split (new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object Get (string[] key)
		{
			if (key.Length == 0)
				return null;
			var k = key[0];
			if (k == MarkerKey || k == DEFAULT)
				k = "";
			// Null comes back for a missing name, for a path that continues past a plain value,
			// and for a stored null, so these cases cannot be told apart.
			if (!Nodes.ContainsKey ((Str)k))
				return null;
			if (key.Length == 1)
				return Nodes [(Str)k];
			var path = new List<string > (key);
			path.RemoveAt (0);
			if (Nodes [(Str)k] is RegistryKey subKey)
				return subKey.Get (path.ToArray ());
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Write (XmlWriter wr)
		{
			// Values come before subkeys because XmlWriter needs attributes before child elements;
			// each group follows the map's key order.
			foreach (var name in GetValueNames ().Concat (GetSubKeyNames ())) {
				var rz = (Str)name;
				var rn = Nodes [rz];
				if (rn == null)
					continue;
				var nodeName = rz.val;
				if (rn is RegistryKey k) {
					// A subkey with an empty name writes its contents straight into the current
					// element, with no wrapper.
					if (nodeName != "") {
						wr.WriteStartElement (XmlNameCodec.EncodeName (nodeName));
					}
					k.Write (wr);
					if (nodeName != "") {
						wr.WriteEndElement ();
					}
					continue;
				}
				if (nodeName == "")
					nodeName = DEFAULT;
				var nodeValue = "";
				if (rn is string str) {
					if (str == XmlConvert.EncodeName ("")) {
						wr.WriteAttributeString (XmlNameCodec.EncodeName (nodeName), "");
						continue;
					}
					nodeValue = str;
				} else
				if (rn is float)
					nodeValue = XmlConvert.ToString ((float)rn);
				else
				if (rn is double)
					nodeValue = XmlConvert.ToString ((double)rn);
				else
				if (rn is DateTime)
					nodeValue = XmlConvert.ToString ((DateTime)rn);
				else
					nodeValue = rn.ToString ();
				wr.WriteAttributeString (XmlNameCodec.EncodeName (nodeName), nodeValue);
			}
		}

		//==== PUBLIC REGISTRY FOR COMPATIB
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string[] GetSubKeyNames ()
		{
			var list = new List<string> ();
			foreach (var i in Nodes.Keys) {
				if (Nodes [i] is RegistryKey)
					list.Add (i.val);
			}
			return list.ToArray ();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string[] GetValueNames ()
		{
			var list = new List<string> ();
			foreach (var i in Nodes.Keys) {
				if (!(Nodes [i] is RegistryKey))
					list.Add (i.val);
			}
			return list.ToArray ();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RegistryKey OpenSubKey (string name, bool writable = true)
		{
			var rn = Get (name);
			if (rn == null)
				return null;
			if (rn is RegistryKey)
				return rn as RegistryKey;
			// A plain value is wrapped in a new key under the empty name, so GetValue("") on the
			// result returns it.
			return new RegistryKey { Nodes = { [(Str)""] = rn } };
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object GetValue (string name, object defaultValue = null)
		{
			// Looks up a direct name only, with no path splitting or DEFAULT mapping.
			if (!Nodes.ContainsKey ((Str)name))
				return defaultValue;
			return Nodes [(Str)name];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RegistryKey CreateSubKey (string name)
		{
			// An entry that exists as a plain value is left as it is, and the method then returns
			// null.
			if (this[name] == null)
				this [name] = new RegistryKey ();
			return this[name] as RegistryKey;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DeleteSubKeyTree (string name)
		{
			DeleteSubKey (name, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DeleteSubKey (string name, bool throwOnMissingSubKey)
		{
			var split = name.Split (new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
			var build = new System.Text.StringBuilder ();
			for (int i = 0; i < split.Length - 1; ++i) {
				build.Append (split [i]);
				build.Append ("\\");
			}
			// A single segment resolves against this key; otherwise the parent path is rebuilt
			// from all but the last segment. An empty name gives no segments, so Get returns null
			// and nothing happens.
			var base0 = (split.Length == 1 ? this : Get (build.ToString ())) as RegistryKey;
			if (base0 != null) {
				var sub = split [split.Length - 1];
				// Both subkeys and plain values are removed, and removing a subkey drops its whole
				// subtree.
				if (base0.Nodes.ContainsKey ((Str)sub)) {
					base0.Nodes.Remove ((Str)sub);
					return;
				}
				// The exception is thrown only when the parent exists; a missing parent returns
				// silently.
				if (throwOnMissingSubKey)
					throw new Exception ("No such subkey: " + name);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Close ()
		{
		}

		public int SubKeyCount {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return Nodes.Values.Where (n => n is RegistryKey).Count (); }
		}

		public int ValueCount {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return Nodes.Values.Where (n => !(n is RegistryKey)).Count (); }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetValue (string key, object val, RegistryValueKind kind = RegistryValueKind.String)
		{
			// Stores under the literal name, so a backslash in key does not create a path.
			if (Nodes.ContainsKey ((Str)key))
				Nodes [(Str)key] = val;
			else
				Nodes.Add ((Str)key, val);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DeleteValue (string key, bool b = true)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IDisposable.Dispose ()
		{
		}
	}
}
