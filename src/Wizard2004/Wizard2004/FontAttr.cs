/*
 * Stores a font's name, family, size and bold, italic and underline flags, any of which may be
 * unknown, and merges several of these so that only the values they all share remain.
 */
using System;
using System.Drawing;

namespace Wizard2004
{
  public struct FontAttr
  {
    public System.Drawing.FontStyle Style
    {
      get
      {
        System.Drawing.FontStyle style = System.Drawing.FontStyle.Regular;
        // A null flag counts as off, so Bold true with Italic null gives Bold only.
        if( true.Equals( Bold ) ) style |= System.Drawing.FontStyle.Bold;
        if( true.Equals( Italic ) ) style |= System.Drawing.FontStyle.Italic;
        if( true.Equals( Underline ) ) style |= System.Drawing.FontStyle.Underline;
        return style;
      }
      set
      {
        // The setter turns all three flags into true or false and ignores other style bits such as
        // Strikeout.
        Bold = ( value & System.Drawing.FontStyle.Bold ) == System.Drawing.FontStyle.Bold;
        Italic = ( value & System.Drawing.FontStyle.Italic ) == System.Drawing.FontStyle.Italic;
        Underline = ( value & System.Drawing.FontStyle.Underline ) == System.Drawing.FontStyle.Underline;
      }
    }

    public string Name;
    public string FamilyName;
    public float? Size;
    public bool? Bold;
    public bool? Italic;
    public bool? Underline;

    /// <summary>
    /// Reads every attribute from the given font, so none of its fields stays null.
    /// </summary>
    public static FontAttr FromFont( Font font )
    {
      FontAttr attr = new FontAttr();
      attr.Name = font.Name;
      attr.FamilyName = font.FontFamily.Name;
      attr.Size = font.Size;
      attr.Style = font.Style;
      return attr;
    }

    /// <summary>
    /// Changes this value in place, which for a struct affects only the copy it is called on; 10pt
    /// merged with 12pt leaves Size null, and a null on either side also gives null.
    /// </summary>
    public void Merge( FontAttr attr )
    {
      if( Name == null || Name.Equals( attr.Name ) == false ) Name = null;
      if( FamilyName == null || FamilyName.Equals( attr.FamilyName ) == false ) FamilyName = null;
      if( Size.HasValue && Size.Equals( attr.Size ) == false ) Size = null;
      if( Bold.HasValue && Bold.Equals( attr.Bold ) == false ) Bold = null;
      if( Italic.HasValue && Italic.Equals( attr.Italic ) == false ) Italic = null;
      if( Underline.HasValue && Underline.Equals( attr.Underline ) == false ) Underline = null;
    }
  }
}
