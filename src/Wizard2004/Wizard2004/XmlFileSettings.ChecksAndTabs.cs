using System;
using System.Drawing;
using System.Security.Cryptography;
using Wizard2004;
using System.Runtime.CompilerServices;
using Microsoft.Win32;

namespace Wizard2004
{
    /// <summary>
    /// Class that implements persistent setting storing in a XML file.
    /// </summary>
    public partial class XmlFileSettings : Settings
    {
        /// <summary>
        /// Returns status of object model protection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ProtectObjectModel()
        {
            // Object model protection is off unless the store says otherwise.
            return this.GetIsTrue(settingsKeyPath, @"Protect Object Model", false);
        }

        /// <summary>
        /// Gets the value of the PromptForOMUpdates registry setting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool PromptForOMUpdates()
        {
            return GetIsTrue(settingsKeyPath, @"Prompt for OM Updates", false);
        }

        /// <summary>
        /// Gets the value of the When To Check Switches registry setting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool WhenToCheckSwitches()
        {
            // Switch checks and Wizard update checks default to on, the other checks to off.
            return GetIsTrue(settingsKeyPath, @"When To Check Switches", true);
        }

        /// <summary>
        /// Gets the value of the When To Check Graphics registry setting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool WhenToCheckGraphics()
        {
            return GetIsTrue(settingsKeyPath, @"When To Check Graphics", false);
        }

        /// <summary>
        /// Gets the value of the When To Check for New Configurations registry setting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool WhenToCheckForNewConfigurations()
        {
            return GetIsTrue(settingsKeyPath, @"When To Check for New Configurations", false);
        }

        /// <summary>
        /// Gets the value of the When To Check Wizard registry setting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool WhenToCheckForWizardUpdates()
        {
            return GetIsTrue(settingsKeyPath, @"When To Check For Wizard Updates", true);
        }

        /// <summary>
        /// Gets the value of the CheckingFreq registry setting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CheckingFrequency WhenToCheckFrequency()
        {
            string fLevel;

            try
            {
                RegistryKey regKeyF = Settings.WizardPath.WizardOpenSubKey(settingsKeyPath, false, false);
                fLevel = (string)Settings.WizardPath.aKeyGetValue(regKeyF, @"Checking Frequency", @"WEEKLY");
                // The name must match a CheckingFrequency member exactly, since Parse is
                // case-sensitive here; the default "WEEKLY" only parses if such a member exists,
                // otherwise the catch returns Weekly.
                return (CheckingFrequency)Enum.Parse(typeof(CheckingFrequency), fLevel);
            }
            catch
            {
                return CheckingFrequency.Weekly;
            }
        }

        /// <summary>
        /// Gets the final value of the TabsFinal registry setting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool FinalTabs()
        {
            // Final tabs are shown unless the setting turns them off.
            return GetIsTrue(settingsKeyPath, @"TabsFinal", true);
        }

        /// <summary>
        /// Gets the value of the TabAction registry setting.
        /// </summary>
        /// <returns>Value of TabAction or zero (default).</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int TabAction()
        {
            string key;
            int tAction = 0;
            key = settingsKeyPath;

            try
            {
                RegistryKey regKeySetting = Settings.WizardPath.WizardOpenSubKey(key, false, false);
                // A missing key leaves tAction at zero rather than failing.
                if (regKeySetting != null)
                {
                    // An absent value reaches Convert as null, which yields zero; a non-numeric
                    // string throws and is caught below.
                    tAction = Convert.ToInt32(Settings.WizardPath.aKeyGetValue(regKeySetting, @"TabAction", null));
                }
            }
            catch
            {
                tAction = 0;
            }

            return tAction;
        }

        /// <summary>
        /// Gets the value of the TabColor registry setting.
        /// </summary>
        /// <returns>Value of TabColor or <c>Default[]</c>array(default).</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Color[] TabColor()
        {
            Color[] tColor;

            string tabColorValue;

            try
            {
                RegistryKey regKeySetting = Settings.WizardPath.WizardOpenSubKey(settingsKeyPath, false, false);
                tabColorValue = (string)Settings.WizardPath.aKeyGetValue(regKeySetting, @"TabColor", @"000000");
            }
            catch
            {
                tabColorValue = @"000000";
            }
            // A stored empty string splits into one empty entry, giving one element; an absent
            // value uses the default "000000", which has no commas, so str[1] and str[2] are read
            // past the end and throw here, outside the try.
            string[] tColorVal = tabColorValue.Split(';');
            tColor = new Color[tColorVal.Length];
            for (int i = 0; i < tColorVal.Length; i++)
            {
                // Each entry must hold at least three comma-separated parts, e.g.
                // "255,0,0;0,128,0" gives red then green; unparsed parts leave that component at
                // zero.
                string[] str = tColorVal[i].Split(',');
                int.TryParse(str[0], out int r);
                int.TryParse(str[1], out int g);
                int.TryParse(str[2], out int b);

                // Components outside 0 to 255 make FromArgb throw; nothing here catches it.
                tColor[i] = Color.FromArgb(r, g, b);
            }

            return tColor;
        }

        /// <summary>
        /// Gets the value of the TabWidth registry setting.
        /// </summary>
        /// <returns>Value of TabWidth or the default.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int TabWidth()
        {
            try
            {
                // A null key from WizardOpenSubKey raises here and is caught, so a missing key and
                // an unreadable value both return lineWidthUnit.
                return Convert.ToInt32(Settings.WizardPath.WizardOpenSubKey(settingsKeyPath, false, false).GetValue(@"TabWidth", lineWidthUnit));
            }
            catch
            {
                return lineWidthUnit;
            }
        }

        /// <summary>
        /// Gets the value of the ShowRecentProcesses registry setting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ShowRecentProcesses()
        {
            return GetIsTrue(settingsKeyPath, @"ShowRecentProcesses", false);
        }

        /// <summary>
        /// Gets the value of the CheckQuery registry setting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckQuery()
        {
            // The query check runs by default.
            return GetIsTrue(settingsKeyPath, @"CheckQuery", true);
        }
    }
}
