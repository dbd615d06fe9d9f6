/*
 * Static entry points take a serialized chart and the host presentation's settings, and return new
 * chart data and a metafile through out parameters, each with its length. StartWizard loads the
 * chart on a worker thread and runs an interactive main form; the form's result decides whether
 * the form's buffers are copied into the outputs. The other chart entry points load the chart on
 * the calling thread and pass it to a single SaveUpdate call, with no form. They follow much the
 * same order: start the session, clear the outputs, set up logging, initialize SessionUI, do the
 * work, dispose the chart policy, shut the session down, then write the end-of-session log and
 * close diagnostics. The form references, SessionUI, Session, Settings and the logger are all
 * static, so overlapping calls would share one state.
 */
using System;
using System.Windows.Forms;
using System.IO;
using SYROREL;

using Microsoft.Win32;
using SYROREL.Utils.Debugging;
using System.Drawing;
using System.Threading;
using System.Reflection;
using System.Text;

namespace Wizard2004
{
	using ChartFactory;

	/// <summary>
	/// The class that encapsulate the UI invocation of the core methods
	/// </summary>
	public class ChartWizard
	{
		/// <summary>
		/// Returns the path of this module
		/// </summary>
		/// <returns></returns>
		private static string GetModulePath()
		{
			// Any failure while reading or parsing the assembly location yields an empty string
			// rather than an exception, so UpdateChart can store an empty
			// Settings.LoadingLocation.
			try 
			{
				// CodeBase is a URI string for the assembly file, so it goes through Uri to get
				// its path part instead of being used as a file path directly.
				string codeBase = System.Reflection.Assembly.GetExecutingAssembly().CodeBase;
				// AbsolutePath keeps percent escapes, so they are decoded after the directory is
				// taken. For a code base ending in /My%20Tools/wiz.dll, the directory part ends in
				// My%20Tools and is returned ending in My Tools.
				return Uri.UnescapeDataString(Path.GetDirectoryName(new Uri(codeBase).AbsolutePath));
			}
			catch (Exception) 
			{
				return String.Empty;	
			}
		}

		/// <summary>
		/// reference to the main form object
		/// provides access to the main form methods
		/// </summary>
		private static System.Windows.Forms.Form mainForm = null;

		/// <summary>
		/// reference to the main form interface
		/// provides access to the form member variables and methods
		/// </summary>
		private static IMainForm chartMainForm = null;

		public static FormWindowState mainFormState = FormWindowState.Maximized;

		/// <summary>
		/// default constructor
		/// </summary>
		public ChartWizard()
		{
		}

		/// <summary>
		/// This method can only been called as a result of a successful getdata
		/// Since this method won't be called by the macro, it doen't set the form result based on the flag as we do to
		/// the getdata
		/// </summary>
		public static void ShutdownWizard()
		{
			// Works only while StartWizard's form is running. The static reference is null before
			// the form is built and is cleared in StartWizard's finally block, so a call at any
			// other time throws NullReferenceException.
			chartMainForm.Shutdown();
		}

		/// <summary>
		/// hide the chartwizard window without exiting
		/// </summary>
		public static void HideWizard()
		{
			// Hides without closing, so Application.Run in StartWizard keeps its message loop and
			// does not return until the form closes. It has the same null precondition as
			// ShutdownWizard.
			mainForm.Visible = false;
			mainForm.Hide();
		}

		/// <summary>
		/// This method is ONLY for testing. Launces the ChartWizard as a standalone
		/// using the Default chart parameters
		/// </summary>
		[STAThread]
		public static void StartWizardStandAlone()
		{
			long dataLen;
			byte[] data;
			long metaLen;
			byte[] metafile;

			// Fixed presentation settings for the test run, passed unchanged into StartWizard.
			int width = 18256;
			int height = 9287;
			string office = "2003";
			string presentationType = "PowerPointX";
			int backGroundColor = 16777215;
			string backGroundIntensity = "Normal";
			string paperSize = "US_LETTER_PAPER_8_1_2_BY_11_INCHS";
			string powerPointVersion = "2003";
			long lLanguageId = 1033; // Current Ui Language Id
			string FullName = "PowerPointX\\Office 11\\Default.pot";

			// Null inputData means InitChart starts without an existing chart. The bool result and
			// all four out values are received only to satisfy the signature and are then dropped.
			StartWizard(null,
				height,
				width, 
				office, 
				presentationType,
				backGroundColor,
				backGroundIntensity,
				paperSize,
				powerPointVersion,
				lLanguageId,
				FullName, 
				out dataLen,
				out data,
				out metaLen, 
				out metafile);
		}

		/// <summary>
		/// This method is called before the start of the new chart build process
		/// </summary>
		/// <param name="inputData"></param>
		/// <param name="height"></param>
		/// <param name="width"></param>
		/// <param name="office"></param>
		/// <param name="presentationType"></param>
		/// <param name="backgroundColor"></param>
		/// <param name="backgroundIntensity"></param>
		/// <param name="powerpointVersion"></param>
		/// <param name="outputData"></param>
        [STAThread]
        public static bool StartWizard(
			byte[] inputData,
			long height,
			long width, 
			string office, 
			string presentationType,
			int backgroundColor,
			string backgroundIntensity,
			string paperSize,
			string powerpointVersion,
			long lLanguageID,
			string fullName,
			out long outputDataLength,
			out byte[] outputData,
			out long metafileBufferLength,
			out byte[] metafileBuffer)
		{
			// The single result flag; the finally block also uses it to decide whether the form's
			// buffers are copied into the out parameters.
			bool isValidChart = false;
			// Declared outside the try so that the finally block can see the loader thread and
			// abort it if it is still running.
			Thread thdInitChart = null;
			#region InitializeSession
			SessionUI.InitializeSession();
			// Outputs are zeroed first, so every early exit hands back length 0 and null buffers;
			// this includes a failed license check and any thrown exception.
			outputDataLength = 0;
			outputData = null;
			metafileBufferLength = 0;
			metafileBuffer = null;
			// Dividing by 65536 takes the upper 16 bits of the language value, and the remainder
			// keeps the lower 16 bits.
			long rightShift16Bits = 65536;
			/// at this point SYROREL.Log.Application is not functional til ModuleName is obtained from Session.
			if (lLanguageID > rightShift16Bits)
			{
				// Example: 131081 is 2 * 65536 + 9, so the UI culture id becomes 2 and lLanguageID
				// becomes 9. A value of 65536 or less is not greater, so it stays whole and the UI
				// culture is untouched.
				int uiLcid = (int)(lLanguageID / rightShift16Bits);
				lLanguageID = lLanguageID % rightShift16Bits;
                // This line sits before the try block. An id that CultureInfo rejects throws here
                // and escapes StartWizard to the caller, with no cleanup or logging.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(uiLcid);
            }
            // User messages are shown on this interactive path; the batch entry points below set
            // SilentMode to true instead.
            RuntimeUserMessage.SilentMode = false;
            #endregion // InitializeSession

            Application.EnableVisualStyles();
			thdInitChart = null;

			try
			{
                // Initialize logging
                InitializeLogging();
                // A failed license check returns false at once. The finally blocks still dispose
                // and shut the session down, but the end-of-session log lines after them are
                // skipped because the return leaves the method.
                if (!new SecurityLibrary.Security().CheckLicense(false, false))
                    return false;
                Logger.LogInfo("Wizard program entering.", "StartWizard");
                logChartInformation("in desktop", height, width, office, presentationType, backgroundColor, backgroundIntensity, powerpointVersion, lLanguageID, fullName);
                System.Windows.Forms.Application.DoEvents();
                // Logs 0 for null input instead of dereferencing it.
                Logger.LogInfo("Wizard preprocessing", "Input chart data size: " + (inputData != null ? inputData.Length : 0) + " bytes");
                SessionUI.Initialize();
                // Application.OleRequired initializes OLE on this thread before the form that will
                // use it is created.
                Application.OleRequired();
                //get data from PowerPoint
                Thread.CurrentThread.SetApartmentState(ApartmentState.STA);
                // Height and width are narrowed from long to float. CurrentUICulture already
                // reflects any culture set from the upper bits of the language id above.
                InitChart initThread = new InitChart(inputData, (float)height,
                        (float)width,
                        office,
                        presentationType,
                        backgroundColor,
                        backgroundIntensity,
                        paperSize,
                        powerpointVersion,
                        lLanguageID,
                        fullName,
                        System.Threading.Thread.CurrentThread.CurrentUICulture);
                DebugControl.performanceMonitor.stopLogging = true;
                // Initiate chart reading on a separate thread
                thdInitChart = new Thread(initThread.Start);

                //Setting Thread UI culture according to Session Culture
                thdInitChart.CurrentUICulture = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentUICulture.LCID);
                // The loader runs alongside the form being built on this thread. MainForm is
                // handed the same initThread.result object that the loader fills in, so both share
                // it while the thread is alive.
                thdInitChart.Start();
                // One MainForm instance is stored in both static fields. The Form reference serves
                // Run, Hide and Dispose; the IMainForm reference serves shutdown, the result, the
                // output buffers and the chart policy.
                chartMainForm = (IMainForm)(mainForm = new MainForm(initThread.result, 0, null, 0, null));

                SessionUI.Terminator = chartMainForm;
                // Unhandled exceptions on the form's message loop go to
                // WizardBackstopErrorHandler. The WizardBackstopException it throws leaves
                // Application.Run and is caught below, where its Serializable flag becomes the
                // result.
                Application.ThreadException += new
                ThreadExceptionEventHandler(WizardBackstopErrorHandler);

                // Without a chart policy the form is never shown and the result is false.
                if (chartMainForm.ChartPolicy != null)
                {
                    // Blocks until the form's message loop ends. Only FormResultOK counts as
                    // success afterwards.
                    Application.Run(mainForm);
                    Application.DoEvents();
                    isValidChart = chartMainForm.FormResult == WizardResultEnum.FormResultOK;
                }
                else
                    isValidChart = false;
			}
			catch (WizardBackstopException wbe)
			{
				// Either successful operation or 
				//the user has canceled the exception which is recoverable (under user's will)
				if (wbe.Serializable)
					isValidChart = true;
				else
					isValidChart = false;
			}
			catch (Exception exp)
			{
				// Any other exception is logged only with its message, at info level, and the
				// result is false.
				string messageString = exp.Message;
				Logger.LogInfo("Wizard Error Handling Exc", messageString);
				isValidChart = false;
			}
			finally
			{
				try
				{
					// A loader thread still running when the wizard ends is aborted, so it does
					// not keep working through the session shutdown below.
					if (thdInitChart != null)
						if (thdInitChart.IsAlive)
							thdInitChart.Abort();
					// Buffers are read from the form only on success, which includes a backstop
					// exception whose Serializable flag is true. Otherwise the zeroed outputs set
					// at the start remain.
					if (isValidChart)
					{
						outputDataLength = chartMainForm.OutputDataLength;
						outputData = chartMainForm.OutputData;
						metafileBufferLength = chartMainForm.MetafileBufferLength;
						metafileBuffer = chartMainForm.MetafileBuffer;
                        Logger.LogInfo("Wizard chart policy data size", outputDataLength.ToString() + " Bytes");
                        // Example of the format: a metafile length of 2048 is logged as 2048.00
                        // Bytes.
                        Logger.LogInfo("Wizard chart meta file size", string.Format("{0:0.00} Bytes", metafileBufferLength));
                    }
				}
				catch (Exception exp)
				{
					// A failure while copying turns the whole call into a failure, even if the
					// form finished OK. The error is both logged and shown to the user.
					isValidChart = false;
					string strExceptionMessage = SYROREL.Utils.Debugging.Logger.GenerateExceptionMessage(exp);
					Logger.LogError("Wizard Error Handling Exc", strExceptionMessage);
					RuntimeUserMessage.DisplayUserMessage(strExceptionMessage, Resources.ChartWizard_Error_Handling_Err);
				}
				finally
				{
                    // Local copies are taken so the statics can be cleared first. From here on,
                    // ShutdownWizard and HideWizard see null rather than a form about to be
                    // disposed.
                    IMainForm currentChartMainForm = chartMainForm;
                    Form currentMainForm = mainForm;
					// These static members are set to null.
					mainForm = null;
					chartMainForm = null;

					IChartPolicy chartPolicy2 = null;
                    if (currentChartMainForm != null)
                    {
                        // The chart policy is read from the form before the form is disposed, then
                        // disposed separately. A null form skips both steps.
                        chartPolicy2 = currentChartMainForm.ChartPolicy;
                        currentMainForm.Dispose();
                        if (chartPolicy2 != null)
                        {
                            chartPolicy2.Dispose();
                            chartPolicy2 = null;
                        }
                    }
                    // SessionUI.ShutDown and Application.Exit run on every path out of the try,
                    // including the license-failure return.
                    SessionUI.ShutDown();
                    Application.Exit();
				}
			}
			// Runs only when the method did not return earlier. A failure while closing
			// diagnostics is shown to the user but does not change the result.
			try
			{
                Logger.LogTitleInfo("=========End of Session=========", DateTime.Now.ToString());
                Logger.CloseDiagnostics();
			}
			catch (Exception exp)
			{
				RuntimeUserMessage.DisplayUserMessage(SYROREL.Utils.Debugging.Logger.GenerateExceptionMessage(exp), Resources.ChartWizard_Logger_Close);
			}
			return isValidChart;
		}

		/// <summary>
		/// This method is called to change the color of objects in a PowerPoint chart to black and white
		/// </summary>
		/// <param name="inputData"></param>
		/// <param name="height"></param>
		/// <param name="width"></param>
		/// <param name="office"></param>
		/// <param name="presentationType"></param>
		/// <param name="backgroundColor"></param>
		/// <param name="backgroundIntensity"></param>
		/// <param name="powerpointVersion"></param>
		/// <param name="outputData"></param>
		/// <returns></returns>
        [STAThread]
		public static bool ChangeColor(
			byte[] inputData,
			long height,
			long width, 
			string office, 
			string presentationType,
			int backgroundColor,
			string backgroundIntensity,
			string paperSize,
			string powerpointVersion,
			long lLanguageID,
			string fullName,
			out long outputDataLength,
			out byte[] outputData,
			out long metafileBufferLength,
			out byte[] metafileBuffer
			)
		{
			// Uses the same session, logging and shutdown sequence as StartWizard, but without a
			// form or worker thread. The chart is loaded on the calling thread and converted once.
			bool isValidChart = false;
			IChartPolicy chartPolicy = null;
            Application.OleRequired();

            RuntimeUserMessage.SilentMode = true;
            SessionUI.InitializeSession();
			outputDataLength = 0;
			outputData = null;
			metafileBufferLength = 0;
			metafileBuffer = null;
			chartPolicy = null;
            // Initialize logging
            InitializeLogging();

            // Three nested tries. The innermost maps each exception kind to a result; the middle
            // finally always disposes the policy and shuts the session down; the outer catch
            // reports failures from SessionUI.Initialize or from that cleanup.
            try
            {
                SessionUI.Initialize();
                try
                {
                    try
                    {
                        logChartInformation("in ChangeColor", height, width, office, presentationType, backgroundColor, backgroundIntensity, powerpointVersion, lLanguageID, fullName);

                        // Color substitution is switched on for both the load and the conversion.
                        // It is switched back off only on the normal path, so the catch blocks
                        // below leave it true.
                        Session.ColorSubstitution = true;
                        // Initialize Session memebers
                        InitChart initObj = new InitChart(inputData,
                                (float)height,
                                (float)width,
                                office,
                                presentationType,
                                backgroundColor,
                                backgroundIntensity,
                                paperSize,
                                powerpointVersion,
                                lLanguageID,
                                fullName,
                                System.Threading.Thread.CurrentThread.CurrentUICulture);
                        // Load chart data
                        initObj.Start();
                        // Update the chart policy
                        chartPolicy = initObj.result.chartPolicy;
                        // A null policy skips conversion, leaving isValidChart false and the
                        // outputs as they were cleared above.
                        if (chartPolicy != null)
                        {
                            // ConvertChartToBW fills all four outputs directly, and its return
                            // value becomes the result. ChartXmlConverter.WriteChart is passed in
                            // as a delegate argument.
                            isValidChart = SaveUpdate.ConvertChartToBW(
                                chartPolicy,
                                out outputDataLength,
                                out outputData,
                                out metafileBufferLength,
                                out metafileBuffer,
                                ChartXmlConverter.WriteChart);
                        }
                        Session.ColorSubstitution = false;
                    }
                    catch (WizardUnrecoverableException wuEx)
                    {
                        // Unrecoverable errors are logged together with the exception; the user is
                        // shown only the ConsultLogInfo text under the unrecoverable-error
                        // caption.
                        Logger.LogError("unrecoverable wizard exception", wuEx);
                        RuntimeUserMessage.DisplayUserMessage(Logger.ConsultLogInfo, Resources.Unrecoverable_Wizard_Error);
                        isValidChart = false;
                    }
                    catch (WizardRecoverableException wrEx)
                    {
                        // Yes calls ChartPolicyRestore with Header1_Form and reports success; No
                        // reports failure. Neither branch refills the outputs, so they keep
                        // whatever the conversion wrote before it threw, starting from zero and
                        // null. The exception is logged after the prompt.
                        if (RuntimeUserMessage.DisplayUserMessage(
                                Resources.Do_you_want_to_go_back_to_the_,
                            MessageBoxButtons.YesNo,
                                MessageBoxIcon.Error)
                            == DialogResult.Yes)
                        {
                            Session.ChartPolicyRestore("Header1_Form", false);
                            isValidChart = true;
                        }
                        else
                            isValidChart = false;
                        Logger.LogError("wizard exception", wrEx);
                    }
                    catch (SystemException sysEx)
                    {
                        // The first matching catch wins, so the wizard-specific types must stay
                        // above SystemException, ApplicationException and Exception. These last
                        // three only show a message through ProcessException and write no log
                        // entry.
                        ProcessException("system exception", sysEx);
                        isValidChart = false;
                    }
                    catch (ApplicationException appEx)
                    {
                        ProcessException("application exception", appEx);
                        isValidChart = false;
                    }
                    catch (Exception exp)
                    {
                        ProcessException("unclassified exception", exp);
                        isValidChart = false;
                    }
                }
                finally
                {
                    // Disposal happens whatever the outcome. chartPolicy is still null if loading
                    // failed before the assignment.
                    if (chartPolicy != null)
                        chartPolicy.Dispose();
                    SessionUI.ShutDown();
                    Application.Exit();
                }
            }
			catch (Exception exp)
			{
				// Reached when SessionUI.Initialize or the cleanup above throws. The result stays
				// at whatever the inner code set, which is false by default.
				string strExceptionMessage = SYROREL.Utils.Debugging.Logger.GenerateExceptionMessage(exp);
				Logger.LogError("Wizard Change Color Error Handling Exc", strExceptionMessage);
				RuntimeUserMessage.DisplayUserMessage(strExceptionMessage, Resources.ChartWizard_Error_Handling_Err);
			}
			finally
			{
				try
				{
                    // Writes the closing banner and closes the log that InitializeLogging opened;
                    // it runs even after the outer catch.
                    Logger.LogTitleInfo("=========End of Session=========", DateTime.Now.ToString());
                    Logger.CloseDiagnostics();
				}
				catch (Exception exp)
				{
					RuntimeUserMessage.DisplayUserMessage(SYROREL.Utils.Debugging.Logger.GenerateExceptionMessage(exp), Resources.ChartWizard_Logger_Close);
				}

			}

			return isValidChart;
		}

        
        /// <summary>
        /// This method is called to update an Excel generated chart object in PPT (as an OLE object)
        /// </summary>
        /// <param name="inputData"></param>
        /// <param name="height"></param>
        /// <param name="width"></param>
        /// <param name="office"></param>
        /// <param name="presentationType"></param>
        /// <param name="backgroundColor"></param>
        /// <param name="backgroundIntensity"></param>
        /// <param name="powerpointVersion"></param>
        /// <param name="outputData"></param>
        /// <returns></returns>
        [STAThread]
        public static bool ExcelUpdate(
            byte[] inputData,
            long height,
            long width, 
            string office, 
            string presentationType,
            int backgroundColor,
            string backgroundIntensity,
            string paperSize,
            string powerpointVersion,
            long lLanguageID,
            string fullName,
            out long outputDataLength,
            out byte[] outputData,
            out long metafileBufferLength,
            out byte[] metafileBuffer
            )
        {
            // Same structure as ChangeColor, but the loaded chart goes through
            // SaveUpdate.UpdateChartExcelLink with a new LinkToExcel instead of the color
            // conversion.
            bool isValidChart = false;
            IChartPolicy chartPolicy = null;
            Application.OleRequired();

            SessionUI.InitializeSession();
            RuntimeUserMessage.SilentMode = true;
            outputDataLength = 0;
            outputData = null;
            metafileBufferLength = 0;
            metafileBuffer = null;
            // Initialize logging
            InitializeLogging();

            try
            {
                SessionUI.Initialize();
                try
                {
                    try
                    {
                        logChartInformation("in ExcelUpdate", height, width, office, presentationType, backgroundColor, backgroundIntensity, powerpointVersion, lLanguageID, fullName);

                        // Initialize Session memebers
                        InitChart initObj = new InitChart(inputData,
                                (float)height,
                                (float)width,
                                office,
                                presentationType,
                                backgroundColor,
                                backgroundIntensity,
                                paperSize,
                                powerpointVersion,
                                lLanguageID,
                                fullName,
                                System.Threading.Thread.CurrentThread.CurrentUICulture);

                        // Load chart data
                        initObj.Start();
                        // Update the chart policy
                        chartPolicy = initObj.result.chartPolicy;
                        // The grid is 1000 by 1000, which is one million string references,
                        // roughly 4 to 8 MB depending on pointer size, allocated on each call. The
                        // two 999 values are passed to the spreadsheet manager as they stand.
                        string[,] array2D = new string[1000, 1000];
                        if (chartPolicy != null)
                        {
                            // Form the 2D array
                            SessionUI.SpreadSheet = new ConverterSpreadSheetManager(array2D, 999, 999, chartPolicy);
                            // The spreadsheet manager and the presentation's full name are placed
                            // in shared session state before the update call. That call itself
                            // receives only the policy, the outputs, the writer and the link
                            // object.
                            Session.Presentation.FullName = fullName;
                            isValidChart = SaveUpdate.UpdateChartExcelLink(
                                chartPolicy, 
                                out outputDataLength, 
                                out outputData, 
                                out metafileBufferLength, 
                                out metafileBuffer, 
                                ChartXmlConverter.WriteChart,
                                new LinkToExcel());
                        }
                    }
                    catch (WizardUnrecoverableException wuEx)
                    {
                        // Exception handling from here on mirrors ChangeColor, case for case.
                        Logger.LogError("unrecoverable wizard exception", wuEx);
                        RuntimeUserMessage.DisplayUserMessage(Logger.ConsultLogInfo, Resources.Unrecoverable_Wizard_Error);
                        isValidChart = false;
                    }
                    catch (WizardRecoverableException wrEx)
                    {
                        if (RuntimeUserMessage.DisplayUserMessage(
                            Resources.Do_you_want_to_go_back_to_the_,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Error)
                            == DialogResult.Yes)
                        {
                            Session.ChartPolicyRestore("Header1_Form", false);
                            isValidChart = true;
                        }
                        else
                            isValidChart = false;
                        Logger.LogError("wizard exception", wrEx);
                    }
                    catch (SystemException sysEx)
                    {
                        ProcessException("system exception", sysEx);
                        isValidChart = false;
                    }
                    catch (ApplicationException appEx)
                    {
                        ProcessException("application exception", appEx);
                        isValidChart = false;
                    }
                    catch (Exception exp)
                    {
                        ProcessException("unclassified exception", exp);
                        isValidChart = false;
                    }
                }
                finally
                {
                    if (chartPolicy != null)
                        chartPolicy.Dispose();
                    SessionUI.ShutDown();
                    Application.Exit();
                }
            }
            catch (Exception exp)
            {
                string strExceptionMessage = SYROREL.Utils.Debugging.Logger.GenerateExceptionMessage(exp);
                Logger.LogError("Wizard Change Color Error Handling Exc", strExceptionMessage);
                RuntimeUserMessage.DisplayUserMessage(strExceptionMessage, Resources.ChartWizard_Error_Handling_Err);
            }
            finally
            {
                try
                {
                    Logger.LogTitleInfo("=========End of Session=========", DateTime.Now.ToString());
                    Logger.CloseDiagnostics();
                }
                catch (Exception exp)
                {
                    RuntimeUserMessage.DisplayUserMessage(SYROREL.Utils.Debugging.Logger.GenerateExceptionMessage(exp), Resources.ChartWizard_Logger_Close);
                }

            }

            return isValidChart;
        }
        
        /// <summary>
        /// This method is called to regenerate a PowerPoint graph chart that was generated from a 
        /// Microsoft-Excel filled spreadsheet
        /// </summary>
        /// <param name="inputData"></param>
        /// <param name="height"></param>
        /// <param name="width"></param>
        /// <param name="office"></param>
        /// <param name="presentationType"></param>
        /// <param name="backgroundColor"></param>
        /// <param name="backgroundIntensity"></param>
        /// <param name="powerpointVersion"></param>
        /// <param name="outputData"></param>
        /// <returns></returns>
        [STAThread]
        public static bool UpdateChart(
            byte[] inputData,
            long height,
            long width,
            string office,
            string presentationType,
            int backgroundColor,
            string backgroundIntensity,
            string paperSize,
            string powerpointVersion,
            long lLanguageID,
            string fullName,
            out long outputDataLength,
            out byte[] outputData,
            out long metafileBufferLength,
            out byte[] metafileBuffer
            )
        {
            // Regenerates an existing chart on the calling thread. Unlike the other batch paths,
            // it first records the module directory as the loading location and turns off sizing
            // the chart to match the shape.
            bool isValidChart = false;
            IChartPolicy chartPolicy = null;

            Application.OleRequired();
            // Set before InitializeSession runs. An empty string returned by GetModulePath is
            // stored as it is.
            Settings.LoadingLocation = GetModulePath();

            SessionUI.InitializeSession();
            RuntimeUserMessage.SilentMode = true;

            outputDataLength = 0;
            outputData = null;
            metafileBufferLength = 0;
            metafileBuffer = null;
            // Initialize logging
            InitializeLogging();
            
            try
            {
                SessionUI.Initialize();
                try
                {
                    try
                    {
                        logChartInformation("in UpdateChart", height, width, office, presentationType, backgroundColor, backgroundIntensity, powerpointVersion, lLanguageID, fullName);

                        // Initialize Session memebers
                        InitChart initObj = new InitChart(inputData,
                                (float)height,
                                (float)width,
                                office,
                                presentationType,
                                backgroundColor,
                                backgroundIntensity,
                                paperSize,
                                powerpointVersion,
                                lLanguageID,
                                fullName,
                                System.Threading.Thread.CurrentThread.CurrentUICulture);

                        // Set before initObj.Start, so the setting is already in effect while the
                        // chart is loaded.
                        Settings.Current.ChartSizeSameAsShape = false;
                        // Load chart data
                        initObj.Start();
                        // Update the chart policy
                        chartPolicy = initObj.result.chartPolicy;
                        if (chartPolicy != null)
                        {
                            // Get the version
                            Assembly assembly = Assembly.GetAssembly(typeof(AboutPriravioDialog));
                            System.Version productVersion = assembly.GetName().Version;

                            System.Version productUsedAtChartCreation = null;
                            // Uses the modified version when it is non-empty, otherwise the
                            // created version. A null ModifiedVersion is not equal to the empty
                            // string, so null is used as it is.
                            string versionString = chartPolicy.ModifiedVersion == "" ? chartPolicy.CreatedVersion : chartPolicy.ModifiedVersion;
                            try
                            {
                                productUsedAtChartCreation = new Version(versionString);
                            }
                            catch { } // Will only be thrown if it is empty

                            // Add entry to conversion history if the version used at chart creation is unknown or older than 6
                            if (productUsedAtChartCreation == null ||
                                productUsedAtChartCreation.Major < 6)
                                chartPolicy.GetConversionHistory().Add("Converted with Mekko Graphics " + DateTime.Now.ToString() + " from version " + versionString);

                            Logger.LogInfo("conversion with Mekko Uk", "started");
                            // The output buffers and their lengths come straight from
                            // SaveUpdate.UpdateChart, and its return value alone sets
                            // isValidChart.
                            isValidChart = SaveUpdate.UpdateChart(
                                chartPolicy,
                                out outputDataLength,
                                out outputData,
                                out metafileBufferLength,
                                out metafileBuffer,
                                ChartXmlConverter.WriteChart,
                                true);
                            Logger.LogInfo("Wizard metafile", "metafile size: " + metafileBufferLength.ToString());
                        }
                    }
                    catch (WizardUnrecoverableException wuEx)
                    {
                        // Exception handling from here on mirrors ChangeColor.
                        Logger.LogError("unrecoverable wizard exception", wuEx);
                        RuntimeUserMessage.DisplayUserMessage(Logger.ConsultLogInfo, Resources.Unrecoverable_Wizard_Error);
                        isValidChart = false;
                    }
                    catch (WizardRecoverableException wrEx)
                    {
                        if (RuntimeUserMessage.DisplayUserMessage(
                            Resources.Do_you_want_to_go_back_to_the_,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Error)
                            == DialogResult.Yes)
                        {
                            Session.ChartPolicyRestore("Header1_Form", false);
                            isValidChart = true;
                        }
                        else
                            isValidChart = false;
                        Logger.LogError("wizard exception", wrEx);
                    }
                    catch (SystemException sysEx)
                    {
                        ProcessException("system exception", sysEx);
                        isValidChart = false;
                    }
                    catch (ApplicationException appEx)
                    {
                        ProcessException("application exception", appEx);
                        isValidChart = false;
                    }
                    catch (Exception exp)
                    {
                        ProcessException("unclassified exception", exp);
                        isValidChart = false;
                    }
                }
                finally
                {
                    if (chartPolicy != null)
                        chartPolicy.Dispose();
                    SessionUI.ShutDown();
                    System.Windows.Forms.Application.Exit();
                }
            }
            catch (Exception exp)
            {
                string strExceptionMessage = SYROREL.Utils.Debugging.Logger.GenerateExceptionMessage(exp);
                Logger.LogError("Wizard Change Color Error Handling Exc", strExceptionMessage);
                RuntimeUserMessage.DisplayUserMessage(strExceptionMessage, Resources.ChartWizard_Error_Handling_Err);
            }
            finally
            {
                try
                {
                    Logger.LogTitleInfo("=========End of Session=========", DateTime.Now.ToString());
                    Logger.CloseDiagnostics();
                }
                catch (Exception exp)
                {
                    RuntimeUserMessage.DisplayUserMessage(SYROREL.Utils.Debugging.Logger.GenerateExceptionMessage(exp), Resources.ChartWizard_Logger_Close);
                }

            }

            return isValidChart;
		}

        [STAThread]
        public static bool ConvertToNewChart(
            byte[] inputData,
            long height,
            long width,
            string office,
            string presentationType,
            int backgroundColor,
            string backgroundIntensity,
            string paperSize,
            string powerpointVersion,
            long lLanguageID,
            string fullName,
            out long outputDataLength,
            out byte[] outputData,
            out long metafileBufferLength,
            out byte[] metafileBuffer
            )
        {
            // Builds a chart policy from the input bytes through CreateChartPolicy, attaches the
            // spreadsheet manager, then converts the chart in a single
            // SaveUpdate.ConvertToNewChart call.
            bool isValidChart = false;
            IChartPolicy chartPolicy = null;
            Application.OleRequired();

            RuntimeUserMessage.SilentMode = true;
            SessionUI.InitializeSession();
            outputDataLength = 0;
            outputData = null;
            metafileBufferLength = 0;
            metafileBuffer = null;
            chartPolicy = null;
            // Initialize logging
            InitializeLogging();
            try
            {
                SessionUI.Initialize();
                try
                {
                    try
                    {
                        logChartInformation("in ConvertToNewChart", height, width, office, presentationType, backgroundColor, backgroundIntensity, powerpointVersion, lLanguageID, fullName);

                        // Arguments are matched by position: paperSize lands in
                        // CreateChartPolicy's fontScale parameter, powerpointVersion is not
                        // passed, additionalInfo is null, and the long height and width convert
                        // implicitly to float. Null or empty input gives a null policy, so the
                        // method returns false with empty outputs.
                        chartPolicy = CreateChartPolicy(inputData, height, width, office, presentationType,
                            backgroundColor, backgroundIntensity, paperSize, lLanguageID, fullName, null);
                        // Uses the same 1000 by 1000 grid and 999 bounds as ExcelUpdate, stored in
                        // shared SessionUI state for the conversion.
                        string[,] array2D = new string[1000, 1000];
                        if (chartPolicy != null)
                        {
                            // Form the 2D array
                            SessionUI.SpreadSheet = new ConverterSpreadSheetManager(array2D, 999, 999, chartPolicy);
                            isValidChart = SaveUpdate.ConvertToNewChart(
                                chartPolicy, out outputDataLength, out outputData,
                                    out metafileBufferLength, 
                                    out metafileBuffer, ChartXmlConverter.WriteChart);
                        }
                    }
                    catch (WizardUnrecoverableException wuEx)
                    {
                        // Exception handling from here on mirrors ChangeColor.
                        Logger.LogError("unrecoverable wizard exception", wuEx);
                        RuntimeUserMessage.DisplayUserMessage(Logger.ConsultLogInfo, Resources.Unrecoverable_Wizard_Error);
                        isValidChart = false;
                    }
                    catch (WizardRecoverableException wrEx)
                    {
                        if (RuntimeUserMessage.DisplayUserMessage(
                            Resources.Do_you_want_to_go_back_to_the_,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Error)
                            == DialogResult.Yes)
                        {
                            Session.ChartPolicyRestore("Header1_Form", false);
                            isValidChart = true;
                        }
                        else
                            isValidChart = false;
                        Logger.LogError("wizard exception", wrEx);
                    }
                    catch (SystemException sysEx)
                    {
                        ProcessException("system exception", sysEx);
                        isValidChart = false;
                    }
                    catch (ApplicationException appEx)
                    {
                        ProcessException("application exception", appEx);
                        isValidChart = false;
                    }
                    catch (Exception exp)
                    {
                        ProcessException("unclassified exception", exp);
                        isValidChart = false;
                    }
                }
                finally
                {
                    if (chartPolicy != null)
                        chartPolicy.Dispose();
                    SessionUI.ShutDown();
                    Application.Exit();
                }
            }
            catch (Exception exp)
            {
                string strExceptionMessage = SYROREL.Utils.Debugging.Logger.GenerateExceptionMessage(exp);
                Logger.LogError("Wizard Convert To New Chart Error Handling Exc", strExceptionMessage);
                RuntimeUserMessage.DisplayUserMessage(strExceptionMessage, Resources.ChartWizard_Error_Handling_Err);
            }
            finally
            {
                try
                {
                    Logger.LogTitleInfo("=========End of Session=========", DateTime.Now.ToString());
                    Logger.CloseDiagnostics();
                }
                catch (Exception exp)
                {
                    RuntimeUserMessage.DisplayUserMessage(SYROREL.Utils.Debugging.Logger.GenerateExceptionMessage(exp), Resources.ChartWizard_Logger_Close);
                }

            }

            return isValidChart;
        }

        [STAThread]
        public static bool ConvertChartFromXml(
            byte[] inputData,
            long height,
            long width,
            string office,
            string presentationType,
            int backgroundColor,
            string backgroundIntensity,
            string paperSize,
            string powerpointVersion,
            long lLanguageID,
            string fullName,
            out long outputDataLength,
            out byte[] outputData,
            out long metafileBufferLength,
            out byte[] metafileBuffer
            )
        {
            // Reads the input bytes as chart XML rather than through SaveConvert and the
            // stored-chart loader, then writes the result with a single SaveUpdate.SaveChartData
            // call.
            bool isValidChart = false;
            IChartPolicy chartPolicy = null;
            Application.OleRequired();

            RuntimeUserMessage.SilentMode = true;
            SessionUI.InitializeSession();
            outputDataLength = 0;
            outputData = null;
            metafileBufferLength = 0;
            metafileBuffer = null;
            chartPolicy = null;
            // Initialize logging
            InitializeLogging();
            try
            {
                SessionUI.Initialize();
                try
                {
                    try
                    {
                        logChartInformation("in ConvertChartFromXml", height, width, office, presentationType, backgroundColor, backgroundIntensity, powerpointVersion, lLanguageID, fullName);

                        // Switched off before the session's new-chart information and the chart
                        // are built from the caller's settings.
                        Settings.Current.EnforcedChartSizeSameAsShape = false;
                        // The session presentation is filled from the arguments first;
                        // LoadChartFromXml then receives the same values again inside a
                        // PresentationInfoX.
                        Session.InitNewChartInfoFromPPT(office, presentationType, paperSize, backgroundColor, backgroundIntensity,
                            width, height, lLanguageID, fullName);
                        // Null inputData throws NullReferenceException on inputData.Length; that
                        // is a SystemException, so the SystemException handler catches it and the
                        // result is false. The stream is disposed as soon as loading returns, so
                        // the loader must finish reading inside this block.
                        using (MemoryStream _stm = new MemoryStream(inputData, 0, inputData.Length))
                        {
                            // The PresentationInfoX gets an empty string and null after fullName,
                            // and powerpointVersion is not part of it.
                            chartPolicy = ChartPolicyFactory.LoadChartFromXml(_stm, false, null, new PresentationInfoX(office, presentationType, paperSize, backgroundColor, backgroundIntensity, width, height, lLanguageID, fullName, "", null), false, null);
                        }
                        if (chartPolicy != null)
                        {
                            Logger.LogInfo("mekkoconversion", "started");
                            // SaveChartData fills the four outputs from the loaded policy, and its
                            // return value becomes the result.
                            isValidChart = SaveUpdate.SaveChartData(
                                chartPolicy, out outputDataLength, out outputData,
                                    out metafileBufferLength, out metafileBuffer, ChartXmlConverter.WriteChart);
                            Logger.LogInfo("Wizard metafile", "metafile size: " + metafileBufferLength.ToString());
                        }
                    }
                    catch (WizardUnrecoverableException wuEx)
                    {
                        // Exception handling from here on mirrors ChangeColor.
                        Logger.LogError("unrecoverable wizard exception", wuEx);
                        RuntimeUserMessage.DisplayUserMessage(Logger.ConsultLogInfo, Resources.Unrecoverable_Wizard_Error);
                        isValidChart = false;
                    }
                    catch (WizardRecoverableException wrEx)
                    {
                        if (RuntimeUserMessage.DisplayUserMessage(
                            Resources.Do_you_want_to_go_back_to_the_,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Error)
                            == DialogResult.Yes)
                        {
                            Session.ChartPolicyRestore("Header1_Form", false);
                            isValidChart = true;
                        }
                        else
                            isValidChart = false;
                        Logger.LogError("wizard exception", wrEx);
                    }
                    catch (SystemException sysEx)
                    {
                        ProcessException("system exception", sysEx);
                        isValidChart = false;
                    }
                    catch (ApplicationException appEx)
                    {
                        ProcessException("application exception", appEx);
                        isValidChart = false;
                    }
                    catch (Exception exp)
                    {
                        ProcessException("unclassified exception", exp);
                        isValidChart = false;
                    }
                }
                finally
                {
                    if (chartPolicy != null)
                        chartPolicy.Dispose();
                    SessionUI.ShutDown();
                    Application.Exit();
                }
            }
            catch (Exception exp)
            {
                string strExceptionMessage = SYROREL.Utils.Debugging.Logger.GenerateExceptionMessage(exp);
                Logger.LogError("Wizard Convert To New Chart Error Handling Exc", strExceptionMessage);
                RuntimeUserMessage.DisplayUserMessage(strExceptionMessage, Resources.ChartWizard_Error_Handling_Err);
            }
            finally
            {
                try
                {
                    Logger.LogTitleInfo("=========End of Session=========", DateTime.Now.ToString());
                    Logger.CloseDiagnostics();
                }
                catch (Exception exp)
                {
                    RuntimeUserMessage.DisplayUserMessage(SYROREL.Utils.Debugging.Logger.GenerateExceptionMessage(exp), Resources.ChartWizard_Logger_Close);
                }

            }

            return isValidChart;
        }

        [STAThread]
		public static void ShowAboutDialog()
		{
			AboutDialog.ShowIt();
		}

		public static object [,] GetDataAsArray(
			byte[] inputData,
			long height,
			long width, 
			string office, 
			string presentationType,
			int backgroundColor,
			string backgroundIntensity,
			string paperSize,
			string powerpointVersion,
			long lLanguageID,
			string fullName,
			out long outputDataLength,
			out byte[] outputData,
			out long metafileBufferLength,
			out byte[] metafileBuffer)
		{
            // The chart and metafile outputs are only cleared; this path returns table data and
            // never chart bytes.
            outputDataLength = 0;
            outputData = null;
            metafileBufferLength = 0;
            metafileBuffer = null;
            // Unlike the other entry points, this skips InitializeSession and logging setup and
            // calls SessionUI.Initialize directly. SilentMode is set only after that call.
            SessionUI.Initialize();
            RuntimeUserMessage.SilentMode = true;
            // Null or empty input comes back as null.
            object[,] dataArray = LoadExistingChartDataAsArray(inputData, height, width, office, presentationType, backgroundColor, 
                                                backgroundIntensity, paperSize, lLanguageID, fullName);
            // ShutDown runs only when loading returns normally, because it is not inside a finally
            // block.
            SessionUI.ShutDown();
            return dataArray;
        }

        private static bool ResetSession(
            byte[] inputData,
            long height,
            long width, 
            string office, 
            string presentationType,
            int backgroundColor,
            string backgroundIntensity,
            string paperSize,
            string powerpointVersion,
            long lLanguageID,
            string fullName)
		{
            // Prepares a chart policy, either from the input bytes or, when there are none, as a
            // new chart built from the presentation settings, then sizes and styles it. The result
            // reports only whether this succeeded; the policy itself is not returned.
            bool isValidChart = false;
            IChartPolicy chartPolicy = null;
            SessionUI.InitializeSession();
            Logger.LogInfo("Wizard Modify VM", "Recreate/Repair the chart");
            DebugControl.performanceMonitor.StartWatch("reset session");
            try
            {
                // Initialize the reference ui units
                Application.OleRequired();
                // Non-empty input loads the stored chart. If CreateChartPolicy returns null
                // because of an invalid chart type, chartPolicy.Size below throws; the catch turns
                // that into a message and false.
                if (inputData != null && inputData.Length != 0)
                {
                    DebugControl.performanceMonitor.StartWatch("chart policy time");
                    chartPolicy = CreateChartPolicy(
                        inputData, height, width, office, presentationType,
                        backgroundColor, backgroundIntensity, paperSize, lLanguageID, fullName, null);
                    DebugControl.performanceMonitor.StopWatchAndLog("stop chart policy");
                }
                else
                {
                    // Session members are to re-initialized since this operation is from outside
                    Session.InitNewChartInfoFromPPT(
                        office, presentationType, paperSize, backgroundColor, backgroundIntensity,
                        width, height, lLanguageID, fullName);
                    // A null new chart returns false at once, which skips the final reset-session
                    // timer log.
                    chartPolicy = (IChartPolicy)SessionUI.CreateNewChart();
                    if (chartPolicy == null)
                        return false;
                }
                // The chart size is computed by the session presentation from the width and height
                // passed in.
                chartPolicy.Size = Session.Presentation.CalculateChartSize(width, height);

                // GetChartStyle is given the policy's current style and its return value replaces
                // it; InitializeChartData runs only after that assignment.
                DebugControl.performanceMonitor.StartWatch("chartPolicy.ChartStyle");
                // Get chart style from the device context
                chartPolicy.ChartStyle = Session.Presentation.GetChartStyle(
                    chartPolicy.ChartStyle);
                chartPolicy.InitializeChartData();
                DebugControl.performanceMonitor.StopWatchAndLog("chartPolicy.ChartStyle");

                Thread.CurrentThread.SetApartmentState(ApartmentState.STA);
                // Language id and full name are stored on the session presentation after the
                // policy exists, in both the loaded and the new-chart branch.
                Session.Presentation.PPLangID = lLanguageID;
                Session.Presentation.FullName = fullName;

                DebugControl.performanceMonitor.StartWatch("chartPolicy.ChartStyle computed");
                DebugControl.performanceMonitor.StopWatchAndLog("ChartPolicy");
                isValidChart = true;
            }
            catch (Exception exp)
            {
                // Any failure is logged, shown to the user with the initialization-error caption,
                // and reported as false.
                Logger.LogError("Wizard Error Initializing Chart", exp);
                RuntimeUserMessage.DisplayUserMessage(Logger.ConsultLogInfo, Resources.Initialization_Error_detected);
                isValidChart = false;
            }
            DebugControl.performanceMonitor.StopWatchAndLog("reset session");
            return isValidChart;
        }

        /// <summary>
        /// This method initializes the existing chart in the input data as a chartpolicy
        /// The handling here is the same as the one for the desktop code
        /// </summary>
        /// <param name="inputData"></param>
        /// <param name="height"></param>
        /// <param name="width"></param>
        /// <param name="office"></param>
        /// <param name="presentationType"></param>
        /// <param name="backgroundColor"></param>
        /// <param name="backgroundIntensity"></param>
        /// <returns></returns>
        internal static IChartPolicy CreateChartPolicy(
            byte[] inputData,
            float height,
            float width, 
            string office, 
            string presentationType,
            int backgroundColor,
            string backgroundIntensity,
            string fontScale,
            long lLanguageID,
            string FullName,
            string additionalInfo,
            string config = null
            )
        {
            byte[] inputDataUse = null;

            bool isLegacy;
            // Null or empty input yields null before any conversion, and the callers treat null as
            // no chart.
            if (inputData == null || inputData.Length == 0)
                return null;
            else
            {
                // SaveConvert brings the bytes to the current format and reports whether they were
                // legacy. The converted bytes are what gets loaded, and the legacy flag is stored
                // on the policy.
                isLegacy = SaveConvert(inputData, out inputDataUse);
                try
                {
                    IChartPolicy chartPolicy = ChartPolicyFactory.LoadExistingChart(inputDataUse,
                        office,
                        presentationType,
                        fontScale,
                        backgroundColor,
                        backgroundIntensity,
                        width,
                        height,
                        lLanguageID,
                        FullName,
                        additionalInfo,
						config
                        );
                    chartPolicy.IsLegacyConversion = isLegacy;

                    // Creating the full path for the Excel data source if not rooted
                    if (chartPolicy.ExcelDataSourceName != null && chartPolicy.ExcelDataSourceName != "" && !Path.IsPathRooted(chartPolicy.ExcelDataSourceName) && FullName != null && FullName != "")
                    {
                        // A relative spreadsheet source name is resolved against the
                        // presentation's folder and replaced only if that file exists. With
                        // FullName C:\Work\deck.pot and source data.xls, the candidate is
                        // C:\Work\data.xls. Path errors, such as invalid characters, are only
                        // logged and the original name is kept.
                        try{
                            string excelPath = Path.Combine(Path.GetDirectoryName(FullName), chartPolicy.ExcelDataSourceName);
                            if (File.Exists(excelPath))
                            {
                                chartPolicy.ExcelDataSourceName = Path.GetFullPath(excelPath);
                            }
                        }catch(Exception e)
                        {
                            Logger.LogError("Invlaid ExcelDataSourceName", e);
                        }
                    }

                    return chartPolicy;
                }
                catch (InvalidChartTypeException ici)
                {
                    // Only an invalid chart type is caught here: it is logged, shown to the user
                    // and turned into null. Any other load error propagates to the caller.
                    Logger.LogError("Invalid chart type", ici);
                    RuntimeUserMessage.DisplayUserMessage(ici.ToString(), Resources.Invalid_Chart_Type);
                    return null;
                }
            }
        }

        /// <summary>
        /// This method loads the chart data array from the input chart data and returns the array
        /// </summary>
        /// <param name="inputData"></param>
        /// <param name="height"></param>
        /// <param name="width"></param>
        /// <param name="office"></param>
        /// <param name="presentationType"></param>
        /// <param name="backgroundColor"></param>
        /// <param name="backgroundIntensity"></param>
        /// <returns></returns>
        private static object [,] LoadExistingChartDataAsArray(
            byte[] inputData,
            long height,
            long width, 
            string office, 
            string presentationType,
            int backgroundColor,
            string backgroundIntensity,
            string paperSize,
            long lLanguageID,
            string FullName)
        {
            IChartPolicy existingChart = null;
            object[,] tableArray;

            // Null or empty input returns null before anything is loaded or disposed.
            if (inputData == null || inputData.Length == 0)
                return null;

            byte[] inputDataUse = null;
            // The converted bytes feed a direct read of the data table. If that read gives null,
            // the full chart is loaded instead.
            SaveConvert(inputData, out inputDataUse);
            // This first attempt is outside the try, so an exception here goes straight to the
            // caller without the finally block's Application.Exit.
            tableArray = ChartPolicyFactory.LoadChartDataArray(inputDataUse,
                office,
                presentationType,
                paperSize,
                backgroundColor,
                backgroundIntensity,
                width,
                height);
            if (tableArray != null)
                return tableArray;

            try
            {
                // The original bytes are passed, so CreateChartPolicy runs SaveConvert on them a
                // second time. additionalInfo is an empty string here rather than null.
                existingChart = CreateChartPolicy(inputData, height, width, office,
                    presentationType, backgroundColor, backgroundIntensity, paperSize, lLanguageID, FullName, "");

                // The spreadsheet manager is attached before GetDataArray, as in the conversion
                // paths. A null policy leaves tableArray null, and null is returned.
                string[,] array2D = new string[1000, 1000];
                if (existingChart != null)
                {
                    // Form the 2D array
                    SessionUI.SpreadSheet = new ConverterSpreadSheetManager(array2D, 999, 999, existingChart);
                    tableArray = existingChart.GetDataArray();
                }
                return tableArray;
            }
            catch (Exception exp)
            {
                // Errors are logged by source and message and become a null array.
                Logger.LogError(exp.Source, exp.Message);
                return null;
            }
            finally
            {
                // The fallback policy is disposed and Application.Exit is called whether the
                // fallback succeeded or not.
                if (existingChart != null)
                    existingChart.Dispose();
                Application.Exit();
            }
        }

        /// <summary>
        /// This method displays the caption and message of any fully constructed exception instance passed in
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="e"></param>
        public static void ProcessException(string caption, System.Exception e)
        {
            // Only shows the formatted exception text under the given caption and writes no log
            // entry, so callers that want a log record write it themselves.
            RuntimeUserMessage.DisplayUserMessage(SYROREL.Utils.Debugging.Logger.GenerateExceptionMessage(e), caption);
        }

        /// <summary>
        /// WizardBackstopErrorHandler: this method is called when an exception is thrown in one of the Windows form "threads'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public static void WizardBackstopErrorHandler(object sender, ThreadExceptionEventArgs args)
        {
            // Remove the backstop handler in case the user decides to save
            Application.ThreadException -= new ThreadExceptionEventHandler(WizardBackstopErrorHandler);
            // Types are compared exactly rather than with is, so a subclass falls through to the
            // last branch. For example, an ArgumentException is a SystemException but is not equal
            // to typeof(SystemException), so it gets the unclassified message and the Choose
            // situation exception.
            Exception exp = (Exception)args.Exception;
            Type expType = exp.GetType();
            // Every branch except the recoverable one ends by throwing a WizardBackstopException.
            // That exception leaves Application.Run and reaches StartWizard's catch, where its
            // Serializable flag becomes the result.
            if (expType == typeof(WizardUnrecoverableException))
            {
                Logger.LogError("unrecoverable wizard exception", exp);
                RuntimeUserMessage.DisplayUserMessage(String.Format(Resources.An_unrecoverable_error_has_occ, Logger.ConsultLogInfo), Resources.Fatal_Error);
                // The false flag ends the wizard without output.
                throw new WizardBackstopException(@"WizardUnrecoverable", false);
            }
            if (expType == typeof(WizardRollbackableException))
            {
                Logger.LogError("The chart failed with Exception", exp);
                bool retVal = false;
                // Yes sets the thrown exception's flag to true, so StartWizard copies the form's
                // buffers out as a successful chart. No ends the wizard with false.
                if (RuntimeUserMessage.DisplayUserMessage(
                    String.Format(Resources.A_fatal_error_has_occured_The_, Environment.NewLine),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Error)
                    == DialogResult.Yes)
                    retVal = true;
                throw new WizardBackstopException("WizardRollbackable", retVal);
            }
            if (expType == typeof(WizardRecoverableException))
            {
                Logger.LogError("recoverable wizard exception", exp);
                RuntimeUserMessage.DisplayUserMessage(
                    Resources.An_recoverable_error_has_occur,
                    @"Recoverable Error");
                // Only this branch returns normally and resubscribes the handler, so the form
                // keeps running after the message is dismissed.
                Application.ThreadException += new ThreadExceptionEventHandler(WizardBackstopErrorHandler);
                return;
            }
            if (expType == typeof(ApplicationException))
            {
                Logger.LogError("Unclassified application exception", exp);
                RuntimeUserMessage.DisplayUserMessage(Resources.An_unclassified_application_ex, Resources.Unclassified_Application_Excep);
                throw new WizardBackstopException(@"ApplicationException", false);
            }
            else
                if (expType == typeof(SystemException))
                {
                    Logger.LogError("Unclassified System Exception", exp);
                    RuntimeUserMessage.DisplayUserMessage(Resources.An_unclassified_system_excepti, Resources.Unclassified_System_Exception);
                    throw new WizardBackstopException(@"SystemException", false);
                }
                else
                {
                    Logger.LogError("An unclassified exception has occurred", exp);
                    // This branch does not throw; control falls through to the final throw below.
                    RuntimeUserMessage.DisplayUserMessage(Resources.An_unclassified_exception_has_, Resources.Unclassified_Exception);
                }
            throw new WizardBackstopException(@"Choose situation", false);
        }

        /// <summary>
        /// Sets up the diagnostics log file and the performance monitor from the current settings
        /// </summary>
        /// <returns>true if logging could be initialized</returns>
        private static bool InitializeLogging()
        {
            // No caller in this class reads the result, so a logging failure lets the wizard carry
            // on, reported only through LogWindowsApplicationEvent.
            try
            {
                // Example: a CustomDataPath of C:\Data gives C:\Data\ChartWizard.log, because the
                // separator is always added.
                string logFile = Settings.Current.CustomDataPath + "\\ChartWizard.log";
                // The trace level is set before the file is attached, so the start banner is
                // filtered by the configured level.
                Logger.SetTraceLevel(Settings.Current.LogLevel);
                Logger.AppendDiagnosticsFile(logFile);
                Logger.LogTitleInfo("=========Start of Session=========", DateTime.Now.ToString());
                try
                {
                    // Its own catch keeps a failure in the performance monitor setting from
                    // failing the whole logging setup.
                    DebugControl.performanceMonitor.Enabled = Settings.Current.PerformanceMonitorMode;
                }
                catch { }
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                Logger.LogWindowsApplicationEvent("Access to the diagnostics log file was denied.", System.Diagnostics.EventLogEntryType.Error);
                return false;
            }
            catch (Exception exp)
            {
                Logger.LogWindowsApplicationEvent("Unable to initialize the diagnostics log: " + exp.GetType().ToString(), System.Diagnostics.EventLogEntryType.Error);
                return false;
            }
        }

        /// <summary>
        /// Converts the input chart data to the current chart format
        /// </summary>
        /// <param name="converterOutput">Chart data to convert</param>
        /// <param name="savedOutput">Converted chart data</param>
        /// <returns>true if the input was a legacy chart</returns>
        private static bool SaveConvert(byte[] converterOutput, out byte[] savedOutput)
        {
            // Null or empty input gives null output and false without calling the converter.
            // Otherwise the converter's legacy flag is returned and its bytes become savedOutput.
            bool _isLegacy = false;
            if (converterOutput == null || converterOutput.Length == 0)
            {
                savedOutput = null;
                return _isLegacy;
            }
            savedOutput = Converter.ConvertWizspec(converterOutput, out _isLegacy);
            return _isLegacy;
        }
        private static void logChartInformation(
            string whereFrom,
            long height,
            long width,
            string office,
            string presentationType,
            int backgroundColor,
            string backgroundIntensity,
            string powerpointVersion,
            long lLanguageId,
            string FullName)
        {
            // An empty office is replaced by the configured default only for logging and marked
            // (default); the caller's variable is unaffected because strings are passed by value.
            string officeSource = "";
            if (office == "")
            {
                office = Settings.Current.DefaultOffice;
                officeSource = " (default)";
            }
            Logger.LogInfo("whereFrom", whereFrom);
            // Example: height 9287 and width 18256 are logged as (height: 9287, width: 18256).
            Logger.LogInfo("size", string.Concat(new string[] { "(height: ", height.ToString(), ", width: ", width.ToString(), ")" }));
            // Calling ToString on these strings means a null office, presentationType,
            // backgroundIntensity or powerpointVersion throws NullReferenceException. FullName is
            // logged directly and may be null.
            Logger.LogInfo("office", office.ToString() + officeSource);
            Logger.LogInfo("presentationType", presentationType.ToString());
            Logger.LogInfo("backgroundColor", backgroundColor.ToString());
            Logger.LogInfo("backgroundIntensity", backgroundIntensity.ToString());
            Logger.LogInfo("powerpointVersion", powerpointVersion.ToString());
            Logger.LogInfo("lLanguageId", lLanguageId.ToString());
            Logger.LogInfo("FullName", FullName);
            StringBuilder strVersion = new StringBuilder();
            // The version logged is that of the assembly containing AboutPriravioDialog.
            strVersion.Append(Assembly.GetAssembly(typeof(AboutPriravioDialog)).GetName().Version.ToString());
            Logger.LogInfo("DLL Version", strVersion.ToString());
        }

        /// <summary>
        /// A callback taking the final window state, the chart policy, and the chart data and
        /// metafile buffers with their lengths, and returning a bool.
        /// </summary>
        private delegate bool ChartCompletedCallback(
            FormWindowState formWindowState,
            IChartPolicy cartPolicy,
            long outputDataLength,
            byte[] outputData,
            long meteflieBufferLength,
            byte[] metafileBuffer);
        /// <summary>
        /// Parameterless callback types with no return value.
        /// </summary>
        private delegate void WizardStepCallback();
        private delegate void WizardCloseCallback();

	}
}
