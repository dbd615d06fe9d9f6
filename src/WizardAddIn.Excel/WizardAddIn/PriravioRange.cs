using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using Microsoft.Office.Interop.Excel;

namespace WizardAddin
{
  public class PriravioRange
  {
    #region public properties
    public string NamedSource
    {
      get { return namedSource; }
    }

    public Range Rng
    {
      get { return rng; }
    }

    public bool IsValid
    {
      get { return isValidPriravio; }
    }

    public long UpdatedTime
    {
      get { return updatedTime; }

      set
      {
        updatedTime = value;
      }
    }

    public string RangeGuid
    {
      get { return rangeguid; }
    }

    public string RealName
    {
      get { return nm.Name; }
    }

    public string RangeName
    {
      get { return name; }
    }

    public Name NameObject
    {
      get { return nm; }
    }

    #endregion

    /// <summary>
    /// Standard ToString to create a file 
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      string s = "";
      if (!isValidPriravio)
      {
        // Invalid ranges fall back to the type name instead of the separated record.
        return base.ToString();
      }

      Microsoft.Office.Interop.Excel.Workbook workbook = null;

      try
      {
        workbook = (Microsoft.Office.Interop.Excel.Workbook)nm.Parent;

        s = workbook.FullName + MG_RANGE_SEPARATOR;
      }
      catch
      {
        // If the workbook cannot be read the record starts with an empty path, keeping field
        // positions stable for readers.
        s = MG_RANGE_SEPARATOR;
      }
      finally
      {
        PriravioExcelRibbon.ForceReleaseComObject(workbook, false);
      }

      // save values
      s += name + MG_RANGE_SEPARATOR + rangeguid + MG_RANGE_SEPARATOR + time.ToString();

      return s;
    }

    /// <summary>
    /// Alternative to ToString() to create a more user friendly output string that also allows to identify the location, 
    /// and checks if parameters of the range are consistent.
    /// </summary>
    /// <returns></returns>
    public string ToLongString()
    {
      string s = "";

      try
      {
        s = nm.RefersTo;
      }
      catch
      {

      }

      return ToString() + MG_RANGE_SEPARATOR + s;
     }

    public string ToExtendedString()
    {
      return ToLongString() + MG_RANGE_SEPARATOR + workbookName;
    }

    /// <summary>
    /// Everytime the name has been updated, this function is called first to make sure all parameters/properties are saved in the new comment first.
    /// </summary>
    /// <param name="comment"></param>
    /// <returns></returns>
    public static string GetNameFromComment(string comment)
    {
      string s = "";

      if (comment != null && isPriravioRangeComment(comment))
      {
        // Extracts the text between the range-name prefix and the next separator; for
        // "...Name=Chart1~~..." with prefix "Name=" this yields "Chart1".
        s = comment.Substring(comment.IndexOf(MG_RANGENAME_PREFIX) + MG_RANGENAME_PREFIX.Length, comment.IndexOf(MG_RANGE_SEPARATOR, comment.IndexOf(MG_RANGENAME_PREFIX)) - (comment.IndexOf(MG_RANGENAME_PREFIX) + MG_RANGENAME_PREFIX.Length));
      }
      return s;
    }

    //********************Check functions: Did the priravio range relevant properties (name, location or data) change without a proper update of all parameters?************************
    // All of the below functions check if important parameters have changed. This is only possible if these changes were NOT made through a priravio function (previously monitored and synchronized through events). 
    // All priravio functions make sure that relevant properties are updated via the Update(..) function (see below).
    // We here use do a somewhat intelligent lazy evaluation by updating parameters as soon as a cross check is requested.
    /// <summary>
    /// Checks if the Excel Named Reference name is different to it's stored 
    /// </summary>
    /// <param name="update">pass true to auto update the stored values for name, and time</param>
    /// <returns></returns>
    public bool isNameDifferent(bool update)
    {
      if (name != nm.Name)
      {
        if (update)
        {
          Update(false, true);
        }
        return true;
      }
      return false;
    }

    public bool isLocationDifferent(bool update)
    {
      string tmpLocation = "";

      try
      {
        tmpLocation = nm.Value;
      }
      catch
      {
      }

      // Excel does it again change the syntax, so make sure this is what we expect it to be
      if (tmpLocation.Count(t => t == '$') == 4 && this.location != tmpLocation)
      {
        if (update)
        {
          Update(true, true);
        }

        return true;
      }

      return false;
    }

    public bool isWorkbookDifferent(bool update)
    {
      string tmp = "";

      Range rng = null;

      try
      {
        rng = nm.RefersToRange;

        tmp = ((Microsoft.Office.Interop.Excel._Workbook)rng.Worksheet.Parent).Name;
      }
      catch
      {
        // When the current workbook cannot be read, no change is reported so callers do not keep
        // retrying on a broken name.
        return false; // not able to read current location; dont change anythin; Otherwise this function may be stuck in a loop in case it is not possible to read/write/... a corrupt name or data record
      }

      if (tmp != workbookName)
      {
        if (update)
          workbookName = tmp;
        return true;
      }

      return false;
    }

    public bool isDataDifferent(bool update, bool GetColor = true)
    {

      bool ret = false;

      object[,] colors2;

      object[,] colors = null;

      try
      {
        // catch an edge cases early
        if (nm.Value.Count(t => t == '$') != 4)
        {
          return false;
        }

        Range rng = nm.RefersToRange;

        colors2 = GetRangeValues(rng, ref colors, true, GetColor); // this function also checks if the range is "too large" (this may happen if the name table is corrupt)

        // With no stored or no current values nothing can be compared, so this reports no change.
        if (this.values == null || colors2 == null)
          return false;
        // check dimensions
        int upper0MN = colors2.GetUpperBound(0),
            upper1MN = colors2.GetUpperBound(1);

        if (upper0MN != values.GetUpperBound(0) || upper1MN != values.GetUpperBound(1))
        {
          ret = true;
        }
        // check the values now
        if (!ret)
        {
          for (int iIndex0MN = 0; iIndex0MN <= upper0MN; iIndex0MN++)
          {
            for (int iIndex1MN = 0; iIndex1MN <= upper1MN; iIndex1MN++)
            {
              object value1MN = null;

              value1MN = colors2.GetValue(iIndex0MN, iIndex1MN);

              object value2MN = null;

              value2MN = values.GetValue(iIndex0MN, iIndex1MN);

              // values: Does this make sense?
              // data type of original value: may be string, bool, ..
              // data type of current value: may be other type. for example number might, previously be string, bool ...
              if (value1MN != null || value2MN != null)
              {
                if (value1MN != null && value2MN != null)
                {
                  // Values are compared as text, so a number and its string form count as equal.
                  if (value1MN.ToString() != value2MN.ToString())
                  {
                    ret = true;
                    break;
                  }
                }
                else
                {
                  ret = true;
                  break;
                }

                if (GetColor && !ret && colors != null)
                {
                  value1MN = colors[iIndex0MN, iIndex1MN];

                  if (this.colors != null)
                  {

                    value2MN = this.colors[iIndex0MN, iIndex1MN];
                  }
                  else
                  {
                    value2MN = null;
                  }
                  //
                  // colors: Lets keep it simple for now. Assmuption: Type changes like a color becomes string or vice versa will always be accompanied by a value change
                  //
                  if (value1MN != null || value2MN != null)
                  {
                    if (value1MN != null && value2MN != null)
                    {
                      // Colours are compared as nullable Color; a stored object of another type
                      // becomes null on both sides and is treated as equal.
                      if ((value1MN as Color?) != (value2MN as Color?))
                      {
                        ret = true;
                        break;
                      }
                    }
                    else
                    {
                      ret = true;
                      break;
                    }
                  }

                }
              }
            } // end loop 1

            if (ret)
            {
              break;
            }

          } // end loop 0
        }
      }
      catch
      {
        // Any COM or indexing failure during the check is treated as no change.
        ret = false;
      }
      
      if (ret)
      {
        // update the comment, stored name and timestamp 
        if (update)
        {
          Update(true, false);
        }
        return true;
      }
      return false;
    }

    /// <summary>
    /// This function updates all priravio parameters (except the actual data stored in this range) and stores 
    /// them back to the Excel workbook
    /// </summary>
    /// <param name="setTimeAndValues">pass true to save the values (data) and new timestamp</param>
    public void Update(bool setTimeAndValues, bool bGetConditions = true)
    {
      // check if we can read the Nmae still
      try
      {
        // Writing the comment back to itself is a probe: if the name can no longer be written, the
        // method leaves without touching any stored field.
        nm.Comment = nm.Comment;
      }
      catch
      {
        // this is bad!
        // we cannot modify this names;validate that our Name Manger still exists!? If not remove it
        return;
      }

      // The range is cleared first so the workbook name below is only refreshed when the range was
      // re-read in this call.
      rng = null;
      string oldComment = nm.Comment;

      if (setTimeAndValues)
      {
        // always change the time if possible. Respect the delay introduced below.
        time = DateTime.Now.ToUniversalTime().Ticks;
        // Excel's "Name Manager" has a problem with several applications changing it at the very same time. We noticed that for Graph (Graph modifies gif files at runtime) the Excel Name manager would easily break. 
        // The breaks became noticable because PriravioGraphics created names with the same name but their timestamps were identical. => Actually we cannot do anythin about this problem for Editable charts.
        if (time > updatedTime)
        {
          // Excel only seems to have a clock accuracy of seconds or minutes (not milliseconds). This is the reason why Excel severily messes
          // us when we save and read back times only to compare with the internally stored value. 
          // to prevent an update loop inf we only update if we actually have a new value (longer than half a second diff)!
          if (new TimeSpan(time - updatedTime).TotalMinutes > 0.05)
          {
            updatedTime = time;
          }
        }

        // and then while we are running update the range values
        try
        {
          rng = nm.RefersToRange;
          this.values = this.GetRangeValues(rng, ref colors, false, true);

          if (bGetConditions)
          {
            this.conditions = Wizard2004.LinkToExcel.FillRangeConditions(rng);
          }
        }
        catch
        {
          // and we are done and just leave the comment as is;
        }
      }

      // update location
      location = nm.RefersTo;

      name = nm.Name;

      // An empty original comment is passed, so any user text that preceded the marker in the old
      // comment is not carried over.
      string newComment = createComment("", name, RangeGuid, location, updatedTime, namedSource);
      // The comment is only written when it differs, avoiding a needless change event on the name.
      if (newComment != oldComment)
      {
        nm.Comment = newComment;
      }

      // update the workbook name (easier to read) 
      try
      {
        if (rng != null)
        {
          workbookName = ((Microsoft.Office.Interop.Excel._Workbook)rng.Worksheet.Parent).Name;
        }
      }
      catch
      {

      }
    }

    private object[,] GetRangeValues(Range rng, ref object[,] colors, bool checkColor = false, bool GetColor = true)
    {
      colors = null;
      object[,] r = null;

      Range cell = null;
      Areas areas = null;
      bool bCheckColor = true;

      try
      {
        //
        // Issue: There seems to be a quirk in how >= Office 2007 handles non-standard applications that are recording data into Excel ranges.
        //        Even though there seems to be nothing wrong with the data stored through our Wizard functions, for operations such as cut or past excel "reads" all of the associated ranges
        //        and what it reads out it the formular for this range as string. This causes three problems: (1) The performance of this action is extremly poor and (2) Once a LinkToExcel Link is been pasted 
        //        we lose the link to the range; altering the cell content or cutting part of the cells does not change that. In our opinion this seems possibly to be buggy behavior of Excel
        //        which affects excel itself as well as any non standard application that records data into Excel
        //
        if (rng != null)
        {
          // Ranges with more than 100000 cells are not read at all and null is returned, so
          // callers treat them as having no values.
          if (rng.Count > 100000)
          {
            // this range is way to big! possible name table corruption => avoid reading it, skip it (return null)
            return null;
          }

          cell = null; // just to be sure to trigger destructors          

          ArrayList al = new ArrayList();
          ArrayList al2 = new ArrayList();

          areas = rng.Areas; // get areas of type range

          int iAreas = areas.Count; // we get count only once: this way we gain some performance

          object[,] tmp = null;
          object[,] tmp2 = null;
          int maxlenX = 0;
          int maxlenY = 0;
          // define a special case: now that we are dealing with a special case of C# we dont always need to execute it
          if (!GetColor)
          {
            bCheckColor = false;
          }
          else
          {
            // Both branches turn the colour gathering off, so colours stays null and every colour
            // comparison is skipped.
            bCheckColor = false; // disabled color check, since wizard is buggy: it does only check the first color; other colors are not tracked at all
          }

          for (int i = 1; i <= iAreas; i++)
          {
            cell = areas[i];
            try
            {
              // A single-cell area returns a scalar rather than a 2D array, so this cast throws
              // and the outer catch makes the whole method return null.
              tmp = (object[,])cell.Value;
              if (tmp != null)
              {
                int upper0 = tmp.GetUpperBound(0), upper1 = tmp.GetUpperBound(1);
                maxlenX += upper0;
                maxlenY += upper1;
                al.Add(tmp);
                if (bCheckColor)
                {
                  // get color of the cell
                  tmp2 = new object[upper0 + 1, upper1 + 1];

                  for (int j = 1; j <= upper0; j++)
                  {
                    for (int k = 1; k <= upper1; k++)
                    {
                      tmp2[j, k] = ColorTranslator.FromOle((int)(cell[j, k].DisplayFormat.Interior.Color));
                    } // end for j
                  }  // end for k

                  al2.Add(tmp2);
                }

              }  // end if != null

            }
            finally
            {
              // Each area is released as soon as it has been read so no COM reference outlives the
              // loop iteration.
              Wizard2004.SessionUI.ForceReleaseComObject(cell, true);
              cell = null;
            }
          } // end for i

          // The merge buffer is sized by summing each area's row count and column count; a 3x2
          // area plus a 4x2 area gives 7x4, large enough for either side-by-side or stacked
          // placement.
          tmp = new object[maxlenX, maxlenY];
          tmp2 = new object[maxlenX, maxlenY];

          int maxsetX = 0, maxsetY = 0, curstartY = 0, curstartX = 0;
          string save = "";

          for (int i = 1; i <= iAreas; i++)
          {
            cell = areas[i];

            string[] Address = cell.get_Address(Type.Missing, Type.Missing, XlReferenceStyle.xlA1, Type.Missing, Type.Missing).Split(new char[] { ':', '$' }, StringSplitOptions.RemoveEmptyEntries);

            string stRow = "1";

            // for single cells the people at MS do not use A1:A1 but all other time they pretend all address to be of the form AA:AA regardless of single row/col or whatever.
            if (Address.Length > 1)
            {
              // Address parts are split on ':' and '$', so "$B$3:$D$7" gives B,3,D,7 and the start
              // row is the second part; a whole-column address leaves only letters, so the row
              // stays as text and never matches a numeric row.
              stRow = Address[1];
            }

            if (al.Count < i)
              break; // paranoia mode: should never happen;

            object[,] mytmp = (object[,])al[i - 1];
            try
            {

              // keep in mind, that adresses may start somewhere in the middle
              if (save.Length < 1)
              {
                curstartX = 0; // this is the first
                curstartY = 0;
                save = stRow;
              }
              else if (save == stRow)
              {
                // is on the same row => continue at the beginning
                curstartX = 0;
                curstartY = maxsetY;
              }
              else
              {
                // is really the first on a new row => we keep the previous col position
                curstartY = 0;
                curstartX = maxsetX;
              }

              for (int j = 1; j <= mytmp.GetUpperBound(0); j++)
              {
                for (int k = 1; k <= mytmp.GetUpperBound(1); k++)
                {
                  // Values returned by Excel are 1-based arrays; they are copied into a 0-based
                  // buffer, hence the minus one on both indices.
                  if (mytmp[j, k] != null)
                    tmp[curstartX + j - 1, curstartY + k - 1] = mytmp[j, k];
                }
              }

              if (bCheckColor)
              {
                object[,] mytmp2 = (object[,])al2[i - 1];

                for (int j = 1; j <= mytmp2.GetUpperBound(0); j++)
                {
                  for (int k = 1; k <= mytmp2.GetUpperBound(1); k++)
                  {
                    if (mytmp2[j, k] != null)
                      tmp2[curstartX + j - 1, curstartY + k - 1] = mytmp2[j, k];
                  }
                }

              }

              if (curstartX + mytmp.GetUpperBound(0) > maxsetX)
              {
                maxsetX = curstartX + mytmp.GetUpperBound(0);
              }

              if (curstartY + mytmp.GetUpperBound(1) > maxsetY)
              {
                maxsetY = curstartY + mytmp.GetUpperBound(1);
              }
            }
            finally
            {
              Wizard2004.SessionUI.ForceReleaseComObject(cell, true);
            }
          } // for

          // delete all unassigned values
          int iMax0 = 0, iMax1 = 0;

          iMax0 = maxsetX;
          iMax1 = maxsetY;

          // The result is trimmed to the extent actually filled (maxsetX by maxsetY), dropping the
          // unused tail of the oversized merge buffer.
          r = new object[iMax0, iMax1];
          if (bCheckColor)
          {
            colors = new object[iMax0, iMax1];
          }

          for (int i = 0; i < iMax0; i++)
          {
            for (int j = 0; j < iMax1; j++)
            {
              r[i, j] = tmp[i, j];
              if (bCheckColor)
              {
                colors[i, j] = tmp2[i, j];
              }
            }
          }
        }
      } // try
      catch
      {
      }
      finally
      {
        Wizard2004.SessionUI.ForceReleaseComObject(areas, true);
      }

      return r;
    }

    /// <summary>
    /// The purpose of the priravio range comment is to have a reliable way (more reliable than the Excel databases of Name objects created by the Excel EPPluss libary)
    /// to identify a range as being intended for use by MNC. Please note that MNC only supports ranges set-up the Excel way (Name Manager or RefRersTo) for now. There is some code in the shared assembly of the ExcelAddIns
    /// that will allow to get and save ranges via PasteSpecial or Values, but this feature is depricated and there are no updates/bug fixes for it. 
    /// Non-dollar (Excel) and single/discontinues ranges are not supported as of July 2014.
    /// </summary>
    /// <param name="nmComment">The comment that should be verified</param>
    /// <returns>A result indicating if this comment is indeed a PriravioRange candidate</returns>
    public static bool isPriravioRangeComment(String nmComment)
    {
      return nmComment.IndexOf(MG_RANGEINDICATOR) >= 0 &&
          nmComment.IndexOf(MG_RANGENAME_PREFIX) >= 0 &&
          nmComment.IndexOf(MG_MEKKOLOCATION_PREFIX) >= 0 &&
          nmComment.IndexOf(MG_TIME_PREFIX) >= 0 &&
          nmComment.IndexOf(MG_MEKKOGUID_PREFIX) >= 0;
    }

    /// <summary>
    /// Allows to check if a name definition is a priravio range, and intended to be used each time before converting it into a PriravioRange.
    /// If it is not a PriravioRange candidate, it is discarded by code intended to be used before instanciating and working on it.
    /// </summary>
    /// <param name="eName"></param>
    /// <returns>An object indicating wether this name candidate can be used as a Priravio Range</returns>
    public static bool isPriravioRangeComment(Name eName)
    {
      if (eName == null)
        return false;
      if (eName.Comment == null)
        return false;

      string name = eName.Comment;

      if (name.IndexOf(MG_RANGEINDICATOR) >= 0)
      {
        if (name.IndexOf(MG_RANGENAME_PREFIX) >= 0)
        {
          if (name.IndexOf(MG_MEKKOLOCATION_PREFIX) >= 0)
          {
            if (name.IndexOf(MG_TIME_PREFIX) >= 0)
            {
              if (name.IndexOf(MG_MEKKOGUID_PREFIX) >= 0)
              {
                // A comment only counts when the name it stores matches the current Excel name, so
                // a renamed or copied name is rejected here.
                if (name.Substring(name.IndexOf(MG_RANGENAME_PREFIX) + MG_RANGENAME_PREFIX.Length, name.IndexOf(MG_RANGE_SEPARATOR, name.IndexOf(MG_RANGENAME_PREFIX)) - (name.IndexOf(MG_RANGENAME_PREFIX) + MG_RANGENAME_PREFIX.Length)) == eName.Name)
                {
                  return true;
                }
              }
            }
          }
        }
      }

      return false;
    }

    /// <summary>
    /// Check if a name is PriravioRange and has the specified GUID.
    /// </summary>
    /// <param name="nmComment">Comment to check</param>
    /// <param name="Guid"> The GUID</param>
    /// <returns></returns>
    public static bool isPriravioRangeComment( String nmComment, String Guid)
    {
      return isPriravioRangeComment(nmComment) &&
        nmComment.IndexOf(MG_MEKKOGUID_PREFIX + Guid) >= 0;
    }

    /// <summary>
    /// Get the time as string from the comment without casting it to a double value not relevant that all time parameters either cancel each other out or are always stored in the same timezone).
    /// </summary>
    /// <param name="comment"> source comment</param>
    /// <returns>Able To parse the Data value as Int64</returns>
    public static string getTimeFromNameComment(string comment)
    {
      string time = "";

      if (isPriravioRangeComment(comment))
      {
        time = comment.Substring(comment.IndexOf(MG_TIME_PREFIX) + MG_TIME_PREFIX.Length, comment.IndexOf(MG_RANGE_SEPARATOR, comment.IndexOf(MG_TIME_PREFIX)) - (comment.IndexOf(MG_TIME_PREFIX) + MG_TIME_PREFIX.Length));

      }
      return time;
    }

    /// <summary>
    /// This function is used to create a new PriravioRange candidate. It is called instead of the constructor
    /// to allow for different scenarios and typecasting options. 
    /// </summary>
    /// <param name="rng">The range that should be turned into a Priravio ChartRange by adding a valid comment to a Named Reference to it</param>
    /// <param name="NamedSource">An optional NamedSource for named range wizard names</param>
    /// <returns></returns>
    public static PriravioRange CreatePriravioRange(Range rng, string NamedSource = null)
    {
      Microsoft.Office.Interop.Excel.Workbook wb = null;

      Worksheet ws = null;

      try
      {
        ws = (Worksheet)rng.Worksheet;

        // first try to get the worbook reference stored in our internal Set!
        wb = (Microsoft.Office.Interop.Excel.Workbook)ws.Parent;
      }
      catch
      {
      }

      if (wb == null)
      {
        return null;
      }

      Name eName = null;

      // Candidate names are the base name with suffixes 1 to 999; the first free suffix is
      // created, or an existing name with exactly the same sheet and area addresses is reused;
      // null is returned when all are taken.
      for (int i = 1; i < 1000; i++)
      {
        string name = MG_RANGENAME + i.ToString();

        try
        {
          eName = wb.Names.Item(name);
        }
        catch
        {

        }
        // does it already exist?
        if (eName == null)
        {
          // Item throws for an unknown name, which leaves eName null and marks the name as free.
          eName = wb.Names.Add(name, rng);

          return new PriravioRange(eName, NamedSource);
        }
        else
        {
          // does this precisely point to the requested range
          try
          {
            // only consider it, if the worksheets match
            if (eName.RefersToRange.Areas.Count == rng.Areas.Count)
            {
              if (eName.RefersToRange.Worksheet.Name == ws.Name)
              {
                bool bResult = true;

                for (int i2 = 1; i2 <= eName.RefersToRange.Areas.Count; i2++)
                {
                  if (eName.RefersToRange.Areas[i2].get_Address(Type.Missing, Type.Missing, XlReferenceStyle.xlA1, Type.Missing, Type.Missing) != rng.Areas[i2].get_Address(Type.Missing, Type.Missing, XlReferenceStyle.xlA1, Type.Missing, Type.Missing))
                  {
                    bResult = false;
                    break;
                  }
                }

                if (bResult)
                {
                  return new PriravioRange(eName, NamedSource);
                }
              }
            }
          }
          catch
          {

          }
        }
        // Reset so a non-matching name from this pass is not taken as existing in the next pass.
        eName = null;
      }

      return null;

    }

    /// <summary>
    /// This function returns a previously existing PriravioRange reference or a "Non Conflicting" new PriravioRange. 
    /// Excel does allow to rename names to previously usef names thus the only reliable way would be to maintain a GUID which is what Excels RefersTo.RefersTo is in this case.  
    /// </summary>
    /// <returns></returns>
    public static PriravioRange getPriravioRange(Microsoft.Office.Interop.Excel.Workbook wb, string Name, string Guid, bool includeStandardRangeNames = false)
    {
      Names ns = null;

      try
      {
        ns = wb.Names;

        // An empty GUID or the all-zero default GUID is never searched for, only the lookup by
        // name is used.
        if (Guid != "")
        {
          if (Guid != new Guid().ToString())
          {
            foreach (Name _nm in ns)
            {
              if (isPriravioRangeComment(_nm.Comment, Guid))
              {
                return new PriravioRange(_nm);
              }
            }
          }
        }
        // optionally skip standard names like ThisRow etc based on their "specialnames"
        if (includeStandardRangeNames || Name.IndexOf(MG_RANGENAME) < 0)
        {
          foreach (Name eName in ns)
          {
            if (eName.Name == Name)
            {
              return new PriravioRange(eName);
            }
          }
        } // end change vs. june 2014

      }
      finally
      {
        Wizard2004.SessionUI.ForceReleaseComObject(ns, false);
      }

      return null;
    }


    public static PriravioRange getPriravioRangeFast(Microsoft.Office.Interop.Excel.Workbook wb, string Name, string Guid, bool includeStandardRangeNames = false)
    {
      Names ns = null;

      PriravioRange mr1 = null;

      try
      {
        ns = wb.Names;


        if (Guid != "")
        {
          if (Guid != new Guid().ToString())
          {
            foreach (Name _nm in ns)
            {
              if (isPriravioRangeComment(_nm.Comment, Guid))
              {
                // A range already registered with the manager is returned in preference to
                // building a new wrapper, which would register again.
                mr1 = PriravioRangeManager.getPriravioRange(wb, _nm.Name);
                if (mr1 == null)
                {
                  return new PriravioRange(_nm);
                }
                return mr1;
              }
            }
          }
        }
        if (includeStandardRangeNames || Name.IndexOf(MG_RANGENAME) < 0)
        {
          foreach (Name eName in ns)
          {
            if (eName.Name == Name)
            {
              mr1 = PriravioRangeManager.getPriravioRange(wb, eName.Name);
              if (mr1 == null)
              {
                return new PriravioRange(eName);
              }
              return mr1;
            }
          }
        } // end change vs. june 2014

      }
      finally
      {
        Wizard2004.SessionUI.ForceReleaseComObject(ns, false);
      }

      return mr1;
    }

    public static PriravioRange getPriravioRange(Microsoft.Office.Interop.Excel.Name nm)
    {
      PriravioRange mr = null;

      if (isPriravioRangeComment(nm))
      {
        try
        {
          Range rng = nm.RefersToRange;


          if (rng != null)
          {
            // The same 100000-cell limit as in GetRangeValues applies; larger names give null.
            if (rng.Count < 100000)
            {
              mr = new PriravioRange(nm);
            }

          }

          Wizard2004.SessionUI.ForceReleaseComObject(rng, false);
        }
        catch
        {
        }
      }
      return mr;
    }

    // ****** Constant strings describing the contents of the nameName tag. The constants allow to store multiple parameters encapsulated and within one Excel defined name tag
    //
    private static String MG_COMMENTSTART = Wizard2004.Resources.Priravio_Graphics_Chart_Please_do;

    private static string MG_RANGEINDICATOR = WizardAddIn.Properties.Resources._MGGRH; // Please do not delete or change this string, it is used together with the regular expression *mmm|mmm* that identifies a range (manager) name as a PriravioRange [so make sure this is unqiue]
    internal static string MG_RANGENAME = WizardAddIn.Properties.Resources.zzMG_Chart;

    private static string MG_RANGENAME_PREFIX = WizardAddIn.Properties.Resources.Range_Name; // Name of the range can be specified in case it does not match the name of the name tag
    internal static string MG_MEKKOGUID_PREFIX = WizardAddIn.Properties.Resources.Range_Id;

    private static string MG_MEKKOLOCATION_PREFIX = WizardAddIn.Properties.Resources.Location; // Not used: The Name object has the reference to a location and in contary to a given string in a comment these are updated when the cell moves
    private static string MG_TIME_PREFIX = WizardAddIn.Properties.Resources.Last_Changed; // timestamp for this name
    private static string MG_NAMEDSOURCE_PREFIX = WizardAddIn.Properties.Resources.NamedSource; // this links the CId column in the Named Range Matrix

    private static string MG_RANGE_SEPARATOR = "~~"; // Character that is used as a delimiter of all parameter values in this tag/comment
    // ******

    #region private members

    /// <summary>
    /// The parsed Range.
    /// </summary>
    private Range rng;  // cannot be set directly because that woiuld inhibit us from using a PriravioRange for unmatching Named References. This is because .net runtime cannot settype on interop object types!
    /// <summary>
    /// The Excel DocProperty object that contains the RefersTo and comment strings.
    /// </summary>
    private Name nm;

    /// <summary>
    /// cached name1
    /// </summary>
    private string name;

    /// <summary>
    /// Uniqu GUID of the Range.
    /// </summary>
    private string rangeguid;

    /// <summary>
    /// Location string, just as in Excel.Name.RefersTo property printed out
    /// </summary>
    private string location;

    public string namedSource;

    /// <summary>
    /// Time for the Range.
    /// </summary>
    private long time;

    /// <summary>
    /// Last updated time, can be used to determine of work sheets or users changed the data within the range.
    /// </summary>
    private long updatedTime;

    // validity flag
    private bool isValidPriravio;

    private string workbookName;

    #endregion

    #region methods

    /// <summary>
    /// This function creates the actual comment a string that has all variables stored in a row. The format of this
    /// string is crucial thus it may be useful to change it only either here or in the "fromString" function.
    /// </summary>
    /// <param name="Name"></param>
    /// <param name="Guid"></param>
    /// <param name="location"></param>
    /// <param name="time"></param>
    /// <returns></returns>
    private static string createComment(string originalComment, String Name, String Guid, String location, long time, string NamedSource = null)
    {
      string s = "";

      string part0 = "";

      // Only text found before the marker at a position greater than zero is kept, separated from
      // the marker by a space.
      if (originalComment != "" && originalComment.IndexOf(MG_COMMENTSTART) > 0)
      {
        part0 = originalComment.Substring(0, originalComment.IndexOf(MG_COMMENTSTART));

        if (!part0.EndsWith(" ")) part0 += " ";
      }

      s = part0 + MG_COMMENTSTART + "\n" +
        MG_RANGEINDICATOR + MG_RANGENAME_PREFIX + Name + MG_RANGE_SEPARATOR + "\n" +
        MG_MEKKOGUID_PREFIX + Guid + MG_RANGE_SEPARATOR + "\n" +
        MG_MEKKOLOCATION_PREFIX + location + MG_RANGE_SEPARATOR + "\n" +
        MG_TIME_PREFIX + time.ToString() + MG_RANGE_SEPARATOR;

      // The named-source entry is optional and always last, so readers must treat it as possibly
      // absent.
      if (NamedSource != null)
      {
        s += "\n" + MG_NAMEDSOURCE_PREFIX + NamedSource + MG_RANGE_SEPARATOR;
      }

      return s;
    }

    private PriravioRange(Name nm, string NamedSource = null)
    {
      try
      {
        // we want to know if all essential ranges are comming from sheets that still exist
        try
        {
          rng = nm.RefersToRange;
        }
        catch
        {
          // will still work even though annoying message boxes would popup; we want to avoid those to prevent hanging sometimes regarding have more than one notification window in real time
        }

        // Without a readable range the object stays invalid and is not registered.
        if (rng == null)
        {
          return;
        }


        // for some reason something must have modified parts on of our names to become page types
        // now we reverse this by forcefully resetting the Name collection
        Microsoft.Office.Interop.Excel._Workbook xlWb = null;
        Names myNames = null;
        try
        {
          xlWb = nm.Parent as Microsoft.Office.Interop.Excel._Workbook;
          if (xlWb == null)
          {
            xlWb = (Microsoft.Office.Interop.Excel._Workbook)rng.Worksheet.Parent;
          }

          if (xlWb != null)
          {
            workbookName = xlWb.FullName;

            myNames = xlWb.Names;
            // ensure name object of the proper type 

            this.nm = (Name)myNames.Item(nm.Index);
          }
          else
            this.nm = nm;
        }
        catch
        {

        }
        finally
        {
          // memory leaks everywhere; so this killing should solve it
          PriravioExcelRibbon.ForceReleaseComObject(myNames, true);
        }

        // Without a workbook name the range is released and the object stays invalid.
        if (string.IsNullOrEmpty(workbookName))
        {
          // No worbook
          PriravioExcelRibbon.ForceReleaseComObject(rng, true);
          return;
        }

        // lets also make sure we create those with our necesary comment
        if (!isPriravioRangeComment(nm.Comment))
        {
          // A name without a valid comment gets one with a fresh GUID and the current UTC ticks,
          // which makes it a tracked range from now on.
          nm.Comment = createComment("", nm.Name, System.Guid.NewGuid().ToString(), nm.RefersTo, DateTime.Now.ToUniversalTime().Ticks
            , NamedSource
            );
        }

        isValidPriravio = true;

        string realName = nm.Comment;

        name = realName.Substring(realName.IndexOf(MG_RANGENAME_PREFIX) + MG_RANGENAME_PREFIX.Length, realName.IndexOf(MG_RANGE_SEPARATOR, realName.IndexOf(MG_RANGENAME_PREFIX)) - (realName.IndexOf(MG_RANGENAME_PREFIX) + MG_RANGENAME_PREFIX.Length));

        rangeguid = realName.Substring(realName.IndexOf(MG_MEKKOGUID_PREFIX) + MG_MEKKOGUID_PREFIX.Length, realName.IndexOf(MG_RANGE_SEPARATOR, realName.IndexOf(MG_MEKKOGUID_PREFIX)) - (realName.IndexOf(MG_MEKKOGUID_PREFIX) + MG_MEKKOGUID_PREFIX.Length));

        location = realName.Substring(realName.IndexOf(MG_MEKKOLOCATION_PREFIX) + MG_MEKKOLOCATION_PREFIX.Length, realName.IndexOf(MG_RANGE_SEPARATOR, realName.IndexOf(MG_MEKKOLOCATION_PREFIX)) - (realName.IndexOf(MG_MEKKOLOCATION_PREFIX) + MG_MEKKOLOCATION_PREFIX.Length));

        // An unparsable timestamp becomes zero, so the next value update always counts as newer.
        if (!long.TryParse(realName.Substring(realName.IndexOf(MG_TIME_PREFIX) + MG_TIME_PREFIX.Length, realName.IndexOf(MG_RANGE_SEPARATOR, realName.IndexOf(MG_TIME_PREFIX)) - (realName.IndexOf(MG_TIME_PREFIX) + MG_TIME_PREFIX.Length)), out time))
        {
          time = 0;
        }
        updatedTime = time;

        int startNamed = realName.IndexOf(MG_NAMEDSOURCE_PREFIX);
        if (startNamed >= 0)
        {
          namedSource = realName.Substring(startNamed + MG_NAMEDSOURCE_PREFIX.Length, realName.IndexOf(MG_RANGE_SEPARATOR, startNamed) - (startNamed + MG_NAMEDSOURCE_PREFIX.Length));
        }

        this.values = GetRangeValues(rng, ref colors);

        // but it has nonetheless to appear in the PriravioRange manager
        PriravioRangeManager.addPriravioRange(workbookName, this);

        conditions = Wizard2004.LinkToExcel.FillRangeConditions(rng);

      }
      catch
      {

      }
    }

    /// <summary>
    /// Release com object prior to garbaged collection
    /// </summary>
    public void cleanup()
    {
      // After cleanup IsValid is false and the range and name references are gone; RealName will
      // then throw.
      PriravioExcelRibbon.ForceReleaseComObject(rng, true);

      this.rng = null;

      PriravioExcelRibbon.ForceReleaseComObject(nm, true);

      this.nm = null;

      isValidPriravio = false;
    }

    #endregion

    #region the values of the mekkorange

    // to find out when users change anything in a range we should record all values first. 
    // Applications or users should not use the priravio .removeRangeFromWorkbook method to remove it
    // if those do not listen to any events.

    private object[,] values;

    private object[,] conditions;

    private object[,] colors;

    #endregion
  }
}
