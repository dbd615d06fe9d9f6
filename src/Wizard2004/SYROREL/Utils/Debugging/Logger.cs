using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Text;

using Wizard2004;

namespace SYROREL.Utils.Debugging
{
 /// <summary>
 /// Does Error/Debug logging to file(s) and the Windows event viewer; logging level can be adjusted via SetTraceLevel.
 /// </summary>
 public class Logger
 {
  /// <summary>
  /// 5 MB (5 * 1024 * 1024). An appended file at or above this size is emptied before use.
  /// </summary>
  private const long MAXLOGFILESIZE = 5242880;
  private static string ConsultLog = Resources.Consult_WizardDiagnostics_file;
  
  /// <summary>
  /// Until SetTraceLevel is called only errors are written, and Warning, Info and Verbose calls
  /// write nothing. AutoFlush pushes each line to the files immediately.
  /// </summary>
  static Logger()
  {
   ts = new TraceSwitch("ts", "");
   ts.Level = TraceLevel.Error;
   Trace.AutoFlush = true;
  }

  private static string FormatException(Exception ex)
  {
   string exMessage = ex.Message;                            // The Error message or string
   string exAssembly = "\n    Assembly:" + ex.Source;            // The assembly where the exception is generated
   string exMethod = "\n    Method:";
   if (ex.TargetSite != null)
    exMethod += ex.TargetSite.ToString();                // Name of the method where the exception is generated
   string exStackTrace = "\n    Stack Trace:" + ex.StackTrace;      // Name of the function that calls the function to genearte the exception,

   StringBuilder formatedException = new StringBuilder();
   formatedException.Append(exMessage);
   formatedException.Append(exAssembly);
   formatedException.Append(exMethod);
   formatedException.Append(exStackTrace);

   return formatedException.ToString();
  }

  public static string GenerateExceptionMessage(Exception ex)
  {
   string message = String.Empty;
   // Walks the inner-exception chain from the outermost exception inward, writing one formatted
   // block per exception separated by newlines.
   while (ex != null)
   {
    string msg = FormatException(ex);

    if (message.Length == 0)
    {
     message = msg;
    }
    else
    {
     message = message + "\n" + msg;
    }
    ex = ex.InnerException;
   }
   return message;
  }


  /// <summary>
  /// Sets the level of debugging output to the specified level,
  /// which can be Off, Error, Warning, Info or Verbose.
  /// </summary>
  /// <param name="level"></param>
  public static void SetTraceLevel(TraceLevel level)
  {
   ts.Level = level;
  }

  /// <summary>
  /// Returns the current debug output level.
  /// </summary>
  /// <returns></returns>
  public static TraceLevel GetTraceLevel()
  {
   return ts.Level;
  }

  /// <summary>
  /// Called at startup. Creates a file to which debugging output will be sent. Whether output is sent there will be determined
  /// by the current trace level.
  /// </summary>
  /// <param name="filename"></param>
  public static void CreateDiagnosticsFile(string filename)
  {
   // FileMode.Create empties any existing file, and FileShare.ReadWrite lets the file be opened
   // elsewhere while tracing. The listener is kept so CloseDiagnostics can remove it.
   outputFileListener = new TextWriterTraceListener(new FileStream(filename, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite), filename);
   Trace.Listeners.Add(outputFileListener);
   // Points users to the most recently opened diagnostics file.
   ConsultLogInfo = ConsultLog + filename;
  }

  /// <summary>
  /// Appends Our error, verbose and debug messages to the given diagnostics file.
  /// </summary>
  /// <param name="filename">File where trace is written to.</param>
  public static void AppendDiagnosticsFile(string filename)
  {
   // Unlike CreateDiagnosticsFile, this keeps the existing content while it stays under
   // MAXLOGFILESIZE.
   FileStream traceFs = new FileStream(filename, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
   if (traceFs.Length < MAXLOGFILESIZE)
   {
    traceFs.Seek(0, SeekOrigin.End);
   }
   else
   {
    // reset the file length to 0 if the current file size exceeds the maximum log file size
    traceFs.SetLength(0);
   }
   // This listener is not stored, so it is closed only by Trace.Close in CloseDiagnostics.
   TextWriterTraceListener traceListener = new TextWriterTraceListener(traceFs, filename);
   Trace.Listeners.Add(traceListener);//trace is from System.Diagnostics.Trace
   ConsultLogInfo = ConsultLog + filename;
  }

  public static bool CloseDiagnostics()
  {
   bool closed = true;
   try
   {
    Trace.Flush();
    if (outputFileListener != null)
    {
     Trace.Listeners.Remove(outputFileListener);
     outputFileListener.Close();
    }
   }
   catch
   {
    closed = false;
   }
   finally
   {
    // Trace.Close runs even if removing the listener fails, and it closes every remaining
    // listener.
    Trace.Close();
   }
   return closed;
  }

  public static bool LogError(string category, string message)
  {
   try
   {
    // WriteLineIf writes "category: message". The leading tab indents entries under LogTitleInfo
    // lines, which have no tab. False is returned only when writing throws, and a suppressed level
    // still returns true.
    Trace.WriteLineIf(ts.TraceError, message, "\t" + category);
    Trace.Flush();
   }
   catch
   {
    return false;
   }
   return true;
  }

  public static bool LogError(string category, string message, bool important)
  {
   // Unimportant errors are dropped but still report success.
   if (important)
   {
    try
    {
     Trace.WriteLineIf(ts.TraceError, message, "\t" + category);
     Trace.Flush();
    }
    catch
    {
     return false;
    }
   }
   return true;
  }

  public static bool LogDebugMessage(string message)
  {
   return true;
  }


  public static bool LogError(string category, Exception exp)
  {
   try
   {
    Trace.WriteLineIf(ts.TraceError, GenerateExceptionMessage(exp), "\t" + category);
    Trace.Flush();
   }
   catch
   {
    return false;
   }
   return true;
  }

  public static bool LogWarning(string category, string message)
  {
   try
   {
    Trace.WriteLineIf(ts.TraceWarning, message, "\t" + category);
    Trace.Flush(); // since tracing is usually end-of-program activity, need to flush here.
   }
   catch
   {
    return false;
   }
   return true;
  }

  public static bool LogInfo(string category, string message)
  {
   try
   {
    Trace.WriteLineIf(ts.TraceInfo, message, "\t" + category);
    Trace.Flush(); // since tracing is usually end-of-program activity, need to flush here.
   }
   catch
   {
    return false;
   }
   return true;
  }

  public static bool LogTitleInfo(string category, string message)
  {
   try
   {
    Trace.WriteLineIf(ts.TraceInfo, message, category);
    Trace.Flush(); // since tracing is usually end-of-program activity, need to flush here.
   }
   catch
   {
    return false;
   }
   return true;
  }

  public static bool LogVerbose(string category, string message)
  {
   try
   {
    Trace.WriteLineIf(ts.TraceVerbose, message, "\t" + category);
    Trace.Flush(); // since tracing is usually end-of-program activity, need to flush here.
   }
   catch
   {
    return false;
   }
   return true;
  }

  public static bool LogWindowsApplicationEvent(string message, EventLogEntryType entryType)
  {
   // The event is written under an existing source with a fixed ID. Any failure is swallowed and
   // true is always returned.
   const string eventSource = "MsiInstaller";
   const int    eventID = 11728;

   try
   {
    EventLog.WriteEntry(eventSource, message, entryType, eventID);
   }
   catch
   {
   }
   return true;
  }

  private static TraceSwitch ts = null;
  private static TextWriterTraceListener outputFileListener = null;
  public static string ConsultLogInfo;
 }


 public class DebugControl
 {
     public DebugControl()
     {
     }

     public static PerformanceMonitor performanceMonitor = new PerformanceMonitor();
 };
}
