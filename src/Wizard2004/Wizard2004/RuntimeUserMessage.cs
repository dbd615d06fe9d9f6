/*
 * Funnels user-facing messages through static helpers that log each message via Logger and then,
 * unless suppressed, show it in a MessageBox or a wizard dialog. Two shared static flags control
 * suppression: SilentMode silences every display method, while WarningSilentMode silences only
 * warnings. Caption and message texts are looked up by key from WizardResourceManager on every
 * access. A per-user registry value records whether the user ticked the do-not-show-again box;
 * DisplayDoNotShowAgainMessage reads it before showing the box and writes it back afterwards.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using SYROREL.Utils.Debugging;

namespace Wizard2004
{
	public class RuntimeUserMessage
	{
        /// <summary>
        /// These flags are process-wide and shared by all callers. While SilentMode is set, every
        /// display call only logs, until the flag is reset.
        /// </summary>
        private static bool silentMode = false;
        private static bool warningSilentMode = false;

        /// <summary>
        /// The caption is resolved on every read rather than cached. The information and warning
        /// methods append a localized suffix to it.
        /// </summary>
        public static string MessageBoxCaption
        {
            get
            {
                return WizardResourceManager.String("RuntimeUserMessageMessageBoxCaption");
            }
        }

        public static string InvalidNumberTitle
        {
            get
            {
                return WizardResourceManager.String("RuntimeUserMessageInvalidNumberTitle");
            }
        }

        public static string SpreadSheetSelectionRangeWarning
        {
            get
            {
                return WizardResourceManager.String("RuntimeUserMessageSpreadSheetSelectionRangeWarning");
            }
        }

        public static string CustomNumberBlank
        {
            get
            {
                return WizardResourceManager.String("RuntimeUserMessageCustomNumberBlank");
            }
        }

        public static string InvalidNumber
        {
            get
            {
                return WizardResourceManager.String("RuntimeUserMessageInvalidNumber");
            }
        }

        public static string InvalidRegressionLine
        {
            get
            {
                return WizardResourceManager.String("RuntimeUserMessageInvalidNumber");
            }
        }

        public static string InvalidChartConversion
        {
            get
            {
                return WizardResourceManager.String("RuntimeUserMessageInvalidChartConversion");
            }
        }

        public static string InvalidDataForChartConversion
        {
            get
            {
                return WizardResourceManager.String("RuntimeUserMessageInvalidDataForChartConversion");
            }
        }

        public static string CreateNewChartQuestion
        {
            get
            {
                return WizardResourceManager.String("RuntimeUserMessageCreateNewChartQuestion");
            }
        }

        public static string SpellCheckComplete
        {
            get
            {
                return WizardResourceManager.String("RuntimeUserMessageSpellCheckComplete");
            }
        }

        public static string SpellCheckInBackground
        {
            get
            {
                return WizardResourceManager.String("RuntimeUserMessageSpellCheckInBackground");
            }
        }
      

        public static bool SilentMode
        {
            get
            {
                return RuntimeUserMessage.silentMode;
            }
            set
            {
                RuntimeUserMessage.silentMode = value;
            }
        }

        // for warnings only
        public static bool WarningSilentMode
        {
            get
            {
                return RuntimeUserMessage.warningSilentMode;
            }
            set
            {
                RuntimeUserMessage.warningSilentMode = value;
            }
        }

        /// <summary>
        /// Logging runs before the silent check, so suppressed messages still reach the log.
        /// </summary>
        public static void DisplayUserMessage(string message, string caption)
        {
            Logger.LogInfo("UserMessage", message);
            if (SilentMode)
            {
                return;
            }

            MessageBox.Show(message, caption);

        }

        /// <summary>
        /// The message is logged at error level. The moreInfo list goes to WizardAdvancedErrorDlg,
        /// and the call blocks until that modal dialog closes.
        /// </summary>
        public static void DisplayAdvancedUserMessage(string message, System.Collections.ArrayList moreInfo)
        {
            Logger.LogError("Error", message);
            if (SilentMode)
            {
                return;
            }

            WizardAdvancedErrorDlg dlg = new WizardAdvancedErrorDlg(message, moreInfo);
            dlg.ShowDialog();
        }

		public static void DisplayUserMessage(string message)
		{
		    Logger.LogInfo("UserMessage", message);
			if (SilentMode)
			{
				return;
			}

			MessageBox.Show(message, MessageBoxCaption);

		}

        /// <summary>
        /// The caption is MessageBoxCaption followed by a localized Information suffix, and the box
        /// is modal to the owner window.
        /// </summary>
        public static void DisplayInformationMessage(IWin32Window owner, string message)
        {
            Logger.LogInfo("UserMessage", message);
            if (SilentMode)
            {
                return;
            }

            MessageBox.Show( owner, message, MessageBoxCaption + WizardResourceManager.String("RuntimeUserMessageInformation"), MessageBoxButtons.OK, MessageBoxIcon.Information );

        }

		public static void DisplayWarningMessage(IWin32Window owner,string message)
		{
		    Logger.LogWarning("Warning", message);
            // Either flag suppresses warnings, so WarningSilentMode can mute warnings while errors
            // and questions still show.
            if (WarningSilentMode || SilentMode)
			{
				return;
			}

            MessageBox.Show( owner, message, MessageBoxCaption + WizardResourceManager.String("RuntimeUserMessageWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning );

		}

		public static void DisplayErrorMessage(IWin32Window owner,string message)
		{
		    Logger.LogError("Error", message);
			if (SilentMode)
			{
				return;
			}

            MessageBox.Show( owner, message, MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error );
		}

        /// <summary>
        /// In silent mode no question is asked and OK is returned whatever buttons were requested,
        /// so a YesNo prompt yields OK, which is neither Yes nor No. When the box is shown, the
        /// first button is the default and the chosen result is logged.
        /// </summary>
        public static DialogResult DisplayUserMessage(IWin32Window owner, string message,MessageBoxButtons buttons,MessageBoxIcon icon )
        {
            Logger.LogInfo("UserMessage:Question", message);
            if (SilentMode)
            {
                Logger.LogInfo("Question Result: Default=", DialogResult.OK.ToString() );
                return DialogResult.OK;
            }

            DialogResult result =  MessageBox.Show(owner, message, MessageBoxCaption, buttons, icon, MessageBoxDefaultButton.Button1 );
            Logger.LogInfo("Question Result", result.ToString());
            return result;
        }

        /// <summary>
        /// Same contract as the owner overload, except that the box has no owner window.
        /// </summary>
        public static DialogResult DisplayUserMessage(string message,MessageBoxButtons buttons,MessageBoxIcon icon )
        {
            Logger.LogInfo("UserMessage:Question", message);
            if (SilentMode)
            {
                Logger.LogInfo("Question Result: Default=", DialogResult.OK.ToString() );
                return DialogResult.OK;
            }

            DialogResult result = MessageBox.Show(message, MessageBoxCaption, buttons, icon, MessageBoxDefaultButton.Button1);
            Logger.LogInfo("Question Result", result.ToString() );
            return result;
        }
        /// <summary>
        /// The text both logged and shown to the user is the message that
        /// Logger.GenerateExceptionMessage builds from the exception.
        /// </summary>
        public static void DisplayErrorMessage(IWin32Window owner, Exception ex)
        {
            string message = Logger.GenerateExceptionMessage(ex);

            Logger.LogError("Error", message);

            if (SilentMode)
            {
                return;
            }

            MessageBox.Show(owner, message, MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

        }

        /// <summary>
        /// The log gets displayMessage joined to the exception text with ": ", while the user sees
        /// only displayMessage.
        /// </summary>
        public static void DisplayErrorMessage(IWin32Window owner, string displayMessage, Exception ex)
        {
            string message = Logger.GenerateExceptionMessage(ex);

            Logger.LogError( "Error: ", displayMessage + ": " + message );

            if (SilentMode)
            {
                return;
            }

            MessageBox.Show(owner, displayMessage, MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

        }

        /// <summary>
        /// This key path lies under HKEY_CURRENT_USER and holds the do-not-show-again flag, stored
        /// under the value name RG_SPELL_CHECK_MSG.
        /// </summary>
        static string REGISTRY_PATH_APP_SETTING = @"Software\Example Vendor\Slide Wizard\Application Settings";
        const string RG_SPELL_CHECK_MSG = "SpellCheckInfoDoNotShowAgain";

        /// <summary>
        /// Unlike the other display methods, this one logs nothing. The flag comes from one fixed
        /// value name whatever the message, so every message sent through here shares a single
        /// do-not-show-again choice. Once the box is ticked, later calls return without showing
        /// anything.
        /// </summary>
        public static void DisplayDoNotShowAgainMessage(IWin32Window owner, string message)
        {
            if (SilentMode)
            {
                return;
            }

            if (RuntimeUserMessage.GetRegSetting(REGISTRY_PATH_APP_SETTING, RG_SPELL_CHECK_MSG) == false)
            {
                MessageBoxCheck dlg = new MessageBoxCheck(MessageBoxCaption, message);
                bool doNotShow = dlg.ShowMessage(owner);
                // The choice is written back each time the box is shown, so leaving it unticked
                // stores false and the message appears again next time.
                RuntimeUserMessage.SetRegSetting(REGISTRY_PATH_APP_SETTING, RG_SPELL_CHECK_MSG, doNotShow);
            }
        }

        /// <summary>
        /// CreateSubKey opens the key, creating it if missing. With RegistryValueKind.String the
        /// bool is stored as the text "True" or "False", which GetRegSetting parses back.
        /// </summary>
        public static void SetRegSetting(string strKey, string strSubKey, bool doNotShow)
        {
            RegistryKey k = Registry.CurrentUser.CreateSubKey( strKey );
            k.SetValue( strSubKey, doNotShow, RegistryValueKind.String );
        }

        /// <summary>
        /// Returns false in three cases. If the key is missing, OpenSubKey returns null and the
        /// GetValue call throws, which the empty catch absorbs. If the value is absent, the default
        /// false comes back. If the stored text isn't a boolean, conversion throws and is caught. A
        /// stored "True" converts to true.
        /// </summary>
        public static bool GetRegSetting(string strKey, string strSubKey)
        {
            try
            {
                bool writeable = true;
                RegistryKey k = Registry.CurrentUser.OpenSubKey(strKey, writeable);
                Object val = k.GetValue(strSubKey, false);
                bool result = Convert.ToBoolean(val);
                return result;
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// The preview shows the chart as it now is.
        /// </summary>
        public static void RefreshPreview(DialogChartPreview preview, IChartPolicy chartPolicy)
        {
            // InitChartPreview must run before RefreshChart so that the chart is drawn with the
            // given policy.
            preview.InitChartPreview(chartPolicy);
            preview.RefreshChart();
        }

	}
}
