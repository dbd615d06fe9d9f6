using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace Wizard2004
{
  [Serializable]
  public partial class CenteredAnchoredWizLabel : WizLabel
  {
    PlacedLabelAlignment rotationAlignment;
    PointF rotationPoint;

    /// <summary>
    /// <p class="atyourleisure" >
    /// Creates the wrapped label from the factory defaults for this label type, using the given text and visibility
    /// together with the rectangle, alignments and rotation point of this object.
    /// </p>
    /// </summary>
    /// <param name="text">
    /// <p class="atyourleisure" >
    /// The text of the new label.
    /// </p>
    /// </param>
    /// <param name="visible">
    /// <p class="atyourleisure" >
    /// Whether or not the new label is visible.
    /// </p>
    /// </param>
    private void CreateNewCenteredAnchoredWizLabelFromFactory(string text, bool visible)
    {
      // Only the font settings and the centring flag are local. lineAlignment and wordWrap are
      // written to the fields.
      bool isCentered; string fontName; string verticalFont; int fontStyle;

      LabelFactory.GetLabelDefaults(labelType, out isCentered, out fontName, out verticalFont,
      out fontStyle, out lineAlignment, out wordWrap);

      label = LabelFactory.CreateLabel(text, color, verticalFont, fontName, rect, labelAlignment, rotationAlignment, rotationPoint,
      fontStyle, lineAlignment, visible, isCentered);
    }
    /// <summary>
    /// <p class="atyourleisure" >
    /// Adds the values of this class to the SerializationInfo after the values of the base class WizLabel.
    /// </p>
    /// </summary>
    /// <param name="info">
    /// <p class="atyourleisure" >
    /// A SerializationInfo object that receives the values.
    /// </p>
    /// </param>
    public override void GetObjectData(SerializationInfo info, System.Runtime.Serialization.StreamingContext content)
    {
      try
      {
        base.GetObjectData(info, content);

        // The keys written below depend on the label kind. Manual labels and user-modified
        // automatic labels store the whole label. An unmodified automatic label stores only its
        // visibility.
        info.AddValue("Version", 2);
        info.AddValue("RotationAlignment", rotationAlignment);
        info.AddValue("color", color);
        info.AddValue("wordWrap", wordWrap);
        info.AddValue("labelAlignment", labelAlignment);

        if (IsManualLabel)
        {
          info.AddValue("label", label);
        }
        else if (IsAutomaticLabel)
        {
          if (IsLabelUserModified)
          {
            info.AddValue("label", label);
          }
          else
          {
            info.AddValue("visible", label.Visible);
          }
        }
      }
      catch (SerializationException ex)
      {
        throw ex;
      }
    }
    /// <summary>
    /// Compares this label with another one after the comparison of the base class and logs every value that differs.
    /// </summary>
    /// <param name="obj">The object this label is compared with</param>
    public override bool EqualsTo(object obj)
    {
      CenteredAnchoredWizLabel obj2 = default(CenteredAnchoredWizLabel);
      EqLogger eqLog = new EqLogger(typeof(CenteredAnchoredWizLabel));
      try
      {
        // The base comparison is recorded first. When this label is not visible, only that base
        // result decides the outcome.
        EqLogger.BaseResult = base.EqualsTo(obj);

        if (Visible)
        {
          // This uses an "as" cast, so obj2 is null when obj is of another type.
          obj2 = (obj as CenteredAnchoredWizLabel);
          if (obj2 == null)
            return false;
          EqLogger.Log("rotationAlignment not equal", (object)RotationAlignment, (object)obj2.RotationAlignment);
          EqLogger.Log("color not equal", color, obj2.color);
          EqLogger.Log("wordWrap not equal", wordWrap, obj2.wordWrap);
          EqLogger.Log("labelAlignment not equal", labelAlignment, obj2.labelAlignment);
          if (IsManualLabel)
          {
            EqLogger.Log("ManualLabel not equal", label, obj2.label);
          }
          else if (IsAutomaticLabel)
          {
            if (IsLabelUserModified)
            {
              EqLogger.Log("AutomaticLabel not equal", label, obj2.label);
            }
            else
            {
              EqLogger.Log("AutomaticLabel.label.Visible not equal", (object)label.Visible, (object)obj2.label.Visible);
            }
          }
        }
      }
      finally
      {
        // The logger is disposed in finally so that its scope ends even when a comparison throws.
        if (eqLog != null)
          eqLog.Dispose();
      }

      // The result comes from the logger state, not from a local value.
      return EqLogger.LastResult;
    }

    /// <summary>
    /// <p class="atyourleisure" >
    /// A central method for CenteredAnchoredWizLabel and its derived subclasses that returns a clone of the object itself.
    /// </p>
    /// </summary>
    /// <returns>
    /// <p class="atyourleisure" >
    /// A new CenteredAnchoredWizLabel is returned with identical properties.
    /// </p>
    /// </returns>
    public override object Clone()
    {
      return new CenteredAnchoredWizLabel(this);
    }

    public override void AutoPlace()
    {
      Graphics gr = null;

      gr = Session.MetafileGraphics.Graphics;

      if (IsWesternManualLabel)
      {
        Label auto = null;

        // An angle of 0 or -90 gives a label centred in rect with labelAlignment, and any other
        // angle gives a label placed at the rotation point.
        if(this.Rotation == 0 || this.Rotation == -90)
          auto = new WesternCenteredAutomaticLabel(this.ManualLabel, gr, rect, labelAlignment);
        else
          auto = new WesternPlacedAutomaticLabel(this.ManualLabel, gr, rect, rotationAlignment, rotationPoint);

        label = null;
        label = auto;
      }
      else if (IsAsianVerticalManualLabel)
      {
        Label auto = new AsianVerticalCenteredAutomaticLabel(this.ManualLabel, gr, rect, labelAlignment);
        label = null;
        label = auto;
      }
      else if (this.IsWesternCenteredAutomaticLabel)
        this.WesternCenteredAutomaticLabel.ResetAlignment(gr, rect, labelAlignment);
      else if (this.IsWesternPlacedAutomaticLabel)
        this.WesternPlacedAutomaticLabel.ResetAlignment(gr, rect, rotationAlignment, rotationPoint);

      // Only the current font size is passed, so SmartPlace gets a single candidate size.
      float[] fontSizes = new float[] { label.FontSizePoints };
      this.AutomaticLabel.SmartPlace(gr, fontSizes, wordWrap);
      placed = true;
      SetStatus();
    }
    /// <summary>
    /// <p class="atyourleisure" >
    /// Conversion of CenteredAnchoredWizLabel to AutomaticLabel based on the former.
    /// </p>
    /// </summary>
    protected override void ConvertToAutoLabel()
    {
      Graphics gr = null;
      
      gr = Session.MetafileGraphics.Graphics;

      if (IsWesternManualLabel)
      {
        Label auto;

        if (this.Rotation == 0 || this.Rotation == -90)
          auto = new WesternCenteredAutomaticLabel(this.ManualLabel, gr, rect, labelAlignment);
        else
          auto = new WesternPlacedAutomaticLabel(this.ManualLabel, gr, rect, rotationAlignment, rotationPoint);

        label = null;
        label = auto;
      }
      else if (IsAsianVerticalManualLabel)
      {
        Label auto = new AsianVerticalCenteredAutomaticLabel(this.ManualLabel, gr, rect, labelAlignment);
        label = null;
        label = auto;
      }
      else if (IsWesternCenteredAutomaticLabel || IsAsianVerticalCenteredAutomaticLabel)
        CenteredAutomaticLabel.ResetAlignment(gr, rect, labelAlignment);
      else if (IsWesternPlacedAutomaticLabel)
        WesternPlacedAutomaticLabel.ResetAlignment(gr, rect, rotationAlignment, rotationPoint);
    }

    /// <summary>
    /// Reset runs first, then visibility is forced on unless it is locked. The label is then
    /// rebuilt from the factory with the current text and visibility, and only after that does
    /// base.Restore run.
    /// </summary>
    public override void Restore()
    {
      Reset();

      if (!isVisibilityLocked)
        label.Visible = true;

      CreateNewCenteredAnchoredWizLabelFromFactory(label.Text, label.Visible);
      base.Restore();
    }

    /// <summary>
    /// Rotating to -45 uses a placed label anchored at rotationAlignment and rotationPoint, and
    /// every other angle uses a centred label. Automatic labels are refitted after the change, but
    /// manual labels only get the new angle.
    /// </summary>
    public override void Rotate(int angle, IFitTestParameters fitTest, bool changeStatus = true)
    {
      bool defaultWordWrap = LabelFactory.GetDefaultWordWrap(labelType, angle);
      Graphics gr = Session.MetafileGraphics.Graphics;

      if (IsAsianVerticalLabel)
      {
        if (angle != -45)
          label = new WesternCenteredAutomaticLabel(this.AsianVerticalCenteredAutomaticLabel, gr);
        else
          label = new WesternPlacedAutomaticLabel(this.AsianVerticalCenteredAutomaticLabel, gr, rotationAlignment, rotationPoint);
        // Word wrap is reset to the factory default for this label type and the new angle before
        // the label is refitted.
        wordWrap = defaultWordWrap;
        label.SetRotation(gr, angle);

        rotated = true;
        SetStatus();
        FitOrSmartPlace(fitTest.MaximumFontPoint, fitTest.FitTestMinimumFontSize,
          fitTest.FitTestFontSizeDecrement, fitTest.FitTestFontSizeSpread, fitTest.FitTestSmartPlaceMinimumFontSize);
        return;
      }

      if (IsWesternPlacedAutomaticLabel)
      {
        // A placed label is already the -45 form, so this returns without changing the label, the
        // word wrap or the status.
        if (angle == -45)
          return;

        label = new WesternCenteredAutomaticLabel(this.WesternPlacedAutomaticLabel, gr, ContentAlignment);
        wordWrap = defaultWordWrap;
        label.SetRotation(gr, angle);

        rotated = true;
        SetStatus();
        FitOrSmartPlace(fitTest.MaximumFontPoint, fitTest.FitTestMinimumFontSize,
          fitTest.FitTestFontSizeDecrement, fitTest.FitTestFontSizeSpread, fitTest.FitTestSmartPlaceMinimumFontSize);
        return;
      }

      if (IsWesternCenteredAutomaticLabel)
      {
        // Switching to -45 replaces the label with a placed one, so the angle is applied even if
        // the old label had the same angle. For other angles, an unchanged angle returns without
        // refitting.
        if (angle == -45)
          this.label = new WesternPlacedAutomaticLabel(this.WesternCenteredAutomaticLabel, gr, rotationAlignment, rotationPoint);
        else if (label.Rotation == angle)
          return;

        wordWrap = defaultWordWrap;
        label.SetRotation(gr, angle);

        rotated = true;
        SetStatus();
        FitOrSmartPlace(fitTest.MaximumFontPoint, fitTest.FitTestMinimumFontSize,
          fitTest.FitTestFontSizeDecrement, fitTest.FitTestFontSizeSpread, fitTest.FitTestSmartPlaceMinimumFontSize);
        return;
      }

      if (IsManualLabel)
      {
        // A manual label keeps its position and status flags here and is not refitted.
        if (label.Rotation != angle)
        {
          label.SetRotation(gr, angle);
        }
      }
    }

    public override void Move(PointF newLocation, bool makeManual)
    {
      // An automatic label is first turned into the matching manual label, so the reposition below
      // applies to it. Western and Asian vertical labels keep their kind.
      if (makeManual)
      {
        if (this.IsWesternCenteredAutomaticLabel || this.IsWesternPlacedAutomaticLabel)
        {
          AutomaticLabel auto = this.AutomaticLabel;
          label = new WesternManualLabel(auto);
        }
        else if (this.IsAsianVerticalCenteredAutomaticLabel)
        {
          AutomaticLabel auto = this.AutomaticLabel;
          label = new AsianVerticalManualLabel(auto);
        }
      }

      if (IsManualLabel)
      {
        this.ManualLabel.RepositionLabel(WizLabel.GetGraphics(), newLocation, Rotation);
        // The annotated and smart-placed flags are cleared only when the move made the label
        // manual.
        if (makeManual)
        {
          annotated = false;
          smartPlaced = false;
          SetStatus();
        }
      }
    }

    /// <summary>
    /// Every branch sets the rotation to 0, because vertical Asian text is not rotated. Only
    /// automatic labels are refitted, and a manual label just changes its kind.
    /// </summary>
    public override void SetAsianVertical(IFitTestParameters fitTest)
    {
      if (this.IsWesternCenteredAutomaticLabel)
      {
        Graphics gr = WizLabel.GetGraphics();
        label = new AsianVerticalCenteredAutomaticLabel(this.WesternCenteredAutomaticLabel, gr);
        label.SetRotation(gr, 0);
        rotated = true;
        SetStatus();
        FitOrSmartPlace(fitTest.FitTestMaximumFontSize, fitTest.FitTestMinimumFontSize,
        fitTest.FitTestFontSizeDecrement, fitTest.FitTestFontSizeSpread, fitTest.FitTestSmartPlaceMinimumFontSize);
      }
      else if (this.IsWesternPlacedAutomaticLabel)
      {
        Graphics gr = WizLabel.GetGraphics();
        label = new AsianVerticalCenteredAutomaticLabel(this.WesternPlacedAutomaticLabel, gr, ContentAlignment);
        label.SetRotation(gr, 0);
        rotated = true;
        SetStatus();
        FitOrSmartPlace(fitTest.FitTestMaximumFontSize, fitTest.FitTestMinimumFontSize,
        fitTest.FitTestFontSizeDecrement, fitTest.FitTestFontSizeSpread, fitTest.FitTestSmartPlaceMinimumFontSize);
      }
      else if (IsWesternManualLabel)
      {
        label = new AsianVerticalManualLabel(this.WesternManualLabel);
        label.SetRotation(WizLabel.GetGraphics(), 0);
        rotated = true;
        SetStatus();
      }
    }

    /// <summary>
    /// <p class="atyourleisure" >
    /// The RotationAlignment property holds the PlacedLabelAlignment that defines the anchor-point used when the label
    /// is rotated.  Setting it realigns a placed automatic label to the new anchor-point.
    /// See PlacedLabelAlignment.cs
    /// </p>
    /// </summary>
    public PlacedLabelAlignment RotationAlignment
    {
      get { return rotationAlignment; }
      set
      {
        // The field is stored before the realignment, so a placed automatic label is reset with
        // the new anchor and the current rotation point.
        rotationAlignment = value;
        if (IsPlacedAutomaticLabel)
        {
          this.PlacedAutomaticLabel.ResetAlignment(WizLabel.GetGraphics(), rect, value, RotationPoint);
        }
      }
    }
    /// <summary>
    /// Sets the rectangular area, or homerect, of the label and recalculates the rotation point from it
    /// according to the rotation alignment.
    /// </summary>
    /// <param name="rect">
    /// <p class="atyourleisure" >
    /// A rectangular structure.
    /// </p>
    /// </param>
    public override void Recalculate(RectangleF rect)
    {
      // This is assigned first because the rotation point below is computed from this.rect, not
      // from the rect parameter.
      HomeRect = rect;

      // The rotation point depends on rotationAlignment: LowerLeft gives the middle of the bottom
      // edge, LowerRight the middle of the right edge, UpperLeft the middle of the left edge and
      // UpperRight the middle of the top edge. For a rect at X=10, Y=20, Width=100, Height=40
      // these give (60,60), (110,40), (10,40) and (60,20). Any other alignment leaves the previous
      // rotation point unchanged.
      switch (rotationAlignment)
      {
        case PlacedLabelAlignment.LowerLeft:
          rotationPoint.X = this.rect.X + this.rect.Width / 2;
          rotationPoint.Y = this.rect.Bottom;
          break;
        case PlacedLabelAlignment.LowerRight:
          rotationPoint.X = this.rect.Right;
          rotationPoint.Y = this.rect.Y + this.rect.Height / 2;
          break;
        case PlacedLabelAlignment.UpperLeft:
          rotationPoint.X = this.rect.Left;
          rotationPoint.Y = this.rect.Y + this.rect.Height / 2;
          break;
        case PlacedLabelAlignment.UpperRight:
          rotationPoint.X = this.rect.X + this.rect.Width / 2;
          rotationPoint.Y = this.rect.Top;
          break;
      }
    }
    /// <summary>
    /// <p class="atyourLeisure" >
    /// If the label is a manual label, it is updated from the rectangle, the rotation alignment and the rotation point.
    /// </p>
    /// </summary>
    protected override void RefreshManualLabel()
    {
      // Labels that are not manual are left unchanged.
      if (IsManualLabel)
        this.ManualLabel.UpdateFromParent(rect, RotationAlignment, RotationPoint);
    }
    /// <summary>
    /// A PointF structure that defines a corner or an edge of a placementframe.
    /// </summary>
    public PointF RotationPoint
    {
      get { return rotationPoint; }
      set { rotationPoint = value; }
    }
  }
}
