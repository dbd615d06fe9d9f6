/*
 * Keeps one range manager per open Excel workbook in a static registry keyed by the workbook's
 * full path, each holding that workbook's PriravioRange objects in a sorted dictionary keyed by
 * range name. Callers get a manager through one of the getPriravioRangeManager overloads, and
 * FillPriravioRangeManager walks the workbook's defined names once, using the rangePopulated flag
 * to skip later walks unless asked to repopulate. RefreshPriravioRanges is the main entry point:
 * depending on the mode it checks a renamed workbook, changed names and locations, changed values
 * or edits inside a target range, and returns the affected ranges as two lists of strings.
 * CheckExcelNames handles names whose comment points to another name, moving any chart that uses
 * that comment's GUID onto the range. The other static methods look up ranges by name or GUID, add
 * them, and tear managers down, and CleanUp releases the COM objects a manager holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SYROREL.Utils.Debugging;
using Wizard2004;
using DebugControl = SYROREL.Utils.Debugging.DebugControl;

namespace WizardAddin
{
      /// <summary>
      /// Instances are created only inside this class, by the static lookup methods, so each
      /// workbook path maps to at most one registered manager.
      /// </summary>
      public class PriravioRangeManager
      {
            /// <summary>
            /// Shared by all static methods and keyed by Workbook.FullName; CleanUp removes an
            /// entry and the checkWorkbookName refresh moves an entry to a new key.
            /// </summary>
            private static Dictionary<string, PriravioRangeManager> RangeManagers = new Dictionary<string, PriravioRangeManager>();
            /// <summary>
            /// Upper bound, exclusive, on the name count CheckExcelNames will scan; collections
            /// with this many names or more are skipped entirely.
            /// </summary>
            private const int    MAX_NUMBER_OF_RANGES = 500;

            private DateTime refreshTime             = new DateTime(0);

            /// <summary>
            /// A null workbook gives a manager with an empty range dictionary and no workbook or
            /// path, which the Workbook overload of getPriravioRangeManager returns without
            /// registering it.
            /// </summary>
            private         PriravioRangeManager(Microsoft.Office.Interop.Excel.Workbook wb)
            {
                  // The dictionary is created before the null check so PriravioRanges never
                  // returns null, even for the detached manager.
                  this.currentPriravioRanges = new SortedDictionary<string, PriravioRange>();
                  if ((wb == null))
                  {
                        return;
                  }

                  refreshTime = new DateTime(0);
                  this.workbookName = wb.FullName;
                  this.wb           = wb;
                  this.rangePopulated = false;
            }

            /// <summary>
            /// Returns the live dictionary, not a copy, so adding through it (as addPriravioRange
            /// does) changes the manager's state directly.
            /// </summary>
            public  SortedDictionary<string, PriravioRange> PriravioRanges
            {
                  get
                  {
                        return this.currentPriravioRanges;
                  }
            }

            /// <summary>
            /// Looks up by path only; when no manager exists yet it searches the open workbooks for
            /// one whose FullName matches exactly and registers a new manager for it, otherwise it
            /// returns null, so a path of a closed workbook yields null.
            /// </summary>
            public  static PriravioRangeManager             getPriravioRangeManager(string WorkbookName)
            {
                  if (!RangeManagers.ContainsKey(WorkbookName))
                  {
                        foreach (Microsoft.Office.Interop.Excel.Workbook wb in Globals.MainExcelAddIn.Application.Workbooks)
                        {
                              if (wb.FullName == WorkbookName)
                              {
                                    RangeManagers.Add(WorkbookName, new PriravioRangeManager(wb));
                                    return RangeManagers[WorkbookName];
                              }
                        }

                        return null;
                  }
                  else
                  {
                        return RangeManagers[WorkbookName];
                  }
            }

            /// <summary>
            /// Unlike the string overload this always yields a manager: a null workbook or one with
            /// an empty FullName gets a fresh unregistered one, and any other workbook is
            /// registered on first use.
            /// </summary>
            public  static PriravioRangeManager             getPriravioRangeManager(Microsoft.Office.Interop.Excel.Workbook wb)
            {
                  if (wb == null || wb.FullName == "")
                  {
                        return new PriravioRangeManager(null);
                  }

                  if (!RangeManagers.ContainsKey(wb.FullName))
                  {
                        RangeManagers.Add(wb.FullName, new PriravioRangeManager(wb));
                  }

                  PriravioRangeManager mrm = RangeManagers[wb.FullName];
                  if (mrm != null)
                  {
                        // The stored workbook reference is replaced on every lookup, so the
                        // reference comparison in the checkWorkbookName refresh matches the object
                        // most recently passed in.
                        mrm.wb = wb;
                  }
                  return RangeManagers[wb.FullName];
            }

            /// <summary>
            /// Lazy fill: once rangePopulated is set the names are not walked again until
            /// repopulate is true, so names added later are only seen by a repopulating call.
            /// </summary>
            public  static PriravioRangeManager             FillPriravioRangeManager(Microsoft.Office.Interop.Excel.Workbook wb, bool repopulate = false)
            {
                  PriravioRangeManager mrm = getPriravioRangeManager(wb);

                  if (mrm.rangePopulated && !repopulate)
                  {
                        return mrm;
                  }

                  Microsoft.Office.Interop.Excel.Names names = wb.Names;
                  // Each defined name of the workbook is handed to PriravioRange.getPriravioRange,
                  // and the name's COM wrapper is released straight after, inside the loop, so no
                  // wrapper outlives its iteration.
                  foreach (Microsoft.Office.Interop.Excel.Name name in names)
                  {
                        PriravioRange mr = PriravioRange.getPriravioRange(name);
                        PriravioExcelRibbon.ForceReleaseComObject(name, false);
                  }
                  
                  SessionUI.ForceReleaseComObject(names, true);

                  // The flag is set only after the whole walk; an exception during the walk leaves
                  // it false so the next call tries again.
                  mrm.rangePopulated = true;
                  return mrm;
            }

            /// <summary>
            /// For each name whose comment, read through PriravioRange.GetNameFromComment, gives a
            /// non-empty name that differs from the name itself, the comment is cleared and the
            /// name may be deleted, and any chart on the name's sheet whose GUID is in that comment
            /// is pointed at the range. Processing stops after the first name deleted, so one call
            /// deletes at most one name.
            /// </summary>
            public  static void                          CheckExcelNames(Microsoft.Office.Interop.Excel.Workbook wb)
            {
                  DebugControl.performanceMonitor.StartWatch("CheckExcelNames");
                  Microsoft.Office.Interop.Excel.Names names = null;

                  try
                  {
                              // Filling first makes sure the manager for this workbook exists and
                              // has its ranges read before names are inspected.
                              FillPriravioRangeManager(wb);
                              names = Globals.MainExcelAddIn.apEx.Names;

                              // A count of zero, or MAX_NUMBER_OF_RANGES or more, skips the scan;
                              // with a limit of 500, a collection of 499 names is scanned and one
                              // of 500 is not.
                              if (names != null && names.Count > 0 && names.Count < MAX_NUMBER_OF_RANGES)
                              {
                                    foreach (Microsoft.Office.Interop.Excel.Name name in names)
                                    {
                                          // Set once this name has been deleted; it keeps the name
                                          // from being deleted twice, stops the error handlers
                                          // from writing to the deleted name, and ends the outer
                                          // loop after this name.
                                          bool yummy = false;
                                          try
                                          {
                                                if (name.Comment != null)
                                                {
                                                      // The comment is copied before it is cleared below,
                                                      // so the later GUID test still sees the original
                                                      // text.
                                                      string comment = name.Comment;
                                                      string sifName = PriravioRange.GetNameFromComment(comment);
                                                      if (sifName != "" && sifName != name.Name)
                                                      {
                                                            // The referred range is read before any deletion,
                                                            // since the name object cannot be asked for its
                                                            // range once deleted.
                                                            Microsoft.Office.Interop.Excel.Range rng = name.RefersToRange;

                                                            name.Comment = "";

                                                            // Names containing the MG_RANGENAME marker are
                                                            // deleted at once, before any chart is searched.
                                                            if (name.Name.IndexOf(PriravioRange.MG_RANGENAME) >= 0)
                                                            {
                                                                  name.Delete();
                                                                  yummy = true;
                                                            }

                                                            Microsoft.Office.Interop.Excel.Worksheet ForeignWS = null;
                                                            Microsoft.Office.Interop.Excel.Workbook    ForeignWB = null;
                                                            Microsoft.Office.Interop.Excel.Shapes      FWSH_Shapes  = null;

                                                            if (rng != null)
                                                            {
                                                                  try
                                                                  {
                                                                        ForeignWS = rng.Worksheet;
                                                                        FWSH_Shapes = ForeignWS.Shapes;
                                                                        ForeignWB = ForeignWS.Parent;

                                                                        // Scans every shape on the sheet that holds the
                                                                        // range; only shapes whose alternative text contains
                                                                        // "mkkoexcel" are passed to
                                                                        // ChartEditor.getExcelDataFromShape.
                                                                        foreach (Microsoft.Office.Interop.Excel.Shape sh in FWSH_Shapes)
                                                                        {
                                                                              try
                                                                              {
                                                                                    if (sh.AlternativeText.Contains("mkkoexcel"))
                                                                                    {
                                                                                          Wizard2004.ExcelData ds = WizardAddin.ChartEditor.getExcelDataFromShape(sh);
                                                                                          if (ds != null)
                                                                                          {
                                                                                                // A chart matches only when the original comment
                                                                                                // contains MG_MEKKOGUID_PREFIX followed by the chart
                                                                                                // data's ExcelRangeGUID; several charts on the sheet
                                                                                                // can match, and each is updated.
                                                                                                if (comment.IndexOf(PriravioRange.MG_MEKKOGUID_PREFIX + ds.ExcelRangeGUID) >= 0)
                                                                                                {
                                                                                                      if (!yummy)
                                                                                                      {
                                                                                                            name.Delete();
                                                                                                      }

                                                                                                      yummy = true;

                                                                                                      // The chart is rebound to a PriravioRange built from
                                                                                                      // the referred range, carrying the range's workbook
                                                                                                      // name, range name, GUID, last update time and its
                                                                                                      // local A1 address, so the chart follows this range
                                                                                                      // from now on.
                                                                                                      PriravioRange foreignrng = PriravioRange.CreatePriravioRange(rng);
                                                                                                      ds = new ExcelData(ForeignWB.Name, foreignrng.RangeName, foreignrng.RangeGuid, foreignrng.UpdatedTime.ToString(), rng.get_AddressLocal(Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing));
                                                                                                      // Place the data
                                                                                                      Globals.MainExcelAddIn.chartEditor.UpdateChartWithNewExcelData(sh, ds);
                                                                                                }
                                                                                          }
                                                                                    }
                                                                              }
                                                                              catch { if (!yummy) name.Comment = ""; }
                                                                              finally   { SessionUI.ForceReleaseComObject(sh); }
                                                                        }
                                                                        
                                                                  }
                                                                  catch { if (!yummy)    name.Comment = ""; }
                                                                  finally
                                                                  {
                                                                        // Released in finally so the range, sheet and shapes
                                                                        // wrappers are freed whether the shape scan
                                                                        // completes or throws; a failure there clears the
                                                                        // name's comment unless the name is already deleted.
                                                                        SessionUI.ForceReleaseComObject(rng);
                                                                        SessionUI.ForceReleaseComObject(ForeignWS);
                                                                        SessionUI.ForceReleaseComObject(FWSH_Shapes);
                                                                  }

                                                            }
                                                      }
                                                }
                                          }
                                          catch
                                          {

                                          }
                                          finally
                                          {
                                                // Every name wrapper is released before the break
                                                // test, including the one just deleted.
                                                SessionUI.ForceReleaseComObject(name);
                                          }

                                          if (yummy)
                                          {
                                                break;
                                          }
                                    }
                              }
                  }
                  finally
                  {
                        // The names collection is released even when filling or the scan throws;
                        // any such exception still reaches the caller, and the performance watch
                        // is then not stopped.
                        SessionUI.ForceReleaseComObject(names);
                  }


                  DebugControl.performanceMonitor.StopWatchAndLog("CheckExcelNames");
            }

            /// <summary>
            /// Both out lists hold ToExtendedString() forms of ranges: rangesWithNameChange
            /// collects ranges whose name or workbook changed, rangesWithDataChange ranges whose
            /// location, values or contents must be re-sent. Exceptions inside any mode are logged
            /// and leave the lists partly filled.
            /// </summary>
            public  static void                          RefreshPriravioRanges(RefreshRangeMode Mode, Microsoft.Office.Interop.Excel.Workbook wb, Microsoft.Office.Interop.Excel.Worksheet wsh, Microsoft.Office.Interop.Excel.Range trg, out List<string> rangesWithNameChange, out List<string> rangesWithDataChange, bool FromTimer = false, bool GetColor = true)
            {
                  rangesWithNameChange = null;
                  rangesWithDataChange = null;

                  // In-place workbooks return with both lists left null rather than empty, so
                  // callers must test for null.
                  if (wb.IsInplace)
                  {
                        return;
                  }

                  rangesWithNameChange = new List<string>();
                  rangesWithDataChange = new List<string>();
                  PriravioRangeManager mrm = null;
                  string oldname = "";
                  try
                  {
                              switch (Mode)
                              {
                                    // Reports every known range of the workbook in the name list,
                                    // filling the manager first if needed.
                                    case RefreshRangeMode.getAllWorkbookRanges:
                                          {
                                                        mrm = FillPriravioRangeManager(wb);
                                                        foreach (PriravioRange mr in mrm.PriravioRanges.Values)
                                                        {
                                                              rangesWithNameChange.Add(mr.ToExtendedString());
                                                        }
                                          }
                                          break;

                                    case RefreshRangeMode.checkWorkbookName:
                                          {
                                                        // Finds the manager holding this exact workbook
                                                        // object; if the workbook's FullName differs from
                                                        // the stored path (for example after saving under a
                                                        // new name) the new path is stored and every range
                                                        // whose workbook check with true reports a
                                                        // difference is listed as renamed.
                                                        foreach (PriravioRangeManager testmrm in RangeManagers.Values)
                                                        {
                                                              if (testmrm.wb == wb)
                                                              {
                                                                    if (wb.FullName != testmrm.workbookName)
                                                                    {
                                                                          oldname = testmrm.workbookName;
                                                                          testmrm.workbookName = wb.FullName;
                                                                          foreach (PriravioRange mr in testmrm.PriravioRanges.Values)
                                                                          {
                                                                                if (mr.isWorkbookDifferent(true))
                                                                                {
                                                                                      rangesWithNameChange.Add(mr.ToExtendedString());
                                                                                }
                                                                          }
                                                                    }

                                                                    break;
                                                              }
                                                        }
                                                        // Re-keys the registry entry from the old path to
                                                        // the new one; Add comes before Remove, so if a
                                                        // manager is already registered under the new path,
                                                        // Add throws, the outer catch logs it and the old
                                                        // key stays.
                                                        if (oldname != "" && RangeManagers.ContainsKey(oldname))
                                                        {
                                                              mrm = RangeManagers[oldname];
                                                              RangeManagers.Add(mrm.workbookName, mrm);
                                                              RangeManagers.Remove(oldname);
                                                        }
                                          }
                                          break;

                                    case RefreshRangeMode.checkNamesAndLocation:
                                          {
                                                        mrm = FillPriravioRangeManager(wb);
                                                        foreach (PriravioRange mr in mrm.PriravioRanges.Values)
                                                        {
                                                              // The name check is first made with false; when the
                                                              // location check with true also finds a change the
                                                              // range goes in both lists, otherwise the name check
                                                              // is repeated with true and the range goes only in
                                                              // the name list.
                                                              if (mr.isNameDifferent(false))
                                                              {
                                                                    if (mr.isLocationDifferent(true))
                                                                    {
                                                                          rangesWithNameChange.Add(mr.ToExtendedString());
                                                                          rangesWithDataChange.Add(mr.ToExtendedString());
                                                                    }
                                                                    else
                                                                    {
                                                                          mr.isNameDifferent(true);
                                                                          rangesWithNameChange.Add(mr.ToExtendedString());
                                                                    }
                                                              }
                                                              else if (mr.isLocationDifferent(true))
                                                              {
                                                                    rangesWithDataChange.Add(mr.ToExtendedString());
                                                              }

                                                        }
                                          }
                                          break;

                                    case RefreshRangeMode.checkValues:
                                          {
                                                        mrm = FillPriravioRangeManager(wb);
                                                        foreach (PriravioRange mr in mrm.PriravioRanges.Values)
                                                        {
                                                              // Timer-driven refreshes skip ranges whose
                                                              // NamedSource starts with "Pivot" and handle those
                                                              // starting with "Table" against list objects; calls
                                                              // not from the timer send every range straight to
                                                              // the value check below.
                                                              if (FromTimer && mr.NamedSource != null)
                                                              {
                                                                    // Skip all ranges taken from a Pivot since they get refreshed by Excel itself and we waste time.......
                                                                    if (mr.NamedSource.IndexOf("Pivot") == 0)
                                                                    {
                                                                          continue;
                                                                    }

                                                                    // Handle all ranges taken from a ListObject and remove the extra check (below)
                                                                    if (mr.NamedSource.IndexOf("Table") == 0)
                                                                    {
                                                                          bool normalcheck = false;
                                                                          // Drops the first six characters, the five of
                                                                          // "Table" plus one more, so a source such as
                                                                          // "Table_Sales" leaves "Sales" to compare with each
                                                                          // list object's name.
                                                                          string lostr = mr.NamedSource.Substring(6);

                                                                          // Only list objects on the active sheet are
                                                                          // searched, whichever worksheet wsh names, so a
                                                                          // table on another sheet is not matched and its
                                                                          // range falls through to the value check.
                                                                          Microsoft.Office.Interop.Excel.Worksheet actwsh = Globals.MainExcelAddIn.apEx.ActiveSheet;
                                                                          foreach (Microsoft.Office.Interop.Excel.ListObject lo in actwsh.ListObjects)
                                                                          {
                                                                                if (lo.Name == lostr)
                                                                                {
                                                                                      Microsoft.Office.Interop.Excel.Range lorange = MainExcelAddIn.GetPriravioTableRange(lo);
                                                                                      string addr = lorange.get_Address(Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing);

                                                                                      // Both the unquoted and the quoted sheet form are
                                                                                      // accepted; for sheet Data and address $A$1:$C$10
                                                                                      // these are "=Data!$A$1:$C$10" and
                                                                                      // "='Data'!$A$1:$C$10", and only when the name's
                                                                                      // RefersTo equals neither is the table treated as
                                                                                      // moved.
                                                                                      string lastref = "=" + actwsh.Name + "!" + addr;
                                                                                      string currref = "='" + actwsh.Name + "'!" + addr;

                                                                                      if (mr.NameObject.RefersTo != lastref && mr.NameObject.RefersTo != currref)
                                                                                      {
                                                                                            string comment = mr.NameObject.Comment;
                                                                                            // The location text is rewritten only when the
                                                                                            // comment has the "~MGGRH" marker followed later by
                                                                                            // a "Location" label; without them the name is left
                                                                                            // alone and the value check below still runs.
                                                                                            int indexMGUID = comment.IndexOf("~MGGRH");
                                                                                            int indexLocationLabel = indexMGUID < 0 ? -1 : comment.IndexOf("Location", indexMGUID);

                                                                                            if (indexLocationLabel > 0)
                                                                                            {
                                                                                                  int indexLastChangeLabel = comment.IndexOf("Last Changed ", indexLocationLabel);

                                                                                                  // The name is pointed at the table's current range
                                                                                                  // first, so RefersToLocal in the rebuilt comment
                                                                                                  // gives the new address.
                                                                                                  mr.NameObject.RefersTo = lorange;
                                                                                                  // The comment keeps everything before the "Location"
                                                                                                  // label, puts in "Location ", the new local
                                                                                                  // reference and "~~\n", and then keeps everything
                                                                                                  // from the "Last Changed " label onward, dropping
                                                                                                  // the old address.
                                                                                                  comment = comment.Substring(0, indexLocationLabel) + "Location " + mr.NameObject.RefersToLocal + "~~\n" + comment.Substring(indexLastChangeLabel, comment.Length - indexLastChangeLabel);
                                                                                                  mr.NameObject.Comment = comment;

                                                                                                  // Because Excel and the listobject messes up the range like we do....
                                                                                                  rangesWithDataChange.Add(mr.ToExtendedString());
                                                                                                  // A re-pointed table range is already reported as a
                                                                                                  // data change, so it skips the value check to avoid
                                                                                                  // a second entry.
                                                                                                  normalcheck = true;
                                                                                            }
                                                                                      }
                                                                                      break;
                                                                                }
                                                                          }

                                                                          // The active-sheet wrapper is released whether or
                                                                          // not a list object matched.
                                                                          PriravioExcelRibbon.ForceReleaseComObject(actwsh, false);
                                                                          if (normalcheck)
                                                                          {
                                                                                continue;
                                                                          }
                                                                    }
                                                              }

                                                              // A null wsh checks the values of all ranges in the
                                                              // workbook; otherwise only ranges whose worksheet
                                                              // equals wsh are checked, with GetColor passed on to
                                                              // the data comparison.
                                                              if (wsh == null || mr.Rng.Worksheet == wsh)
                                                              {
                                                                    if (mr.isDataDifferent(true, GetColor))
                                                                    {
                                                                          rangesWithDataChange.Add(mr.ToExtendedString());
                                                                    }
                                                              }
                                                        }
                                          }
                                          break;
                                    // Updates and reports only ranges on worksheet wsh whose
                                    // referred range overlaps trg, as found by
                                    // Application.Intersect; an exception for one range, such as
                                    // from a name whose reference cannot be resolved, skips just
                                    // that range.
                                    case RefreshRangeMode.CheckExactRange:
                                          {
                                                      mrm = FillPriravioRangeManager(wb);
                                                      foreach (PriravioRange mr in mrm.PriravioRanges.Values)
                                                      {
                                                            try
                                                            {
                                                                  if (mr.NameObject.RefersToRange.Worksheet != wsh)
                                                                  {
                                                                        continue;
                                                                  }

                                                                  if (Globals.MainExcelAddIn.Application.Intersect(mr.NameObject.RefersToRange, trg) != null)
                                                                  {
                                                                        // The range is updated before its ToExtendedString
                                                                        // form is taken, so the reported string reflects the
                                                                        // new contents.
                                                                        mr.Update(true,true);
                                                                        rangesWithDataChange.Add(mr.ToExtendedString());
                                                                  }
                                                            }
                                                            catch
                                                            {

                                                            }
                                                      }
                                          }
                                          break;

                              }
                  }
                  catch (Exception ex)
                  {
                              Logger.LogError("Error refreshing priravio range", ex);
                  }
            }

            /// <summary>
            /// Exact key lookup by range name; a workbook with no manager, an unknown name or any
            /// exception during lookup gives null.
            /// </summary>
            public  static PriravioRange                    getPriravioRange(Microsoft.Office.Interop.Excel.Workbook wb, string RangeName)
            {
                  PriravioRange res = null;
                  try
                  {
                        PriravioRangeManager mrm = getPriravioRangeManager(wb);
                        if (mrm != null && mrm.PriravioRanges.ContainsKey(RangeName))
                        {
                              res = mrm.PriravioRanges[RangeName];
                        }
                  }
                  catch
                  {

                  }
                  return res;
            }

            /// <summary>
            /// The GUID is tried first and the name only when no range has that GUID, so a GUID
            /// match wins even when another range has the requested name.
            /// </summary>
            public  static PriravioRange                    getPriravioRangeOnGuidOrName(Microsoft.Office.Interop.Excel.Workbook wb, string RangeName, string Guid)
            {
                  PriravioRange res = null;
                  try
                  {
                        res = getPriravioRangeOnGuid(wb, Guid);
                        if (res == null)
                        {
                              PriravioRangeManager mrm = getPriravioRangeManager(wb);
                              if (mrm != null && mrm.PriravioRanges.ContainsKey(RangeName))
                              {
                                    res = mrm.PriravioRanges[RangeName];
                              }
                        }
                  }
                  catch
                  {

                  }
                  return res;
            }

            /// <summary>
            /// Linear scan of the manager's ranges returning the first whose RangeGuid equals the
            /// given GUID; no match or an exception gives null.
            /// </summary>
            public static PriravioRange getPriravioRangeOnGuid(Microsoft.Office.Interop.Excel.Workbook wb, string Guid)
            {
                  PriravioRange res = null;
                  try
                  {
                        PriravioRangeManager mrm = getPriravioRangeManager(wb);
                        if (mrm != null)
                        {
                              foreach (KeyValuePair<string, PriravioRange> kvp in mrm.PriravioRanges)
                              {
                                    PriravioRange cmr = (PriravioRange)kvp.Value;
                                    if (cmr.RangeGuid == Guid)
                                    {
                                          res = cmr;
                                          break;
                                    }
                              }
                        }
                  }
                  catch { }

                  return res;

            }

            /// <summary>
            /// Goes through the string overload, so the workbook must be registered or open under
            /// that exact path; an unknown path or a name already present leaves the dictionary
            /// unchanged, and the first range added under a name is kept.
            /// </summary>
            public static void addPriravioRange(string workbookname, PriravioRange mr)
            {
                  PriravioRangeManager mrm = getPriravioRangeManager(workbookname);
                  if (mrm != null && !mrm.PriravioRanges.ContainsKey(mr.RangeName))
                  {
                        getPriravioRangeManager(workbookname).PriravioRanges.Add(mr.RangeName, mr);
                  }
            }

            /// <summary>
            /// An unknown path is ignored; otherwise the manager's CleanUp releases its ranges and
            /// removes its own registry entry.
            /// </summary>
            public  static void                          RemoveRangeManager(string workbookname)
            {
                  if (RangeManagers.ContainsKey(workbookname))
                  {
                        RangeManagers[workbookname].CleanUp();
                  }
            }

            /// <summary>
            /// Cleans up every registered manager; i is the index being cleaned and c counts
            /// attempts, so the loop ends when the registry runs out or after 1000 attempts.
            /// </summary>
            public  static void                          Cleanup()
            {
                  int i = 0;
                  int c = 0;
                  try
                  {
                        while (RangeManagers.Count > i && c < 1000)
                        {
                              try
                              {
                                    // A successful CleanUp removes the entry at index i, so the
                                    // next manager shifts into the same index and the continue
                                    // retries i unchanged; the finally block still runs on
                                    // continue, so c counts each attempt.
                                    KeyValuePair<string, PriravioRangeManager> kvp = RangeManagers.ElementAt(i);
                                    ((PriravioRangeManager)kvp.Value).CleanUp();
                                    continue;
                              }
                              catch
                              {
                                    // When a manager's cleanup throws, it may still be in the
                                    // registry, so the index moves past it instead of retrying it
                                    // forever.
                                    i++;
                              }
                              finally
                              {
                                    c++;
                              }
                        }
                  }
                  catch {}
            }

            /// <summary>
            /// After this the manager is empty, its workbook reference is released and it is no
            /// longer registered; a later lookup for the same workbook creates and fills a new
            /// manager.
            /// </summary>
            public void CleanUp()
            {
                  // Kill off those ranges. Right off a cliff. Muhahhaha!
                  foreach (KeyValuePair<string, PriravioRange> kvp in currentPriravioRanges)
                  {
                        // Null entries in the dictionary are skipped rather than cleaned.
                        if (kvp.Value != null)
                        {
                              kvp.Value.cleanup();
                        }
                  }
                  // Clearing after the loop keeps the dictionary unchanged while it is being
                  // enumerated.
                  currentPriravioRanges.Clear();
                  PriravioExcelRibbon.ForceReleaseComObject(wb, false);
                  RangeManagers.Remove(workbookName);
            }

            /// <summary>
            /// Registry key of this manager; it changes when the checkWorkbookName refresh sees the
            /// workbook under a new path.
            /// </summary>
            private string workbookName;
            private Microsoft.Office.Interop.Excel.Workbook wb;
            /// <summary>
            /// Internal so other classes in the add-in can read or reset it and force the next
            /// FillPriravioRangeManager call to walk the names again.
            /// </summary>
            internal bool rangePopulated;
            private SortedDictionary<string, PriravioRange> currentPriravioRanges;


      }
}
