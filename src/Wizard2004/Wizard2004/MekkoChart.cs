/*
 * Runs a chart wizard session as a modal dialog and returns its results through out parameters.
 * StartMekko opens diagnostic logging, logs the startup arguments, builds an InitChart from the
 * input bytes and settings, runs it, then shows a MainForm built from its result over the caller's
 * window. The form is held in two static fields so the finally blocks can copy its output and
 * metafile buffers on success, then dispose it and clear the fields. GetChartData separately turns
 * a chart data string into an object array using fixed defaults.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;


using SYROREL.Utils;
using SYROREL.Utils.Debugging;

namespace Wizard2004
{
	public class MekkoChart
	{
		/// <summary>
		/// Static, so one value is shared by all instances and calls. It holds the same object as
		/// m_mainForm, typed as a Form so it can be shown and disposed.
		/// </summary>
		private static Form m_chartForm;
		private static IMainForm m_mainForm;

		public MekkoChart()
		{
		}

		public bool StartMekko(Form chartForm, byte[] inputData, 
			float height, float width, string office, string presentationType,
			Int32 backgroundColor, string backgroundIntensity, string paperSize, 
			string powerpointVersion, Int64 lLanguageID,
			string fullName, ExcelData excelData, out Int64 outputDataLength, out byte[] outputData, 
			out Int64 metafileBufferLength, out byte[] metafileBuffer)
		{
			// Stays false unless the dialog ends with OK or a serializable backstop exception is
			// caught. The finally below reads it to decide whether to copy outputs.
			bool fSuccess = false;

			#region Startup local variables and setup WinForms

			// Out parameters must be assigned on every path, so a failure leaves zero lengths and
			// null buffers.
			outputDataLength = 0;
			outputData = null;
			metafileBufferLength = 0;
			metafileBuffer = null;

			RuntimeUserMessage.SilentMode = false;

			// Has to run before any form or control is created for visual styles to apply.
			Application.EnableVisualStyles();

			#endregion

			// At this point Start doing the work...
			do
			{	
				#region Setup internal variables
				try
				{
					// Setup diagnostic logging
					SetupPerfmonDiagnostics();

					OutputStartupValues("Mekko Chart Startup", height, width, office, presentationType,
						backgroundColor, backgroundIntensity, powerpointVersion, 
						lLanguageID, fullName);

					Application.DoEvents();
					
					// A null inputData throws here, and the general catch handles it as a failure.
					Logger.LogInfo("Mekko Thread Begin", String.Format("Create Temp File Info Arrays inputData.Length = {0}", inputData.Length));

					InitChart newChart = new InitChart(inputData, height, width, office, presentationType,
						backgroundColor, backgroundIntensity, paperSize, powerpointVersion, lLanguageID, fullName,
						excelData, Thread.CurrentThread.CurrentUICulture, null);

					DebugControl.performanceMonitor.stopLogging = true;

					SessionUI.MainWindow = null;
					newChart.Start();

					// Now continue to the main wizard screen
					m_chartForm = new MainForm(newChart.result, 0, null, 0, null);
					m_chartForm.ShowInTaskbar = false;
					m_mainForm = m_chartForm as IMainForm;
					SessionUI.Terminator = m_mainForm;

					// And now check the user's response.
					m_chartForm.ShowDialog(chartForm);
					// ShowDialog blocks until the form closes, so FormResult holds the user's
					// final choice.
					fSuccess = m_mainForm.FormResult == WizardResultEnum.OKEnum;

					// The finally blocks still run before control returns, so the out parameters
					// are filled and the form is disposed first.
					return (fSuccess);
				}
				catch (WizardBackstopException e)
				{
					// A serializable backstop exception counts as success, so the outputs the form
					// already holds are still copied out.
					if (e.Serializable == true)
					{
						fSuccess = true;
					}
					else
					{
						fSuccess = false;
					}
				}
				catch (Exception e)
				{
					string sErrorMessage = e.Message;
					// The error goes only to the log, and this path shows the user no message.
					Logger.LogInfo("Mekko Thread End", sErrorMessage);
					fSuccess = false;
				}
				finally
				{
					try
					{
						// Outputs are copied only on success. Any exception while reading them
						// lands in the handler below, which logs and shows it and turns the result
						// into a failure.
						if (fSuccess == true)
						{
							outputDataLength = m_mainForm.OutputDataLength;
							outputData = m_mainForm.OutputData;

							metafileBufferLength = m_mainForm.MetafileBufferLength;
							metafileBuffer = (byte[]) m_mainForm.MetafileBuffer;

							Logger.LogInfo("MekkoChart", String.Format("Leaving with a SUCCESS. OutputData {0} bytes", outputDataLength));
							Logger.LogInfo("MekkoMetafileBuffer", String.Format("Leaving with a SUCCESS. metafileBufferLength {0} bytes", metafileBufferLength));
						}
					}
					catch (Exception e)
					{
						#region Handle exceptions while exiting
						fSuccess = false;

						string sDetails = Logger.GenerateExceptionMessage(e);
						Logger.LogError("startChart()", sDetails);
						RuntimeUserMessage.DisplayUserMessage(sDetails, Resources.ChartWizard_Error_Handling_Err);
						#endregion
					}
					finally
					{
						#region Abnormal exits, such as using X to close chart
						// Here we are trying to prevent memory leaks, esp. for applications
						// that start up chart multiple times.
						IMainForm mf = m_mainForm;
						// save form so we can dispose of it
						Form oldMainForm = m_chartForm;

						// Null out statics, which may live from app run to app run
						m_chartForm = null;
						// Clearing the statics lets the disposed form be collected between
						// repeated calls.
						m_mainForm = null;

						// mf is null when the form was never created, so there is nothing to
						// dispose.
						if (mf != null)
						{
							IChartPolicy cp = mf.ChartPolicy;

							// Explicitly cleanup the form
							oldMainForm.Dispose();
						}
						#endregion
					}
				}
				#endregion
			} while (false);

			#region Cleanup Diagnostics
			// Reached only after one of the catch blocks ran, because the try returns directly
			// once the dialog closes.
			try
			{
				Logger.LogTitleInfo("End of process", System.DateTime.Now.ToString());

				Logger.CloseDiagnostics();
			}
			catch (Exception e)
			{
				RuntimeUserMessage.DisplayUserMessage(Logger.GenerateExceptionMessage(e), Resources.ChartWizard_Logger_Close);
			}
			#endregion

			return (fSuccess);
		}

		static bool SetupPerfmonDiagnostics()
		{
			try
			{
				StringBuilder sb = new StringBuilder(1000);
				// Plain concatenation, so CustomDataPath must end with a path separator for the
				// log to land under its Charts folder.
				string sPerfmonDiagnosticsFileName = Settings.Current.CustomDataPath + @"Charts\Diagnostics\PerformanceMonitor.log";

				Logger.SetTraceLevel(Settings.Current.LogLevel);
				Logger.AppendDiagnosticsFile(sPerfmonDiagnosticsFileName);
				Logger.LogTitleInfo("Setup Performance Monitor", DateTime.Now.ToString());

				try
				{
					// A failure to set the monitor mode is swallowed, so setup still returns true.
					DebugControl.performanceMonitor.Enabled = Settings.Current.PerformanceMonitorMode;
				}
				catch
				{
				}

				return true;
			}
			catch (UnauthorizedAccessException)
			{
				Logger.LogWindowsApplicationEvent(Resources.ChartWizard_AccessException_PerfMon, EventLogEntryType.Error);
				// Failures go to the Windows application event log; the caller ignores the
				// returned flag.
				return false;
			}
			catch (Exception e)
			{
				Logger.LogWindowsApplicationEvent(Resources.ChartWizard_Exception_PerfMon + e.GetType(), EventLogEntryType.Error);
				return false;
			}
		}

		static void OutputStartupValues (string startupTitle, float height, float width, string office, string presentationType,
			Int32 backgroundColor, string backgroundIntensity, string powerpointVersion, 
			Int64 lLanguageID, string fullName)
		{
			string _hexColor = "";
			// Only the local copy of office changes, so the caller still passes the empty string
			// to InitChart. The " Default" suffix marks the substitution in the log, so an empty
			// office logs as the default office name followed by " Default".
			if (office == "")
			{
				office = Settings.Current.DefaultOffice;
				_hexColor = " Default";
			}
			Logger.LogInfo("Startup", startupTitle);
			Logger.LogInfo("Height, Width", height + ", " + width);
			Logger.LogInfo("ChartPolicyFactory, _gOfc", office + _hexColor);
			Logger.LogInfo("PresentationType", presentationType);
			Logger.LogInfo("Color, Bkgrd", backgroundColor.ToString());
			Logger.LogInfo("Intensity, None, _gInIntensityWhite ", backgroundIntensity);
			Logger.LogInfo("ChartPolicyFactory, _gVerPPT", powerpointVersion);
			Logger.LogInfo("ChartPolicyFactory + _gLang", lLanguageID.ToString());
			Logger.LogInfo("ChartPolicyFactory, _gsUser, _gsDomain", fullName);
			Logger.LogInfo("WizardVersion", new StringBuilder(Assembly.GetAssembly(typeof(AboutPriravioDialog)).GetName().Version.ToString()).ToString());
		}

		public static object[,] GetChartData(String chartData)
		{
			// An empty string yields a 0 by 0 array without parsing, and a null string throws when
			// Length is read.
			if (chartData.Length == 0)
			{
				return new Object[0, 0];
			}
			// The text is passed as UTF-8 bytes together with the white-label defaults for
			// intensity, paper size, office and PowerPoint version.
			return ChartPolicyFactory.LoadChartDataArray(Encoding.UTF8.GetBytes(chartData),
				WhiteLabelDefaults.DefaultChartBkgrdIntensity, WhiteLabelDefaults.DefaultChartPaperSize,
				WhiteLabelDefaults.DefaultOffice, 0xffffff, WhiteLabelDefaults.DefaultPowerPointVersion, 
				5L, 5L);
		}

		private delegate bool ChartFormCallback(FormWindowState formWindowState, IChartPolicy cartPolicy, long outputDataLength, byte[] outputData, long meteflieBufferLength, byte[] metafileBuffer);

		private delegate void VoidAction();
		private delegate void ChartCompletedCallback();
	}
}
