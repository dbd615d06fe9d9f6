/*
 * Reads chart presentation settings for lines, markers, colours and legend defaults from the
 * registry. Each reader asks GetItemFromCollection, using the current presentationType,
 * chartRegion and chartOffice, for a registry key path. It opens that key through
 * Settings.WizardPath and builds typed objects from its subkeys or values. Bad entries are logged
 * through Shell.Logger and skipped or rejected rather than thrown. A malformed line or marker
 * subkey drops only that entry, while an exception on a whole collection is caught by its
 * top-level reader.
 */
namespace Wizard2004
{
  using Microsoft.Win32;
  using System;
  using System.Drawing.Drawing2D;
  using System.Collections.Generic;
  public partial class XmlFileSettings : Settings
  {

    /// <summary>
    /// Returns null when no key path is configured, when the key is missing or has no subkeys, or
    /// when anything throws; otherwise it returns the parsed lines, even if display orders fail
    /// validation, which is only logged.
    /// </summary>
    WizardLines LinesRegKeys()
    {
      WizardLines lines = null;

      try
      {
        string linesKeyName = GetItemFromCollection(presentationType, chartRegion, chartOffice, EncryptedStrings.Get(189074), RegistryBranchEnum.Presentation);
        string[] lineNames;
        if (linesKeyName== "")
        {
          return lines;
        }

        RegistryKey regKeyLines = Settings.WizardPath.WizardOpenSubKey(linesKeyName, false, false);
        if (regKeyLines != null && regKeyLines.SubKeyCount > 0)
        {
          lineNames = regKeyLines.GetSubKeyNames();

          // Capacity is the subkey count, but rejected subkeys are never added, so TrimToSize
          // below drops the unused slots.
          lines = new WizardLines(lineNames.Length);
          for (int i = 0; i < lineNames.Length; i++)
          {
            // No separator is inserted between the parent path and the subkey name. For example,
            // "X\" plus "Dash" gives "X\Dash".
            string lineName = linesKeyName + lineNames[i];
            LineStyle ln = LineRegKeys(lineName);
            if (ln != null)
            {
              lines.Add(ln);
            }
          }
          lines.TrimToSize();

          bool isValid = lines.ValidDisplayOrders();
          if (!isValid)
          {
            Shell.Logger.LogError(EncryptedStrings.Get(189092), EncryptedStrings.Get(189124) + linesKeyName);
          }

          return lines;
        }
        Shell.Logger.LogError(EncryptedStrings.Get(189214), EncryptedStrings.Get(189246) + linesKeyName);
        return null;
      }
      catch (Exception exc)
      {
        Shell.Logger.LogError(EncryptedStrings.Get(189296), exc);
        lines = null;
      }

      return lines;
    }

    /// <summary>
    /// Builds one line style from a subkey's values and yields null unless all three required
    /// values are present and valid. Values with other names are ignored.
    /// </summary>
    LineStyle LineRegKeys(string lineKeyName)
    {
      bool foundName = false;
      bool foundLineType = false;
      bool foundDisplayOrder = false;

      RegistryKey lineKey = Settings.WizardPath.WizardOpenSubKey(lineKeyName, false, false);
      LineStyle line = new LineStyle();

      string[] lineValues = (string[])lineKey.GetValueNames();
      for (int i = 0; i < lineValues.Length; i++)
      {
        string lineValueName = lineValues[i];
        object lineValue = lineKey.GetValue(lineValueName);
        if (lineValueName == EncryptedStrings.Get(189328))
        {
          foundName = true;
          line.Name = (string)lineValue;
        }
        else if (lineValueName == EncryptedStrings.Get(189350))
        {
          foundLineType = true;
          try
          {
            DashStyle dashStyle;
            // GetDashStyle maps the stored integer to a DashStyle; a false result means the number
            // has no mapping, and the whole line is rejected.
            bool ds = LineStyle.GetDashStyle(System.Convert.ToInt32(lineValue), out dashStyle);
            if (ds)
            {
              line.DashStyle = dashStyle;
            }
            else
            {
              Shell.Logger.LogError(EncryptedStrings.Get(189420), EncryptedStrings.Get(189452) + lineKeyName);
              return null;
            }
          }
          catch (Exception)
          {
            Shell.Logger.LogError(EncryptedStrings.Get(189502), EncryptedStrings.Get(189534) + lineKeyName);
            return null;
          }
        }
        else if (lineValueName == EncryptedStrings.Get(189384))
        {
          foundDisplayOrder = true;
          try
          {
            line.DisplayOrderUI = System.Convert.ToInt32(lineValue);
            // Display orders must be positive; zero or a negative number rejects the line.
            if (line.DisplayOrderUI <= 0)
            {
              Shell.Logger.LogError(EncryptedStrings.Get(189590), EncryptedStrings.Get(189622) + lineKeyName);
              return null;
            }
          }
          catch (Exception)
          {
            Shell.Logger.LogError(EncryptedStrings.Get(189708), EncryptedStrings.Get(189740) + lineKeyName);
            return null;
          }
        }
      }
      // A subkey missing any required value is dropped silently, unlike invalid values, which are
      // logged.
      if (!foundName || !foundLineType || !foundDisplayOrder)
      {
        return null;
      }
      return line;
    }

    /// <summary>
    /// Mirrors LineRegKeys for markers. Marker type None counts as invalid, because that slot is
    /// reserved for the entry MarkersRegKeys inserts itself.
    /// </summary>
    MarkerStyle RegKeyMarker(string keyMarkerName)
    {
      bool foundName = false;
      bool foundMarkerType = false;
      bool foundDisplayOrder = false;

      RegistryKey lineKey = Settings.WizardPath.WizardOpenSubKey(keyMarkerName, false, false);
      MarkerStyle marker = new MarkerStyle();

      string[] valueNames = lineKey.GetValueNames();
      for (int i = 0; i < valueNames.Length; i++)
      {
        string valueName = valueNames[i];
        object value = lineKey.GetValue(valueName);
        if (valueName == EncryptedStrings.Get(189826))
        {
          marker.Name = (string)value;
          foundName = true;
        }
        else if (valueName == EncryptedStrings.Get(189852))
        {
          foundMarkerType = true;
          try
          {
            // The raw value is cast to string before conversion, so a non-string registry value
            // throws here and the marker is rejected through the catch.
            MarkerStyleEnum markerType = (MarkerStyleEnum)Convert.ToInt32((string)value);
            marker.Type = markerType;
            if (marker.Type == MarkerStyleEnum.None)
            {
              Shell.Logger.LogError(EncryptedStrings.Get(189926), EncryptedStrings.Get(189958) + keyMarkerName);
              return null;
            }
          }
          catch (Exception)
          {
            Shell.Logger.LogError(EncryptedStrings.Get(190008), EncryptedStrings.Get(190040) + keyMarkerName);
            return null;
          }
        }
        else if (valueName == EncryptedStrings.Get(189890))
        {
          try
          {
            marker.DisplayOrderUI = System.Convert.ToInt32(value);
            if (marker.DisplayOrderUI <= 0)
            {
              Shell.Logger.LogError(EncryptedStrings.Get(190096), EncryptedStrings.Get(190128) + keyMarkerName);
              return null;
            }
          }
          catch (Exception)
          {
            Shell.Logger.LogError(EncryptedStrings.Get(190214), EncryptedStrings.Get(190246) + keyMarkerName);
            return null;
          }
          // This flag is set only after a successful parse. That gives the same outcome as the
          // line reader, since every failure above has already returned.
          foundDisplayOrder = true;
        }
      }
      if (!foundName || !foundMarkerType || !foundDisplayOrder)
      {
        return null;
      }
      return marker;
    }

    /// <summary>
    /// Unlike the line reader, this never returns null. Every result starts with the None marker,
    /// and errors just stop further markers being added.
    /// </summary>
    WizardMarkers MarkersRegKeys()
    {
      WizardMarkers markers = new WizardMarkers();

      // The None marker takes display order 0, below the positive orders required of configured
      // markers, so it keeps its own place in ordering.
      MarkerStyle missingStyle = new MarkerStyle(MarkerStyle.NoneMarker, 0);
      markers.Add(missingStyle);

      string markersKeyName = "";
      try
      {
        markersKeyName = GetItemFromCollection(presentationType, chartRegion, chartOffice, EncryptedStrings.Get(190332), RegistryBranchEnum.Presentation);

        if (markersKeyName == "")
        {
          return markers;
        }

        RegistryKey regKeyMarkers = Settings.WizardPath.WizardOpenSubKey(markersKeyName, false, false);
        if (regKeyMarkers != null && regKeyMarkers.SubKeyCount > 0)
        {
          string[] markerNames = regKeyMarkers.GetSubKeyNames();

          for (int i = 0; i < markerNames.Length; i++)
          {
            string markerName = markersKeyName + markerNames[i];
            MarkerStyle mk = RegKeyMarker(markerName);
            if (mk != null)
            {
              markers.Add(mk);
            }
          }
          markers.TrimToSize();
          if (!markers.ValidDisplayOrders())
          {
            LogSettingsError(EncryptedStrings.Get(190354), markersKeyName);
          }
          return markers;
        }
        LogSettingsError(EncryptedStrings.Get(190442), markersKeyName);
        return markers;
      }
      catch (Exception ex)
      {
        // Markers added before the exception stay in the returned collection.
        CatchAndLogException(ex, markersKeyName);
        return markers;
      }
    }

    /// <summary>
    /// The colour name is read from the default (unnamed) value of the key that the collection maps
    /// colorValueName to. The result is null when no key path is configured.
    /// </summary>
    WizColor WizardRegistryColor(string colorValueName)
    {
      string colorKeyName = GetItemFromCollection(presentationType, chartRegion, chartOffice, colorValueName, RegistryBranchEnum.Presentation);

      if (colorKeyName != "")
      {
        RegistryKey regKey = Settings.WizardPath.WizardOpenSubKey(colorKeyName, false, false);

        try
        {
          object regObj = Settings.WizardPath.aKeyGetValue(regKey, "", null);
          return WizColor.WizardColors.GetByName((string)regObj);
        }
        finally
        {
          // regKey is only closed when the key was opened, so a missing key yields null.
          if (regKey != null)
          {
            regKey.Close();
          }
        }
      }

      return null;
    }

    WizColor WizardRegistryColor(string colorValueName, WizColor defaultValue)
    {
      // Falls back to defaultValue only when the lookup yields null, meaning no key path or a null
      // result from GetByName.
      WizColor skunk = WizardRegistryColor(colorValueName);
      if (skunk != null)
      {
        return skunk;
      }
      return defaultValue;
    }

    WizColor WizardRegistryColor(string keyName, string valueName, WizColor defaultValue)
    {
      WizColor skunk = WizardRegistryColor(keyName, valueName);
      if (skunk != null)
      {
        return skunk;
      }
      return defaultValue;
    }

    /// <summary>
    /// The valueName argument selects the key path from the collection, and keyName is passed as
    /// the registry value name read inside that key.
    /// </summary>
    WizColor WizardRegistryColor(string keyName, string valueName)
    {
      string colorKeyName = GetItemFromCollection(presentationType, chartRegion, chartOffice, valueName, RegistryBranchEnum.Presentation);
      if (colorKeyName != "")
      {
        RegistryKey regKey = Settings.WizardPath.WizardOpenSubKey(colorKeyName, false, false);
        try
        {
          string ob = (string)Settings.WizardPath.aKeyGetValue(regKey, keyName, null);
          return WizColor.WizardColors.GetByName(ob);
        }
        finally
        {
          if (regKey != null)
          {
            regKey.Close();
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Each subkey becomes one named set of legend defaults. Its value names are upper-cased and
    /// all values are stored as strings.
    /// </summary>
    LegendDefaults LegendDefaultsRegKeys()
    {
      LegendDefaults legendDefaults = new LegendDefaults();
      string[] regKeyLgNames;

      try
      {
        string linesKeyName = GetItemFromCollection(presentationType, chartRegion, chartOffice, EncryptedStrings.Get(190490), RegistryBranchEnum.Presentation);

        if (linesKeyName == "")
        {
          return legendDefaults;
        }

        RegistryKey regKeyLines = Settings.WizardPath.WizardOpenSubKey(linesKeyName, false, false);

        if (regKeyLines != null && regKeyLines.SubKeyCount > 0)
        {
          regKeyLgNames = (string[])regKeyLines.GetSubKeyNames();
          for (int i = 0; i < regKeyLgNames.Length; i++)
          {
            string lineName = linesKeyName + regKeyLgNames[i];
            RegistryKey regKeyLine = Settings.WizardPath.WizardOpenSubKey(lineName, false, false);
            string[] valueNames = regKeyLine.GetValueNames();
            // Registry value names are unique regardless of case, so Add cannot meet a duplicate
            // key within one subkey.
            Dictionary<string, string> d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int j = 0; j < valueNames.Length; j++)
            {
              string s1 = valueNames[j];
              // Names come from GetValueNames on the same key, so the value is expected to be
              // present and ToString is applied directly.
              object value = regKeyLine.GetValue(s1, null);
              d.Add(s1.ToUpper(), value.ToString());
            }
            // A rejected set is logged and the loop continues with the remaining subkeys.
            if (!legendDefaults.addDefaults(regKeyLgNames[i], d))
            {
              Shell.Logger.LogError(EncryptedStrings.Get(190512), EncryptedStrings.Get(190544) + linesKeyName);
            }
          }
        }
        else
        {
          Shell.Logger.LogError(EncryptedStrings.Get(190594), EncryptedStrings.Get(190626) + linesKeyName);
        }

        // ColSpacing defaults to 50 when the value is absent and is parsed from its text form. If
        // the key could not be opened, this access throws, and the catch makes the method return
        // null.
        legendDefaults.ColSpacing = float.Parse(regKeyLines.GetValue(EncryptedStrings.Get(190692), 50).ToString());
        return legendDefaults;
      }
      catch (Exception exc)
      {
        Shell.Logger.LogError(EncryptedStrings.Get(190722), exc);
        // Any exception discards defaults that were already loaded, so callers receive null rather
        // than a partial object.
        legendDefaults = null;
      }

      return legendDefaults;
    }
  }
}
