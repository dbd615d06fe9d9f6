/*
 * Lays out and draws a chart label made of a bullet label, built from a Bullet, and a text label.
 * SmartPlace and CheckFit measure the bullet first, then give the text label a drawing area from
 * just past the bullet to the right edge of HomeRect. Draw repeats that positioning at paint time.
 * Both labels come from LabelFactory, which reads the label type, colour, alignment and rectangle
 * held here, so those must be set before either label is made. Move, Rotate and SetAsianVertical
 * swap the text label between manual, automatic, Western and Asian vertical forms.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Wizard2004
{
  /// <summary>
  /// The serializable bullet label class.
  /// </summary>
  [Serializable]
  public class WizBulletLabel : WizLabel, IHSelectable, IWizLabel, ISelectable, ICloneable, ISerializable
  {
      /// <summary>
      /// A bulleted label of the type for the parent with the text, colour and alignment; the text
      /// label comes from the label factory with the type's defaults.
      /// </summary>
      public WizBulletLabel(float indentation, Bullet bullet, LabelTypeEnum labelType, object parent, string text, WizColor color, ContentAlignment labelAlignment)
      {
          this.labelType = labelType;
          this.parent = parent;
          this.color = color;
          this.labelAlignment = labelAlignment;
          this._text = text;
          this.indentation = indentation;
          // The text label is made only after the type, colour and alignment fields are set,
          // because the factory reads them; textIndentation stays 0 with this constructor.
          label = CreateNewLabelFromFactory(text, true);
          // Bullet is assigned last because its setter builds the bullet label from the same type,
          // colour and rectangle fields.
          Bullet = bullet;
      }

      /// <summary>
      /// The label src (text, colour, placement ...) with a bullet and the given indentations.
      /// </summary>
      public WizBulletLabel(float indentation, float textIndentation, Bullet bullet, WizLabel src)
      {
          FieldCopy.CopyAll(this, src, typeof(WizLabel));
          this.indentation = indentation;
          this.textIndentation = textIndentation;
          // Setting Bullet after the copy lets the new bullet label take the colour, type and
          // rectangle copied from src.
          Bullet = bullet;
      }

      /// <summary>
      /// A copy of the given one (its fields).
      /// </summary>
      public WizBulletLabel(WizBulletLabel other)
      {
          FieldCopy.CopyAll(this, other, typeof(WizBulletLabel));
      }

      /// <summary>
      /// A bulleted label read back: its spacing, indentation, bullet and colour (read by the
      /// label's helper), and its text label, or a new one made by the label factory with the
      /// type's defaults when it was not kept.
      /// </summary>
      protected WizBulletLabel(SerializationInfo info, StreamingContext content)
          : base(info, content)
      {
          spacing = info.GetSingle("spacing");
          // The "textIndentation" key holds the first-line indentation, matching what
          // GetObjectData writes under that name.
          indentation = info.GetSingle("textIndentation");
          GetWizColor(info);
          // The colour is read before Bullet is set so that the rebuilt bullet label is created
          // with it.
          Bullet = (Bullet)info.GetValue("bullet", typeof(Bullet));
          // A label that was not persisted is rebuilt with empty text from the factory defaults
          // for the label type.
          if (info.GetBoolean("persistLabel"))
              label = (Label)info.GetValue("label", typeof(Label));
          else
              label = CreateNewLabelFromFactory(string.Empty, true);
      }

    /// <summary>
    /// Base of the bullet-to-text spacing; SetSpacing adds twice the font size to it.
    /// </summary>
    private const int SPACE = 50;

    private float textIndentation;	//indentation for lines other than the 1st line 
    private float indentation;	//indentation for the 1st line			
    private float spacing;		//spacing between bullet and text. Computed from font size
    private Bullet bullet;	//Actual bullet (text, formatting info)
    private Label labelBullet;	  //The label for bullet

    [MethodImpl(MethodImplOptions.NoInlining)]
    private Label CreateNewLabelFromFactory(string text, bool visible, string fontFamily)
    {
      bool clipped;
      string asianFontFamily, westernFontFamily;
      int minFontSize;

      // Besides its own locals, this call overwrites the lineAlignment and wordWrap fields with
      // the defaults for the label type. The given family is used for both the Asian and Western
      // font, and the default line alignment is kept.
      LabelFactory.GetLabelDefaults(labelType, out clipped, out westernFontFamily, out asianFontFamily, out minFontSize, out lineAlignment, out wordWrap);

      return LabelFactory.CreateLabel(text, color, fontFamily, fontFamily, rect, labelAlignment, minFontSize, lineAlignment, visible, clipped);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private Label CreateNewLabelFromFactory(string text, bool visible)
    {
      bool clipped;
      string asianFontFamily, westernFontFamily;
      int minFontSize;

      LabelFactory.GetLabelDefaults(labelType, out clipped, out westernFontFamily, out asianFontFamily, out minFontSize, out lineAlignment, out wordWrap);

      // Unlike the overload taking a font family, this one overrides the default line alignment
      // with Center before the label is created.
      lineAlignment = TextAlignment.Center;

      return LabelFactory.CreateLabel(text, color, asianFontFamily, westernFontFamily, rect, labelAlignment, minFontSize, lineAlignment, visible, clipped);
    }

    #region ISerializable
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void GetObjectData(SerializationInfo info, StreamingContext content)
    {
      info.AddValue("BulletLabelVersion", 0);

      info.AddValue("spacing", spacing);
      info.AddValue("textIndentation", indentation);
      info.AddValue("bullet", bullet);

      base.GetObjectData(info, content);

      info.AddValue("color", color);

      // The text label is stored only when the user changed it or it is hidden; otherwise
      // deserialization regenerates it from factory defaults.
      bool b = IsUserModified || !Visible;

      info.AddValue("persistLabel", b);
      if (b)
        info.AddValue("label", label);
    }
    #endregion

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool EqualsTo(object obj)
    {
      #region Testing Code
      using(new EqLogger(typeof(WizBulletLabel)))
        if(this.Visible)
        {
          EqLogger.BaseResult = base.EqualsTo(obj);

          WizBulletLabel labelToEqual = obj as WizBulletLabel;

          EqLogger.Log("spacing", this.spacing, labelToEqual.spacing);
          EqLogger.Log("textIndentation", this.indentation, labelToEqual.indentation);
          EqLogger.Log("bullet", this.bullet, labelToEqual.bullet);

          EqLogger.Log("color", this.color, labelToEqual.color);

          // Uses the same rule GetObjectData uses to decide whether the label is stored, so the
          // labels are compared only when they would be serialized.
          bool persistLabel = IsUserModified || !Visible;
          bool otherPersistLabel = labelToEqual.IsUserModified || !labelToEqual.Visible;

          EqLogger.Log("persistLabel", persistLabel, otherPersistLabel);

          if(persistLabel)
            EqLogger.Log("label", this.label, labelToEqual.label);
        }

      return EqLogger.LastResult;
      #endregion
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object Clone()
    {
      return new WizBulletLabel(this);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Draw(Graphics g)
    {
      RectangleF dHomeRect = HomeRect;

      label.IsLegend = labelType == LabelTypeEnum.Legend_Item_Label;

      if(Visible && placed)
      {
        if(IsInGhostMoveMode && base.IsMovable)
        {
          // At -90 degrees the ghost rectangle is shifted up by its own height before the dashed
          // outline is drawn.
          if(Rotation == -90)
            dHomeRect.Y -= dHomeRect.Height;

          using(Pen pen = WizardPens.SelectionDashPen)
            WizDrawingUtilities.DrawRectangle(g, pen, dHomeRect.X, dHomeRect.Y, dHomeRect.Width, dHomeRect.Height, false);
        }

        if(labelBullet.Text != String.Empty)
        {
          // The bullet starts at indentation plus spacing from the left of HomeRect. The text then
          // starts textIndentation past the bullet's right edge, on the bullet's top line.
          labelBullet.UpperLeft = new PointF(dHomeRect.X + indentation + spacing, label.UpperLeft.Y);
          labelBullet.Draw(g, true);

          label.UpperLeft = new PointF(labelBullet.UpperRight.X + textIndentation, labelBullet.UpperLeft.Y);
        }
        else if(Rotation == 0)
          label.UpperLeft = new PointF(dHomeRect.X + indentation + spacing, label.UpperLeft.Y);
    
        label.Draw(g, true);
        DrawAnnotationLine(g);
      }
      else if(isHomeRectSelected)
        ObjectSelectionGraphics.DrawSelectionGhostRect(g, displayHomeRect, 0);
    }

    #region Smart Place
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SmartPlace(int fontSize)
    {
      Graphics g = Session.MetafileGraphics.Graphics;
      float bpos;     // where to start the Label1

      if (labelBullet.Text == String.Empty)
        bpos = HomeRect.X + indentation + spacing;
      else
      {
        AutomaticLabel tLab1 = labelBullet as AutomaticLabel;

        if (fontSize > 0)
          tLab1.SetFontAttributes(g, fontSize);

        SetSpacing(fontSize);

        // The bullet is placed at the indentation alone, and its drawing area runs from there to
        // the right of HomeRect. It is drawn once on the metafile graphics so that UpperRight
        // reflects its measured width.
        tLab1.SetPosition(g, new PointF(HomeRect.X + indentation, HomeRect.Y));
     
        // set up drawing area (Width) and then draw for tab purposes
        tLab1.EditMode = true;
        tLab1.DrawingArea = new RectangleF(tLab1.UpperLeft.X,
          HomeRect.Y, HomeRect.Width - indentation, HomeRect.Height);
        tLab1.EditMode = false;
        labelBullet.Draw(g, true);

        bpos = labelBullet.UpperRight.X + textIndentation;
      }

      AutomaticLabel tLab2 = label as AutomaticLabel;
      tLab2.EditMode = true;
      // Example: HomeRect.X 100 and width 400, bullet right edge 130, textIndentation 5 give bpos
      // 135 and an area 365 wide.
      tLab2.DrawingArea = new RectangleF(bpos, HomeRect.Y, HomeRect.Width - (bpos - HomeRect.X), HomeRect.Height);
      tLab2.EditMode = false;

      // The corners are cleared before the automatic layout so that tLab2.SmartPlace computes them
      // afresh.
      label.UpperLeft = PointF.Empty;
      label.UpperRight = PointF.Empty;
      label.LowerLeft = PointF.Empty;
      label.LowerRight = PointF.Empty;

      float[] fsize = new float[1];
      fsize[0]=fontSize;
	  
      tLab2.SmartPlace(g, fsize, this.wordWrap);
      this.AutomaticLabel.CheckFit(g, fontSize, this.wordWrap);
      // placed must be true for Draw to paint the label.
      placed = true;

      SetStatus();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool FitInRange(int fontPoint)
    {
      Graphics g;

      g = Session.MetafileGraphics.Graphics;
      bool result = CheckFit(g, fontPoint);

      // placed follows the fit result, so a label that does not fit at this size is not drawn
      // until it is placed again.
      if (result)
      {
        placed=true;
        SetStatus();
        return result;
      }

      placed=false;
      SetStatus();
      return result;
    }
    #endregion

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected bool CheckFit(Graphics g, int fontPoint)
    {
      float bpos;		// where to start the Label1
      AutomaticLabel tLab;

      // Updates spacing for Draw, although the text position here depends only on the bullet's
      // measured width.
      SetSpacing(fontPoint);    // first measure words

      tLab = labelBullet as AutomaticLabel;
      if (fontPoint > 0)
        tLab.SetFontAttributes(g, fontPoint);
      tLab.SetPosition(g, new PointF(HomeRect.X + indentation, HomeRect.Y));
      labelBullet.Draw(g, true);

      // The gap after the bullet is textIndentation, as in SmartPlace and Draw.
      bpos = labelBullet.UpperRight.X + textIndentation;

      tLab = label as AutomaticLabel;

      tLab.EditMode = true;
      tLab.DrawingArea = new RectangleF(bpos, HomeRect.Y, HomeRect.Width - (bpos - HomeRect.X), HomeRect.Height);
      tLab.EditMode = false;

      // look for fit
      bool result = tLab.CheckFit(g, fontPoint, WordWrap);

      // A successful fit records this point size as maxFontSize; a failed fit leaves it unchanged.
      if (result)
        maxFontSize = fontPoint;

      return result;
    }

    #region Properties
    public bool IsMovable
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Reports only the text label's flag; the setter below pushes a new value to both labels,
        // skipping a null one.
        return label.IsMovable;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        if(labelBullet != null)
          labelBullet.IsMovable = value;

        if(label != null)
          label.IsMovable = value;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void AdjustToChartResize(SizeF oldsize, SizeF newSize, int oldMaxFontSize, int newMaxFontSize,
      bool ResizeFontProportionally)
    {
      base.AdjustLabelPosition(oldsize, newSize);
    }

    #region Accessors
    public Bullet Bullet
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return bullet;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        bullet = value;
        // Every assignment discards the old bullet label and builds a new one in the bullet's own
        // font family. The new label is right-aligned and not movable, whatever IsMovable was set
        // to before. A null bullet would fail on bullet.Text.
        labelBullet = CreateNewLabelFromFactory(bullet.Text, true, bullet.FontFamily);
        labelBullet.TextAlignment = TextAlignment.Right;

        labelBullet.IsMovable = false;
      }
    }

    /// <summary>
    /// The indentation for the 1st line.
    /// </summary>
    public float Indentation
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return indentation;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { indentation = value; }
    }

    /// <summary>
    /// The indentation for anything other than the 1st line.
    /// </summary>
    public float TextIndentation
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return textIndentation;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { textIndentation = value; }
    }

    public float Spacing
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return spacing; }
    }

    public PointF Location
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.Location;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        // Moves HomeRect to the new point while keeping its size.
        RectangleF curHomeRec = HomeRect;
        curHomeRec.Location = value;
        HomeRect = curHomeRec;
      }
    }
    #endregion
    #endregion

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void AutoPlace()
    {

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void ConvertToAutoLabel()
    {
      Graphics g = Session.MetafileGraphics.Graphics;
      // Manual labels are replaced with centered automatic labels built from them; a label that is
      // already centered automatic only has its alignment reset to the rectangle.
      if (IsWesternManualLabel)
      {
        Label newLabel = new WesternCenteredAutomaticLabel(ManualLabel, g, rect, labelAlignment);
        this.Label = null;
        this.Label = newLabel;
      }
      else if (IsAsianVerticalManualLabel)
      {
        Label newLabel = new AsianVerticalCenteredAutomaticLabel(ManualLabel, g, rect, labelAlignment);
        label = null;
        label = newLabel;
      }
      else if (IsCenteredAutomaticLabel)
        CenteredAutomaticLabel.ResetAlignment(g, rect, labelAlignment);
    }

    /// <summary>
    /// Resets the font, rotation etc.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Restore()
    {
      bool movable = label.IsMovable;
      Reset();

      // The rebuilt label below copies this visibility, so a locked visibility survives Restore.
      if (!isVisibilityLocked)
        label.Visible = true;

      // The text label is rebuilt from factory defaults and keeps the movability it had before
      // Reset, since Reset may have changed the old one.
      label = CreateNewLabelFromFactory(_text, label.Visible);
      label.IsMovable = movable;

      base.Restore();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Move(PointF newLocation, bool makeManual)
    {
      // Does nothing for a label that is not movable. Without makeManual, an automatic label is
      // not moved either.
      if (!label.IsMovable)
        return;

      if (makeManual)
      {
        // With makeManual, each centered automatic form is replaced by its manual counterpart so
        // that it can be repositioned.
        if (IsWesternCenteredAutomaticLabel)
        {
          AutomaticLabel al = AutomaticLabel;
          label = new WesternManualLabel(al);
        }
        else if (IsAsianVerticalCenteredAutomaticLabel)
        {
          AutomaticLabel al = AutomaticLabel;
          label = new AsianVerticalManualLabel(al);
        }
      }
      if (IsManualLabel)
      {
        this.ManualLabel.RepositionLabel(GetGraphics(), newLocation, Rotation);

        if (makeManual)
        {
          // Manual placement clears the annotated and smart-placed states before the status is
          // recomputed.
          annotated = false;
          smartPlaced = false;
          SetStatus();
        }
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Rotate(int angle, IFitTestParameters fitTest, bool changeStatus = true)
    {
      bool tWordWrap = true;
      Graphics g = GetGraphics();

      // Asian vertical labels are converted to their Western forms first, since rotation is
      // applied to Western text.
      if (IsAsianVerticalCenteredAutomaticLabel)
        label = new WesternCenteredAutomaticLabel(AsianVerticalCenteredAutomaticLabel, g);
      else if (IsAsianVerticalManualLabel)
        label = new WesternManualLabel(AsianVerticalManualLabel);
      this.wordWrap = tWordWrap;//word wrap should be true

      // Horizontal text is left-aligned and any other angle right-aligned. Only a Western centered
      // automatic label is refitted after the rotation.
      label.TextAlignment = angle == 0 ? TextAlignment.Left : TextAlignment.Right;
      label.SetRotation(g, angle);

      if (IsWesternCenteredAutomaticLabel || IsWesternManualLabel)
      {
        rotated = true;
        SetStatus();
        if (IsWesternCenteredAutomaticLabel)
        {
          FitOrSmartPlace(fitTest.MaximumFontPoint, fitTest.FitTestMinimumFontSize,
            fitTest.FitTestFontSizeDecrement, fitTest.FitTestFontSizeSpread, fitTest.FitTestSmartPlaceMinimumFontSize);
        }
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void SetAsianVertical(IFitTestParameters fitTest)
    {
      // Only Western labels are converted, and their rotation is reset to 0. The automatic form is
      // refitted with the fit-test font sizes, while the manual form keeps its size.
      if (IsWesternCenteredAutomaticLabel)
      {
        Graphics g = GetGraphics();
        label = new AsianVerticalCenteredAutomaticLabel(WesternCenteredAutomaticLabel, g);
        label.SetRotation(g, 0);
        rotated = true;
        SetStatus();
        FitOrSmartPlace(
          fitTest.FitTestMaximumFontSize,
          fitTest.FitTestMinimumFontSize,
          fitTest.FitTestFontSizeDecrement,
          fitTest.FitTestFontSizeSpread,
          fitTest.FitTestSmartPlaceMinimumFontSize);
      }
      else if (IsWesternManualLabel)
      {
        label = new AsianVerticalManualLabel(WesternManualLabel);
        label.SetRotation(GetGraphics(), 0);
        rotated = true;
        SetStatus();
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetSpacing(int fontSize)
    {
      // For zero or negative sizes, the first text run's font size is used, truncated. Example:
      // 10.5 gives 50 + 2 × 10 = 70, while fontSize 12 gives 74. With no runs, spacing keeps its
      // previous value.
      if (fontSize <= 0)
      {
        foreach (TextRun tr in this.CurrentDisplayString)
        {
          spacing = SPACE + 2 * (int)tr.Font.Size;
          return;
        }
      }
      else
        spacing = SPACE + 2 * fontSize;
    }

    #region Editor

    #region Accessors

    public bool EditMode
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // In-place editing applies to the text label only; the bullet label is not affected.
        return label.InPlaceEditMode;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        label.InPlaceEditMode = value;
      }
    }

    public override WizColor Color
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.color;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        // Assigning the same instance is ignored. A new colour is stored and pushed to both
        // labels, while null is stored without changing them.
        if (!object.ReferenceEquals(this.color, value))
        {
          this.color = value;

          if (value != null)
          {
            label.SetColor(value);
            labelBullet.SetColor(value);
          }
        }
      }
    }
    #endregion
    #endregion
  }
}
