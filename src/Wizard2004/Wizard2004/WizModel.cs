/*
 * Gives text case-insensitive value semantics and maps free text to and from XML element names.
 * Str keeps its text as given, but compares, hashes, sorts and converts to string through the
 * lower-invariant form, so "Name" and "NAME" are equal keys. The eex extensions swap underscores
 * for fullwidth ones around XmlConvert encoding and decoding.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using Microsoft.Win32.SafeHandles;
using System.Runtime.InteropServices;
using System.Windows;
using System.Runtime.CompilerServices;
using Wizard2004;
#pragma warning disable CS0182, CS0414, CS0168

namespace Wizard2004{
public struct Str : IComparable {
	public string val;//value
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Str(string v){
// Null becomes empty so that the lowercasing members always have a string to work on.
val = v == null ? "" : v;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override bool Equals(object obj){
		return ((Str)obj).val.ToLowerInvariant() == val.ToLowerInvariant();
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool operator == (Str a, Str b){
		return a.val.ToLowerInvariant() == b.val.ToLowerInvariant();
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool operator != (Str a, Str b){
		return ((string)a.val.ToLowerInvariant()) != b.val.ToLowerInvariant();
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override string ToString(){
		if(val==null) return "";
		return val.ToLowerInvariant();
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static implicit operator Str(string str){
		return new Str(str);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static implicit operator string(Str str){
		return str.val.ToLowerInvariant();
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public int CompareTo (object obj)
	{
		if (obj == null || val == null)
		{
			return 0;
		}
		// A null argument counts as equal (0) instead of sorting first.
		return val.ToLowerInvariant().CompareTo(obj.ToString().ToLowerInvariant());
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override int GetHashCode(){
		// Hashing the lowercase form keeps hash codes the same for values that Equals treats as
		// equal.
		return val.ToLowerInvariant().GetHashCode();
	}
}

public static class eex{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string DecodeName(this XName name){
		string language = XmlConvert.DecodeName(name.LocalName);
		// A name equal to RegistryKey.DEFAULT is returned as decoded, without the underscore
		// restore or trim.
		if(language==RegistryKey.DEFAULT) return language;
		return language.Replace("＿","_").Trim();
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string EncodeName(this string name){
		if(name.Length>0 && char.IsDigit(name[0])){
			// Example: "1_a" becomes "＿1_a" here, then "＿1＿a" after the swap below, before
			// XmlConvert escaping.
			name = "＿" +name;
		}
		return XmlConvert.EncodeName(name.Replace("_","＿"));
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string ReplaceNewLine(this string str){
		// Only the two-character sequence of a backslash and n is replaced, not a real newline.
		return str.Replace("\\n",Environment.NewLine);
	}

}	
}
