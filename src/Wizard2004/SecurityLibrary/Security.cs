/*
 * Manages a product license kept as an encrypted file in a data folder, and decides at start-up
 * whether the program may run. CheckLicense reads the file, creating a record with a disabled
 * trial when none exists, and decrypts it with a key built from the hardware ID. From the
 * remaining days and the duration it either accepts the license or drives the welcome, activation,
 * renewal and registration dialogs. Activation, upgrade, deactivation and registration turn a
 * LIC_DATA record into a hyphen-separated hex string, encrypt it, send it through
 * PostToLicenseManager to a web service and decrypt the reply; on success the license file is
 * rewritten. The instance fields ServerLicData and ClientLicData are overwritten by many of these
 * methods, so whichever method ran last determines their content. Results are numeric codes, with
 * 0 for success, 8 for no data path, 9 for an unreadable license, 20 for a bad serial, 25 for no
 * connection and 100 for internal errors.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Management;
using System.Net;
using System.Xml;
using SYROREL.Utils.Debugging;

namespace SecurityLibrary
{
    public class Security
    {
        /// <summary>
        /// Built from the ProductKey property, so when no key is stored the offline number is
        /// generated from TrialKey rather than from an empty string.
        /// </summary>
        public static string OfflineNumber
        {
            get
            {
                Utility u = new Utility();
                return u.GenerateOfflineNumber(ProductKey, true);
            }
        }
        /// <summary>
        /// Reads the stored key with the non-installation flag, the same way the constructor does
        /// when settings are available. An empty result is replaced by TrialKey, so callers never
        /// receive an empty key.
        /// </summary>
        public static string ProductKey
        {
            get  
            {
                Utility u = new Utility();
                string key = u.GetProductKey(false);
                if (key == "")
                {
                    key = TrialKey;
                }
                return key;
            }
        }
        /// <summary>
        /// Each call builds a fresh Utility. The same hardware ID, formatted as lowercase hex, is
        /// the key that encrypts and decrypts the license file everywhere in this class.
        /// </summary>
        public static long HardwareID
        {
            get
            {
                Utility u = new Utility();
                return u.GetHardwareID();
            }
        }
        public static string MAC
        {
            get
            {
                Utility u = new Utility();
                // The result code of GetMACAddress is not checked here, unlike in
                // GetClientLicData; the 6-byte buffer is formatted by ByteToHexStr whatever the
                // lookup returned.
                byte[] macAddr = new byte[6]; //Mac length is 6 bytes
                u.GetMACAddress(ref macAddr);
                return u.ByteToHexStr(macAddr, 6);
            }
        }
        //constants
        private const long FOREVER = 0x7fffffff;
        /// <summary>
        /// The leading backslash is needed because every path is built by plain concatenation with
        /// sWizardPath, with no separator added in between.
        /// </summary>
        private const string LicenseFilename = "\\priravio.lic";
        /// <summary>
        /// When this file exists, CheckLicense, ActivateFromFile, ActivateOrUpgrade and
        /// DoRegisterProduct read it instead of the main file. Every write, and both
        /// IsProductActive overloads, still use LicenseFilename only.
        /// </summary>
        private const string AltLicenseFilename = "\\mekkolic.txt";
        /// <summary>
        /// 0x400 is 1024. New records get this version, and CheckLicense treats a FOREVER record
        /// with any other version as a disabled trial.
        /// </summary>
        private const int LIC_VERSION_ID = 0x400;

        //constants shared with server programs
        private const int SERVER_SHORT_RESPONSE_LENGTH = 8;
        /// <summary>
        /// In activation, a short reply equal to this string gives code 23; any other short reply
        /// gives 24.
        /// </summary>
        private const string SERVER_NO_AVAILABLE_LICENSE = "ACTIVE";
        private const string SERVER_UNKNOWNPRODUCTKEY = "UNKNOWN";
        /// <summary>
        /// OnlineDeactivateProduct accepts either this reply or SERVER_CHECKEDIN_LICENSE as a
        /// successful check-in and deletes the local license.
        /// </summary>
        private const string SERVER_INACTIVE_LICENSE = "INACTIVE";
        private const string SERVER_CHECKEDIN_LICENSE = "CHECKED";

        /// <summary>
        /// The threshold between trial-like and subscription licenses. IsProductActive counts a
        /// duration of 60 or more, or FOREVER, as active, while CheckLicense shows the welcome
        /// dialog for anything below 60.
        /// </summary>
        private const int MINIMALSUBSCRIPTIONDURATION = 60;
        /// <summary>
        /// Passed to the welcome dialog. It is also the cap in CheckLicense's expired branch, where
        /// more than 30 days left is reset to -1.
        /// </summary>
        private const int TRIALDURATION = 30;
        /// <summary>
        /// Stored as the Duration of a trial that cannot run. This is also the value StrToLicData
        /// returns on a parse failure, so callers cannot tell the two apart.
        /// </summary>
        private const int DISABLED_TRIALDURATION = -1;

        //license data structure
        struct LIC_DATA
        {
            /// <summary>
            /// The fields are listed in the same order LicDataToStr writes them and StrToLicData
            /// reads them; changing the order breaks existing license files.
            /// </summary>
            public long Version;
            public long HardwareID;
            public long ProductID1;
            public long ProductID2;
            /// <summary>
            /// The client activation time is held as two longs produced by EncodeSysTime.
            /// VerifyClientData uses the pair to match a server reply to the request just sent.
            /// </summary>
            public long ClientActTime1;
            public long ClientActTime2;
            /// <summary>
            /// Length in days, FOREVER for a permanent license, or -1 for a disabled trial.
            /// </summary>
            public long Duration;
            /// <summary>
            /// MACAddr is a reference array, so copying the struct shares it. The constructor gives
            /// each of the two instance records its own 6-byte array before anything indexes into
            /// it.
            /// </summary>
            public byte[] MACAddr;
            /// <summary>
            /// The server activation time is the starting point from which DaysToExpiration counts
            /// the days used.
            /// </summary>
            public long ServerActTime1;
            public long ServerActTime2;
            /// <summary>
            /// Set to 0 by GetClientLicData. It is filled from the server reply, or from the
            /// offline dialog in DoActivationProcess.
            /// </summary>
            public long LicenseID;
        }

        //private vars
        LIC_DATA ClientLicData;
        /// <summary>
        /// Holds whichever license record was parsed most recently, from the file or from a server
        /// reply. DisableTrial rewrites this record as it stands, so it must be freshly parsed
        /// before that call.
        /// </summary>
        LIC_DATA ServerLicData;
        /// <summary>
        /// Holds the serial last entered in the license manager dialog. DoActivationProcess uses it
        /// to prefill the dialog on the next pass, unless it is the trial key.
        /// </summary>
        string sCDKey;
        //for showing the welcome dialog
        long WelcomeOutcome;
        //for showing license transfer dialog
        long LicenseTransferOutcome; 
        long TrialEndOutcome;
        //for product registration
        string sWizardPath;
        //vars about product
        string sProductKey;
        //last error
        private long LastError;
        /// <summary>
        /// Set only when the welcome dialog's activation choice in CheckLicense completes with code
        /// 0.
        /// </summary>
        private bool justActivated;

        /// <summary>
        /// Shared helper that every instance method uses for keys, hardware and MAC lookups,
        /// encryption and registry-style markers.
        /// </summary>
        private Utility u = new Utility();

        //public member methods
        public Security()
        {
            // These arrays must exist before GetClientLicData or StrToLicData copy bytes into them
            // by index; without them those copies would throw a NullReferenceException.
            ServerLicData.MACAddr = new byte[6];
            ClientLicData.MACAddr = new byte[6];
            bool isFromInstallation = false;
            // When the settings object is not available, the older license path is used and the
            // product key is read in installation mode.
            if(Wizard2004.Settings.Current != null )
            {
                sWizardPath = Wizard2004.Settings.Current.CustomDataPath;
            }else
            {           
                sWizardPath = Utility.GetOldLicensePath();
                isFromInstallation = true;
            }
            sProductKey = u.GetProductKey(isFromInstallation);
            // An empty key falls back to TrialKey, which GetSerialNumber later reports as an empty
            // serial.
            if (sProductKey == "")
            {
                sProductKey = TrialKey;
            }
        }

        /// <summary>
        /// Returns the code stored by CheckLicense, DoDeactivationProcess or DoSilentDeactivation;
        /// the other methods return their codes directly without updating it.
        /// </summary>
        public long GetLastError()
        {
            return LastError;
        }
        
        /// <summary>
        /// Activates from an XML file holding xml/Activation/SerialNumber and
        /// xml/Registration/RemindRegistration. In installation mode the given path is cleaned and
        /// saved with SetWizardActivationFilePath; otherwise the previously saved path is used. Any
        /// exception, including a missing element, gives false and is logged only outside
        /// installation mode.
        /// </summary>
        public bool ActivateFromFile(string activationFilePath, bool isFromInstallation)
        {
            try
            {
                string sActPath;
                if (isFromInstallation)
                {
                    // Any trailing NUL characters are removed from the path before it is saved or
                    // used.
                    sActPath = activationFilePath.TrimEnd(new char[1] { '\0' });
                    u.SetWizardActivationFilePath(sActPath);

                    // Installation mode needs a data path, because a license file may have to be
                    // created below.
                    if (sWizardPath == "") return false;
                    //check existence of the X* file
                    string sLicFile = sWizardPath + LicenseFilename;  //License file
                    string sAltLicFile = sWizardPath + AltLicenseFilename;
                    if (File.Exists(sAltLicFile)) sLicFile = sAltLicFile;

                    // Makes sure a license file exists before activating; EnableTrial writes a
                    // record with Duration -1.
                    if (!File.Exists(sLicFile))  //if file doesn't exist create trial license.
                    {
                        EnableTrial(sProductKey, sWizardPath);
                    }
                }
                else
                {
                    sActPath = u.GetWizardActivationFilePath();
                }

                //read the activation file to activate the product
                string sXMLFile = sActPath; //Activation file
                
                if (!File.Exists(sXMLFile))
                {
                    return false;
                }

                XmlDocument xDoc = new XmlDocument();
                // XmlDocument.Load throws on a missing or malformed file; the outer catch turns
                // that into false.
                xDoc.Load(sXMLFile);  //load the xml doc.

                //get root element
                XmlNode rootNode = xDoc.SelectSingleNode("xml");

                //get serial number
                XmlNode xmlChildNode = rootNode.SelectSingleNode("Activation").SelectSingleNode("SerialNumber");
                string serialnum = "";
                if (xmlChildNode.InnerText != "")
                {
                    serialnum = xmlChildNode.InnerText;
                }
                else
                {
                    return false;
                }

                //get remind registration flag
                xmlChildNode = rootNode.SelectSingleNode("Registration").SelectSingleNode("RemindRegistration");
                // The reminder defaults to on; an empty value or one that Convert.ToBoolean
                // rejects (it accepts "true" or "false" in any case) also leaves it on.
                bool remindReg = true;
                if (xmlChildNode.InnerText != "")
                {
                    try
                    {
                        remindReg = Convert.ToBoolean(xmlChildNode.InnerText);
                    }
                    catch
                    {
                        remindReg = true;
                    }
                }

                // On success the register key becomes the current ticks when reminders are wanted,
                // which starts the reminder countdown in RegisterProduct. Otherwise it becomes 0,
                // which RegisterProduct treats as no reminders.
                if (OnlineActivateProduct(serialnum) == 0)
                {
                    if (remindReg)
                    {
                        u.SetRegisterKey(System.DateTime.Now.Ticks);                       
                    }
                    else
                    {
                        u.SetRegisterKey(0);
                    }

                    return true;
                }
                else
                {
                    return false;
                }             
            }                
            catch (Exception e) {
                if (!isFromInstallation)
                {
                    Logger.LogError("Activation from File Error: ", e.ToString());
                }
                return false;
            }
        }

        /// <summary>
        /// Shared by Activate and Upgrade. It ensures a license file exists, calls the online
        /// activation or upgrade and, on code 0, sets the register key to 0. Every failure code is
        /// reduced to false.
        /// </summary>
        private bool ActivateOrUpgrade(string SerialNumber, bool isUpgrade)
        {
            try
            {
                string sCurrSNum;
                sCurrSNum = SerialNumber;
                string sLicFile = sWizardPath + LicenseFilename;  //License file
                string sAltLicFile = sWizardPath + AltLicenseFilename;
                // The alternative file only affects the existence check here; the online call
                // always writes the main license file.
                if (File.Exists(sAltLicFile)) sLicFile = sAltLicFile;
                
                if (!File.Exists(sLicFile))  //if file doesn't exist create trial license.
                {
                    EnableTrial(sProductKey, sWizardPath);
                }

                long outcome;
                if (isUpgrade)
                {
                    outcome = this.OnlineUpgradeProduct(sCurrSNum);
                }
                else
                {
                    outcome = this.OnlineActivateProduct(sCurrSNum);
                }
                if (outcome == 0)
                {
                    u.SetRegisterKey(0);
                    return true;
                }
                return false;
            }
			catch {
                return false;
            }

        }

        /// <summary>
        /// Trailing NULs are stripped only in installation mode; otherwise the serial is passed on
        /// unchanged.
        /// </summary>
        public bool Activate(string SerialNumber, bool isFromInstallation) 
        {
            try
            {
                string sCurrSNum;
                sCurrSNum = SerialNumber;
                if( isFromInstallation )
                {
                    sCurrSNum = sCurrSNum.TrimEnd(new Char[1] { '\0' });   
                }              
                return ActivateOrUpgrade(sCurrSNum, false);

            }
            catch
            { 
                return false; 
            } 
        }

        /// <summary>
        /// Unlike Activate, this always strips trailing NULs from the serial before upgrading.
        /// </summary>
        public bool Upgrade(string SerialNumber)
        {
            try
            {
                string sCurrSNum;
                sCurrSNum = SerialNumber;
                sCurrSNum = sCurrSNum.TrimEnd(new Char[1] { '\0' });
                return ActivateOrUpgrade(sCurrSNum, true);
            }
            catch
            {
                return false;
            }

        }

        public bool JustActivated { 
            get {
                return justActivated;
            }
        }

        /// <summary>
        /// Returns true when the program may run, which means final code 0 or 2. It stores the code
        /// in LastError, except on case 3 of the welcome loop and on exceptions, which return false
        /// and leave LastError as it was.
        /// </summary>
        public bool CheckLicense(bool forceActivation = false, bool bSilence = false)
        {
            string sLicFile, sAltLicFile, sDecryptedMsg;
            string sKeepDecStr = "";
            long daysToExp = 0;
            long lastError = 0;
            long LicDuration = 0;
            try
            {
                // The error code is recorded but the method does not return here, so later steps
                // can overwrite it.
                if (sWizardPath == "")
                {
                    MessageBox.Show(String.Format(Wizard2004.Resources.Unable_to_start_0_You_should_r, Utility.PRODUCTNAME, Utility.PRODUCTNAME), Wizard2004.Resources.Error);
                    lastError = 8;
                }

                sLicFile = sWizardPath + LicenseFilename;  //License file

                sAltLicFile = sWizardPath + AltLicenseFilename;
                // The alternative file takes priority over the main one, and its use is logged.
                if (File.Exists(sAltLicFile)) {
                    sLicFile = sAltLicFile;   // alt license file exists use it instead
                    Logger.LogInfo("Security Check", "Alternative license file found at: " + sLicFile);
                }

                if (!File.Exists(sLicFile))  //if file doesn't exist create trial license.
                {
                    EnableTrial(sProductKey, sWizardPath);
                }

                string sKey;
                // The key is the lowercase hex form of the hardware ID, so an ID of 255 gives
                // "ff". An ID of 0 gives "0", and the fixed client key string is used instead; a
                // file written on one machine only decrypts where the same ID is produced.
                long hwid = u.GetHardwareID();
                sKey = hwid.ToString("x");

                //read the license file

                sDecryptedMsg = u.DecryptMessage(ref sKeepDecStr, "", sKey != "0" ? sKey : "CLIENT_KEY_PLACEHOLDER", sLicFile);

                // An empty decryption means the file cannot be read with this key. Code 9 then
                // skips all checks, and the method returns false.
                if (sDecryptedMsg == "")
                {
                    MessageBox.Show(Wizard2004.Resources.Unable_to_start_Priravio_Graphics, Wizard2004.Resources.Priravio_Graphics, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    lastError = 9;
                    Logger.LogError("Security Check", "The license information is corrupted.");
                }
                else
                {
                    //check version number, in lower version there's no trial license
                    LicDuration = StrToLicData(sDecryptedMsg, ref ServerLicData, false);
                    // A permanent record written with an older version is downgraded to a disabled
                    // trial.
                    if( LicDuration == FOREVER  && ServerLicData.Version != LIC_VERSION_ID )
                    {
                        LicDuration = DISABLED_TRIALDURATION;
                    }

                    // A negative duration, including a parse failure, with no trial mark makes the
                    // method delete the file and recreate it through EnableTrial. The result is
                    // then re-read; that record has Duration -1, so daysToExp ends up 0 and the
                    // welcome dialog is shown.
                    if (LicDuration < 0 && !u.CheckTrial())
                    {
                        File.Delete(sLicFile);
                        lastError = EnableTrial(sProductKey, sWizardPath);
                        sDecryptedMsg = u.DecryptMessage(ref sKeepDecStr, "", sKey != "0" ? sKey : "CLIENT_KEY_PLACEHOLDER", sLicFile);
                        LicDuration = StrToLicData(sDecryptedMsg, ref ServerLicData, false);
                    }
                    if (LicDuration == DISABLED_TRIALDURATION)
                    {
                        daysToExp = 0;
                    }
                    else
                    {
                        daysToExp = DaysToExpiration(ServerLicData);
                    }
                    //if trial period or subscription period has not finished
                    if (daysToExp > 0 && daysToExp <= LicDuration)
                    {                        
                        lastError = 0;
                        Logger.LogVerbose("Security Check", "Trial version or subscription enabled.");
                    }
                    else if (daysToExp != FOREVER)
                    {
                        // Days left can exceed the duration only when the stored activation time
                        // lies in the future; such values above 30 are reset to -1.
                        if( daysToExp > TRIALDURATION )
                        {
                            daysToExp = DISABLED_TRIALDURATION;
                        }
                        lastError = 10;
                        if (LicDuration != DISABLED_TRIALDURATION)
                        {
                            // DisableTrial sets ServerLicData.Duration to -1 before rewriting the
                            // file, so an expired trial or subscription is stored as disabled from
                            // now on.
                            DisableTrial(sWizardPath);
                        }     
                        Logger.LogVerbose("Security Check", "Trial version disabled.");
                        //get the trial end date
                        try
                        {
                            if (LicDuration != -1)
                            {
                                DateTime actDate = u.DecodeSysTime(ServerLicData.ServerActTime1,
                                                ServerLicData.ServerActTime2);
                                actDate = actDate.AddDays(LicDuration);
                                string dateString = actDate.ToShortDateString();
                                // After DisableTrial has run, ServerLicData.Duration is -1, so
                                // this line makes LicDuration -1 as well.
                                if (ServerLicData.Duration == -1) LicDuration = ServerLicData.Duration;  
                            }
                        }
                        catch (Exception e) {
                            Logger.LogError("Security Check",e);
                        }
                        
                        // The code is reset to 0 so that the expired case reaches the welcome
                        // dialog below instead of failing outright.
                        lastError = 0;
                        Logger.LogVerbose("Security Check", "No-Trial version activated");
                    }
                }
                
                //show welcome dlg
                if (lastError == 0)
                {
                    // The welcome dialog appears for non-permanent licenses shorter than 60 days,
                    // for example a disabled trial with LicDuration -1 and 0 days left. Longer
                    // subscriptions and FOREVER licenses take the registration and renewal path
                    // instead.
                    if (daysToExp < FOREVER && LicDuration < MINIMALSUBSCRIPTIONDURATION)
                    {
                        Logger.LogInfo("Security Check", "Welcome Dialog opened");
                        WelcomeOutcome = 3;
                        lastError = 5;
                        // The loop repeats while the code is 5, which DoActivationProcess returns
                        // when the user cancels after the trial has expired.
                        while (lastError == 5)
                        {
                            Welcome wel = new Welcome(daysToExp, TRIALDURATION);
                            // In silent mode no dialog is shown: the choice stays 2, unless the
                            // duration is -1, in which case it becomes 3.
                            WelcomeOutcome = 2;

                            if (!bSilence)
                            {
                                // OK returns the dialog's choice; closing it any other way counts
                                // as choice 3.
                                if (SYROREL.Utils.Helper.SecurityShowForm(wel) == DialogResult.OK)
                                {
                                    WelcomeOutcome = wel.choice;
                                }
                                else
                                {
                                    WelcomeOutcome = 3;
                                }
                            }
                            else if (LicDuration == -1) //Trial version
                            {
                                WelcomeOutcome = 3;
                            }
                            switch (WelcomeOutcome)
                            {
                                //Welcome dialog logic
                                case 1:
                                    // The trial counts as expired when 0 or fewer days remain.
                                    // That flag decides whether a cancel inside
                                    // DoActivationProcess returns 5, which shows this dialog
                                    // again, or 2, which lets the program run.
                                    lastError = DoActivationProcess(daysToExp <= 0, false);
                                    if (lastError == 0) justActivated = true;
                                    break;
                                //trial period ends and a1 is not activated
                                case 2:
                                    // Code 2 ends the loop and is accepted as success by the
                                    // return expression at the end.
                                    lastError = 2; break;
                                //run in the trial mode or the subscription has expired
                                case 3:
                                    // Code 11 returns false at once, without updating LastError.
                                    lastError = 11;
                                    return false;
                            }
                        }
                    }
                    else
                    {
                        Logger.LogInfo("Security Check", "Subscription activated.");
                        // The registration reminder runs with date checking, so it only appears on
                        // the reminder days.
                        RegisterProduct(true);
                        // The renewal reminder is only considered for finite, unexpired licenses;
                        // it shows when 15 or fewer days remain.
                        if (LicDuration != DISABLED_TRIALDURATION && daysToExp > 0 && LicDuration != FOREVER)
                        {
                            lastError = RemindRenewLicense(daysToExp); 
                        }
                    }
                }
                LastError = lastError;
                Logger.LogVerbose("Security Check", "LastError: " + 
                    LastError.ToString() + ", Duration: " + LicDuration.ToString() + ", Days Left: " + daysToExp.ToString());
                // Both operands are bool, so the non-short-circuit | gives the same result as ||.
                return  lastError == 0 | lastError == 2;
            }
            catch(Exception e) 
			{
                Logger.LogError("SLib:KL", e); return false;
			}
        }

        /// <summary>
        /// Loops through the license manager dialog, then online or offline activation, until the
        /// code is 0 (success) or 5 (cancel). Code 7 means try again; code 10 (activated but
        /// already expired) does not end the loop, so the dialog opens again. It returns 0 at once
        /// when a license is already active and this is not a reactivation.
        /// </summary>
        public long DoActivationProcess(bool IsTrialExpired, bool IsReactivation, bool keepRegistration = true)
        {
            try
            {
                long outcome;
                bool isOffline = false;

                if (IsProductActive(false) && !IsReactivation)
                {
                    return 0;
                }

                long licCheckOutcome = 7; ///reset the outcome
                while (licCheckOutcome != 5 && licCheckOutcome != 0)
                {
                    LicenseManager licManager;
                    // The dialog is prefilled with the last entered serial, but never with the
                    // trial key.
                    if (sCDKey != null && sCDKey != TrialKey)
                    {
                        licManager = new LicenseManager(u, sCDKey, true);
                    }
                    else
                    {
                        licManager = new LicenseManager(u, "", true);
                    }
                    // Cancelling the license manager returns 5 directly, bypassing the mapping of
                    // 5 to 2 at the end.
                    if (licManager.ShowDialog() == DialogResult.OK)
                    {
                        sCDKey = licManager.cdKey;
                        if (licManager.actMode == Utility.EActivationConstants.ACT_OFFLINE)
                        {
                            isOffline = true;
                        }
                        else
                        {
                            isOffline = false;
                        }
                    }
                    else
                    {
                        return 5;
                    }

                    if (!isOffline)
                    {
                        // A registered product is upgraded so its registration is kept. Otherwise,
                        // a reactivation first deactivates silently and clears the register key
                        // (its result is not checked), and then activates.
                        if( keepRegistration && IsProductRegistered() )
                        {
                            outcome = OnlineUpgradeProduct(sCDKey);
                        }
                        else
                        {
                            if (IsReactivation)
                            {
                                DoSilentDeactivation();
                                u.SetRegisterKey(0);
                            }
                            outcome = OnlineActivateProduct(sCDKey);
                        }
                        // These are the server replies for no available license (23) and an
                        // unknown serial (24). OK on the error dialog retries; anything else
                        // cancels.
                        if (outcome == 23 || outcome == 24)
                        {
                            Error3 err = new Error3(0);  //product did not exist
                            if (err.ShowDialog() == DialogResult.OK)
                            {
                                licCheckOutcome = 7;  //try again
                            }
                            else
                            {
                                licCheckOutcome = 5;  //outcome cancel
                            }
                        }
                        else if (outcome != 0)
                        {
                            // The error dialog offers Retry (loop again), Ignore (fall through to
                            // offline activation in this same pass) or anything else (cancel).
                            Error2 err = new Error2(0);
                            DialogResult res = err.ShowDialog();
                            if (res == DialogResult.Retry)
                            {
                                licCheckOutcome = 7;  //try again
                            }
                            else if (res == DialogResult.Ignore)
                            {
                                isOffline = true;  //move to offline activation
                            }
                            else
                            {
                                licCheckOutcome = 5;   //exit the activation process
                            }
                        }
                        else //if success
                        {
                            // The server's record has just been parsed into ServerLicData; a reply
                            // that is already expired shows an error and sets 10, and the loop
                            // continues.
                            if (DaysToExpiration(ServerLicData) > 0)
                            {
                                Success suc = new Success(1, "");
                                suc.ShowDialog();
                                this.RegisterProduct(false);
                                licCheckOutcome = 0;
                            }
                            else
                            {
                                Error3 err = new Error3(2);
                                err.ShowDialog();
                                licCheckOutcome = 10;
                            }
                        }
                    }

                    if (isOffline)
                    {
                        // The offline dialog supplies the license ID, a registration flag, a
                        // duration and a server time. These are merged into a freshly built client
                        // record, which is then written as the license file.
                        OfflineActivity off = new OfflineActivity(u, sCDKey, true);
                        if (off.ShowDialog() == DialogResult.OK)
                        {
                            int offlineLicenseID = off.LicID;
                            bool offlineRegistration = off.IsRegistered;
                            if (GetClientLicData(sCDKey, ref ClientLicData) == 0)
                            {
                                ClientLicData.LicenseID = offlineLicenseID;
                                // For a FOREVER duration, the client's own timestamps and the
                                // FOREVER duration are kept in the record.
                                if (off.Duration != FOREVER)
                                {
                                    ClientLicData.Duration = off.Duration;
                                    u.EncodeSysTime(off.ServerTime, ref ClientLicData.ServerActTime1, ref ClientLicData.ServerActTime2);
                                }
                                string dataStr = LicDataToStr(ClientLicData);
                                if (dataStr == "")
                                {
                                    return 100;
                                }
                                string key;
                                long hwID = u.GetHardwareID();
                                key = hwID.ToString("x");
                                // The record is written to the main license file with the
                                // hardware-ID key, the same way online activation does, and the
                                // serial is then stored as the anchor.
                                u.EncryptMessage(dataStr, Utility.SALT_VALUE, key != "0" ? key : "CLIENT_KEY_PLACEHOLDER",
                                    sWizardPath + LicenseFilename);
                                u.StoreAnchor(sCDKey);
                            }
                            else
                            {
                                return 20;  //invalid serial number
                            }
                            if (DaysToExpiration(ClientLicData) > 0)
                            {
                                if (offlineRegistration)
                                {
                                    // Register key 20 is the value IsProductRegistered treats as
                                    // registered, so no registration reminder follows an offline
                                    // activation that was already registered.
                                    Success suc = new Success(4, "");  //so registration dialog cannot show
                                    suc.ShowDialog();
                                    u.SetRegisterKey(20);
                                }
                                else
                                {
                                    Success suc = new Success(1, "");
                                    suc.ShowDialog();
                                }
                                licCheckOutcome = 0;
                            }
                            else
                            {
                                Error3 err = new Error3(2);
                                err.ShowDialog();
                                licCheckOutcome = 10;
                            }
                        }
                        else
                        {
                            // Cancelling the offline dialog loops back to the license manager
                            // rather than ending the process.
                            licCheckOutcome = 7;
                        }
                    }
                }
                // A cancel (5) becomes 2 when the trial has not expired, which CheckLicense
                // accepts. For example, IsTrialExpired false with code 5 returns 2, while
                // IsTrialExpired true returns 5.
                return !IsTrialExpired && licCheckOutcome == 5 ? 2 : licCheckOutcome;
            }
            catch (Exception e) { Logger.LogError("SLib:DA", e); return 9; }
        }

        /// <summary>
        /// Returns true when nothing needs deactivating (LastError 16), when the key is invalid
        /// (20), on an exception (9) or when the loop ends in success. It returns false on cancel
        /// (14). The loop runs until code 0 or 14, with 15 meaning try again.
        /// </summary>
        public bool DoDeactivationProcess()
        {
            bool isOffline = false;
            int prodID = 0;
            try
            {
                if (!IsProductActive(true))
                {
                    LastError = 16;
                    return true;
                }

                LicenseTransferOutcome = 15; //reset to some value that won't affect the outcome value
                while (this.LicenseTransferOutcome != 14 && this.LicenseTransferOutcome != 0)
                {
                    // The key is checked again on every pass because the dialog below can replace
                    // sProductKey.
                    if (!u.CheckProductKey(this.sProductKey, Utility.ValidProductClass, ref prodID))
                    {
                        LastError = 20;
                        return true;
                    }
                    LicenseManager licManager = new LicenseManager(u, this.sProductKey, false);
                    if (licManager.ShowDialog() == DialogResult.OK)
                    {
                        sProductKey = licManager.cdKey;
                        if (licManager.actMode == Utility.EActivationConstants.ACT_OFFLINE)
                        {
                            isOffline = true;
                        }
                        else
                        {
                            isOffline = false;
                        }
                    }
                    else
                    {
                        LastError = 14;
                        return false;
                    }

                    if (!isOffline)
                    {
                        // Error2 with argument 1 is the deactivation variant; Retry, Ignore and
                        // other results map the same way as in activation.
                        if (this.OnlineDeactivateProduct() != 0)
                        {
                            Error2 err = new Error2(1);
                            DialogResult res = err.ShowDialog();
                            if (res == DialogResult.Retry)
                            {
                                LicenseTransferOutcome = 15;  //try again
                            }
                            else if (res == DialogResult.Ignore)
                            {
                                isOffline = true;  //move to offline activation
                            }
                            else
                            {
                                LicenseTransferOutcome = 14;   //exit the activation process
                            }
                        }
                        else //if success
                        {
                            Success suc = new Success(2, sProductKey);
                            suc.ShowDialog();
                            LicenseTransferOutcome = 0;
                        }
                    }

                    if (isOffline)
                    {
                        OfflineActivity off = new OfflineActivity(u, this.sProductKey, false);
                        DialogResult res = off.ShowDialog();
                        if (res == DialogResult.OK)
                        {
                            // An offline deactivation confirmed in the dialog deletes the main
                            // license file and clears the anchor locally, without contacting the
                            // server. Ignore stops the process, and any other result retries.
                            File.Delete(sWizardPath + LicenseFilename);
                            u.ClearAnchor();
                            Success suc = new Success(2, sProductKey);
                            suc.ShowDialog();
                            LicenseTransferOutcome = 0;
                        }
                        else if (res == DialogResult.Ignore)
                        {
                            LicenseTransferOutcome = 14;
                        }
                        else
                        {
                            LicenseTransferOutcome = 15;
                        }
                    }
                }
                LastError = LicenseTransferOutcome;
                return LicenseTransferOutcome == 0;
            }
            catch (Exception e)
            {
                Logger.LogError("SLib:DD", e); LastError = 9;
                return true;
            }
        }

        /// <summary>
        /// Runs the same checks as DoDeactivationProcess and then deactivates online with no
        /// dialogs. It returns true only on code 0, and also true when nothing is active, when the
        /// key is invalid or on an exception. The license manager created here is not shown.
        /// </summary>
        public bool DoSilentDeactivation()
        {
            int prodID = 0;
            try
            {
                if (!IsProductActive(true))
                {
                    LastError = 16;
                    return true;
                }

                LicenseTransferOutcome = 15; //reset to some value that won't affect the outcome value
                if (!u.CheckProductKey(this.sProductKey, Utility.ValidProductClass, ref prodID))
                {
                    LastError = 20;
                    return true;
                }

                LicenseManager licManager =
                    new LicenseManager(u, this.sProductKey, false);
                licManager.actMode = Utility.EActivationConstants.ACT_OFFLINE;
                LicenseTransferOutcome = this.OnlineDeactivateProduct();
                LastError = LicenseTransferOutcome;
                return LicenseTransferOutcome == 0;
            }
            catch
            {
                LastError = 9;
                return true;
            }
        }

        /// <summary>
        /// True when the trial mark is set and the register key holds a date at least 90 days old.
        /// Any parse error also gives true. Example: a key of "20" is read as 20 ticks, a date in
        /// year 1, so TotalDays is far above 90.
        /// </summary>
        public bool CleanRegNeeded()
        {
            try
            {
                if (u.CheckTrial())
                {
                    string sRegDate = u.CheckRegisterKey();
                    if (sRegDate != "")
                    {
                        DateTime RegisterDate = new DateTime(Convert.ToInt64(sRegDate));
                        TimeSpan t = new TimeSpan(System.DateTime.Now.Ticks);
                        t = t.Subtract(new TimeSpan(RegisterDate.Ticks));
                        if (t.TotalDays >= 90)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Shows the renewal dialog only when 15 or fewer days remain and reminders are not
        /// suppressed. The dialog repeats while the code is 5, which is the cancel result of the
        /// reactivation. Reactivation runs without keeping registration, so it takes the
        /// deactivate-then-activate path.
        /// </summary>
        private long RemindRenewLicense(long dLeft)
        {
            if (dLeft <= 15 && !this.NeverRemindRenewal())
            {
                long outcome = 5;
                while (outcome == 5)
                {
                    RenewReminder rem = new RenewReminder(dLeft);
                    SYROREL.Utils.Helper.SecurityShowForm(rem);
                    switch (rem.selection)
                    {
                        case 1: //remind activation
                            outcome = this.DoActivationProcess(dLeft <= 0, true, false);
                            break;
                        case 2: //never remind
                            // A renewal key of 1 is the value NeverRemindRenewal treats as never
                            // remind.
                            u.SetRenewalKey(1);
                            outcome = 0;
                            break;
                        default: //remind later
                            // Storing the current ticks suppresses the reminder for 24 hours,
                            // through the check in NeverRemindRenewal.
                            u.SetRenewalKey(System.DateTime.Now.Ticks);
                            outcome = 0;
                            break;
                    }
                }
                return outcome;
            }
            return 0;
        }

        /// <summary>
        /// The renewal key is "0" (reminders allowed), "1" (never remind) or a tick count. With a
        /// tick count, reminders are suppressed for 24 hours: set 11 hours ago gives true, set 30
        /// hours ago gives false. A parse failure allows the reminder.
        /// </summary>
        private bool NeverRemindRenewal()
        {
            try
            {
                string keyStr = u.CheckRenewalKey();
                if (keyStr == "0")
                {
                    return false;
                }
                else if (keyStr == "1")
                {
                    return true;
                }
                else  //it's a date
                {
                    DateTime lineTime = new DateTime(Convert.ToInt64(keyStr));
                    TimeSpan t = new TimeSpan(System.DateTime.Now.Ticks);
                    t = t.Subtract(new TimeSpan(lineTime.Ticks));
                    if (t.TotalHours >= 24)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogError("SLib:PR", e); return false;
            }
        }

        /// <summary>
        /// Returns 19 when already registered. With date checking, a register key of "0" means
        /// reminders are off. ShowRegistrationForm's period decides which reminder dialog appears,
        /// and accepting it (selection 20) runs DoRegisterProduct.
        /// </summary>
        public long RegisterProduct(bool IsCheckingDate)
        {
            if (IsProductRegistered())
            {
                return 19;
            }
            if (IsCheckingDate)
            {
                string registerKeyStr = u.CheckRegisterKey();
                if (registerKeyStr == "0")
                {
                    return 0;
                }
                int period = ShowRegistrationForm(registerKeyStr);
                // After more than 10 days, a declined reminder sets the key to 0, so it is not
                // shown again.
                if (period == 10)
                {
                    Reminder rem = new Reminder(1);
                    SYROREL.Utils.Helper.SecurityShowForm(rem);
                    if (rem.selection == 20)
                    {
                        return DoRegisterProduct();
                    }
                    else
                    {
                        u.SetRegisterKey(0);
                        return 0;
                    }
                }
                else if (period == 0)
                {
                    return 0;
                }
                else
                {
                    // For periods 1, 2 and 5 the key is left unchanged when the reminder is
                    // declined, so it can appear again on a later matching day.
                    Reminder rem = new Reminder(0);
                    SYROREL.Utils.Helper.SecurityShowForm(rem);
                    if (rem.selection == 20)
                    {
                        return DoRegisterProduct();
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            else  //force registration without checking date
            {
                return DoRegisterProduct();
            }
        }

        //registration process
        public long DoRegisterProduct()
        {
            string sLicFile, sAltLicFile, sDecryptedMsg;
            string sKeepDecStr = "";
            string sEncryptedMsg;
            string sDataStr = "";
            string sEncodedRegInfo;
            string[] RegistrationInfo;
            string postParam;
            string sKey;
            long outcome = 0;

            try
            {
                if (!IsProductActive(false))
                {
                    MessageBox.Show (Wizard2004.Resources.Please_register_your_copy_only, Wizard2004.Resources.Priravio_Graphics , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    outcome = 0;
                }
                else
                {
                    // As in CheckLicense, code 8 is recorded without returning, and later branches
                    // can overwrite it.
                    if (sWizardPath == "")
                    {
                        MessageBox.Show(Wizard2004.Resources.Registration_cannot_proceed_Yo, Wizard2004.Resources.Priravio_Graphics, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        outcome = 8;
                    }

                    //check existence of the X* file
                    sLicFile = sWizardPath + LicenseFilename;  //License file
                    sAltLicFile = sWizardPath + AltLicenseFilename;
                    if (File.Exists(sAltLicFile)) sLicFile = sAltLicFile;

                    if (!File.Exists(sLicFile))
                    {
                        MessageBox.Show(Wizard2004.Resources.Registration_cannot_proceed_Yo, Wizard2004.Resources.Priravio_Graphics, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        outcome = 8;
                    }
                    else
                    {
                        long hwidd = u.GetHardwareID();
                        sKey = hwidd.ToString("x");

                        //read the license file
                        sDecryptedMsg = u.DecryptMessage(ref sKeepDecStr, "", sKey != "0" ? sKey : "CLIENT_KEY_PLACEHOLDER", sLicFile);

                        if (sDecryptedMsg == "")
                        {
                            MessageBox.Show(Wizard2004.Resources.Registration_cannot_proceed_Yo, Wizard2004.Resources.Priravio_Graphics, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            outcome = 9;
                        }
                        else
                        {
                            LicenseRegistration reg = new LicenseRegistration();
                            if (reg.ShowDialog() == DialogResult.OK)
                            {
                                RegistrationInfo = reg.RegistrationInfo;
                                // sDataStr starts empty, so after this line it is just the
                                // decrypted license record.
                                sDataStr = sDataStr + sDecryptedMsg;

                                //Encode registration form
                                sEncodedRegInfo = EncodeRegistrationInfo(RegistrationInfo);
                                bool isConnected = u.GetInternetConnectedState();
                                if (isConnected)
                                {
                                    // EncodeRegistrationInfo returns an empty string only when the
                                    // form does not have 11 fields, which gives code 12.
                                    if (sEncodedRegInfo.Length > 0)
                                    {
                                        sDataStr = sDataStr + "+/+" + sEncodedRegInfo;

                                        //Encrypt register data
                                        sEncryptedMsg = u.EncryptMessage(sDataStr, Utility.SALT_VALUE, "CLIENT_KEY_PLACEHOLDER", "");

                                        //Send the registration info to the license server
                                        postParam = "Register";                                    
                                        string sRetMsg = PostToLicenseManager(postParam, sEncryptedMsg, "");
                                        // PostToLicenseManager returns an empty string on
                                        // exceptions rather than "Error". That reply then fails
                                        // the "REGISTERED" comparison below and also ends as code
                                        // 13.
                                        if (sRetMsg == "Error")
                                        {
                                            MessageBox.Show(Wizard2004.Resources.Registration_failed_Please_try, Wizard2004.Resources.Priravio_Graphics, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            outcome = 13;
                                        }
                                        else
                                        {
                                            //Decrypt return message
                                            sDecryptedMsg = u.DecryptMessage(ref sKeepDecStr, sRetMsg, "SERVER_KEY_PLACEHOLDER", "");
                                            //Get Base64 back 
                                            sDecryptedMsg = u.Base64Decode(sDecryptedMsg);
                                            if (sDecryptedMsg == "REGISTERED")
                                            {
                                                Success suc = new Success(3, "");
                                                suc.ShowDialog();
                                                u.SetRegisterKey(20);					//Registered
                                                outcome = 0;
                                            }
                                            else
                                            {
                                                MessageBox.Show(Wizard2004.Resources.Registration_failed_Please_try, Wizard2004.Resources.Priravio_Graphics, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                outcome = 13;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        outcome = 12; //Encode failed
                                    }
                                }
                                else
                                {
                                    //can't connect to server, show error
                                    MessageBox.Show(Wizard2004.Resources.Priravio_Graphics_cannot_connect_, Wizard2004.Resources.Priravio_Graphics, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    outcome = 25;
                                }
                            }
                            else
                            {
                                // Code 12 is also used when the registration dialog is cancelled.
                                outcome = 12;
                            }
                        }
                    }
                }
                return outcome;
            }
            catch (Exception e) { Logger.LogError("SLib:RP", e); return 100; }
        }

        public string GetSerialNumber()
        {
            // The trial key, null and empty all count as having no serial.
            if (sProductKey == null || sProductKey == "" || sProductKey == TrialKey)
            {
                return "";
            }
            return sProductKey;
        }

        /// <summary>
        /// Reads only the main license file and overwrites ServerLicData. The expiry date is the
        /// server activation date plus the duration, as a short date string. Example: a FOREVER
        /// record gives daysLeft FOREVER, but AddDays of 2147483647 days is beyond the DateTime
        /// range and throws, so both outputs end up empty while the method still returns true.
        /// </summary>
        public bool IsProductActive(bool IsDeactivating, out string expirationDate, out string daysLeft)
        {
            try
            {
                string sLicFile;
                string sKey;
                string sDecryptedMsg;
                string sKeepDecStr = "";

                expirationDate = "";
                daysLeft = "";

                if (sWizardPath == "")
                {
                    return false;
                }
                sLicFile = sWizardPath + LicenseFilename;

                if (File.Exists(sLicFile))
                {
                    long hwidd = u.GetHardwareID();
                    sKey = hwidd.ToString("x");

                    //read the license file
                    sDecryptedMsg = u.DecryptMessage(ref sKeepDecStr, "", sKey != "0" ? sKey : "CLIENT_KEY_PLACEHOLDER", sLicFile);
                    if (sDecryptedMsg != "")
                    {
                        long expDuration = StrToLicData(sDecryptedMsg, ref ServerLicData, false);
                        try
                        {
                            // Duration -1, which includes a parse failure, is reported as daysLeft
                            // "-1" with no date.
                            if (expDuration != -1)
                            {
                                daysLeft = DaysToExpiration(ServerLicData).ToString();
                                DateTime actDate = u.DecodeSysTime(ServerLicData.ServerActTime1,
                                                ServerLicData.ServerActTime2);
                                actDate = actDate.AddDays(expDuration);
                                expirationDate = actDate.ToShortDateString();
                            }
                            else
                            {
                                expirationDate = "";
                                daysLeft = "-1";
                            }
                        }
                        catch (Exception)
                        {
                            expirationDate = "";
                            daysLeft = "";
                        }
                        //trial or subscription product has been activated
                        //notice -1 is the mark of not active, not active trial
                        if (expDuration == FOREVER || expDuration >= MINIMALSUBSCRIPTIONDURATION)
                        {
                            return true;
                        }

                        return false;

                    }
                }

                return false;
            }
            catch (Exception e)
            {
                Logger.LogError("SLib:PA", e);
                expirationDate = "";
                daysLeft = "";
                return false;
            }
        }


        //is the product is activated
        public bool IsProductActive(bool IsDeactivating)
        {
            try
            {
                string sLicFile;
                string sKey;
                string sDecryptedMsg;
                string sKeepDecStr = "";

                if (sWizardPath == "")
                {
                    return false;
                }
                sLicFile = sWizardPath + LicenseFilename;

                if (File.Exists(sLicFile))
                {
                    long hwidd = u.GetHardwareID();
                    sKey = hwidd.ToString("x");

                    //read the license file
                    sDecryptedMsg = u.DecryptMessage(ref sKeepDecStr, "", sKey != "0" ? sKey : "CLIENT_KEY_PLACEHOLDER", sLicFile);

                    if (sDecryptedMsg != "")
                    {
                        // The same activity test as the other overload, without computing dates;
                        // it also overwrites ServerLicData.
                        long expDuration = StrToLicData(sDecryptedMsg, ref ServerLicData, false);
                        //trial or subscription product has been activated
                        if (expDuration == FOREVER || expDuration >= MINIMALSUBSCRIPTIONDURATION)
                        {
                            return true;
                        }
                        return false;

                    }
                }
                return false;

            }
            catch (Exception e) { Logger.LogError("SLib:PA", e); return false; }
        }

        //is the product is registered
        public bool IsProductRegistered()
        {
            try
            {
                // Register key "20" means registered; DoRegisterProduct and offline activation set
                // it.
                if (u.CheckRegisterKey() == "20")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e) { Logger.LogError("SLib:PR", e); return false; }
        }

        //Encode the registration info
        private string EncodeRegistrationInfo(string[] RegistrationInfo)
        {
            // Field order is 0, 1, 2, 9, 3, 4, 5, 6, 8, 7, 10. Each non-empty value is trimmed and
            // Base64-encoded, and every field is followed by "*&&*", including the last. An
            // all-empty form gives 11 separators, 44 characters, which is still non-empty. A null
            // entry makes Trim throw, which DoRegisterProduct catches as 100.
            string EncodedRegInfo = "";

            if (RegistrationInfo.Length != 11)
            {
                return "";
            }

            if (RegistrationInfo[0] != "") { EncodedRegInfo = EncodedRegInfo + u.Base64Encode(RegistrationInfo[0].Trim()); }
            EncodedRegInfo = EncodedRegInfo + "*&&*";
            if (RegistrationInfo[1] != "") { EncodedRegInfo = EncodedRegInfo + u.Base64Encode(RegistrationInfo[1].Trim()); }
            EncodedRegInfo = EncodedRegInfo + "*&&*";
            if (RegistrationInfo[2] != "") { EncodedRegInfo = EncodedRegInfo + u.Base64Encode(RegistrationInfo[2].Trim()); }
            EncodedRegInfo = EncodedRegInfo + "*&&*";
            if (RegistrationInfo[9] != "") { EncodedRegInfo = EncodedRegInfo + u.Base64Encode(RegistrationInfo[9].Trim()); }
            EncodedRegInfo = EncodedRegInfo + "*&&*";
            if (RegistrationInfo[3] != "") { EncodedRegInfo = EncodedRegInfo + u.Base64Encode(RegistrationInfo[3].Trim()); }
            EncodedRegInfo = EncodedRegInfo + "*&&*";
            if (RegistrationInfo[4] != "") { EncodedRegInfo = EncodedRegInfo + u.Base64Encode(RegistrationInfo[4].Trim()); }
            EncodedRegInfo = EncodedRegInfo + "*&&*";
            if (RegistrationInfo[5] != "") { EncodedRegInfo = EncodedRegInfo + u.Base64Encode(RegistrationInfo[5].Trim()); }
            EncodedRegInfo = EncodedRegInfo + "*&&*";
            if (RegistrationInfo[6] != "") { EncodedRegInfo = EncodedRegInfo + u.Base64Encode(RegistrationInfo[6].Trim()); }
            EncodedRegInfo = EncodedRegInfo + "*&&*";
            if (RegistrationInfo[8] != "") { EncodedRegInfo = EncodedRegInfo + u.Base64Encode(RegistrationInfo[8].Trim()); }
            EncodedRegInfo = EncodedRegInfo + "*&&*";
            if (RegistrationInfo[7] != "") { EncodedRegInfo = EncodedRegInfo + u.Base64Encode(RegistrationInfo[7].Trim()); }
            EncodedRegInfo = EncodedRegInfo + "*&&*";
            if (RegistrationInfo[10] != "") { EncodedRegInfo = EncodedRegInfo + u.Base64Encode(RegistrationInfo[10].Trim()); }
            EncodedRegInfo = EncodedRegInfo + "*&&*";
            return EncodedRegInfo;
        }

        //Many of the license server calls share the same structure
        private string PostToLicenseManager(string sParam, string sPostData, string sPostEncoded) 
        {
            try
            {
                string sRetMsg = "";
                string sEncodedURL;
				sEncodedURL = sPostData;
                // A new web service proxy is created for each call.
                Priravio4Service.Priravio4Service serv = new Priravio4Service.Priravio4Service();
                // ServicePointManager is static, so this turns off the Expect: 100-continue header
                // for every later request in the process.
                System.Net.ServicePointManager.Expect100Continue = false;

                // An unknown operation name leaves the reply empty; an exception also returns an
                // empty string.
                switch (sParam)
                {
                    case "Activate":                        
                        sRetMsg = serv.Activate(sEncodedURL); 
                        break;
                    case "Upgrade":
                        sRetMsg = serv.Upgrade(sEncodedURL); 
                        break;
                    case "Deactivate":
                        sRetMsg = serv.Deactivate(sEncodedURL); 
                        break;
                    case "Register":
                        sRetMsg = serv.Register(sEncodedURL);
                        break;                      
                }
                return sRetMsg;
            }
            catch (Exception e) { 
                Logger.LogError("SLib:PL", e); return ""; 
            }
        }
            
        private long OnlineActivateProduct(string ProductKey)
        {
            return OnlineActivateorUpgradeProduct(ProductKey, "Activate");
        }

        private long OnlineUpgradeProduct(string ProductKey)
        {
            return OnlineActivateorUpgradeProduct(ProductKey, "Upgrade");
        }

        /// <summary>
        /// Builds a fresh client record, with both activation times set to now, and posts it
        /// encrypted with the client key string. Codes: 8 no path, 20 bad serial, 100 conversion or
        /// exception, 25 offline, 27 empty reply, 22 unparsable record, 21 mismatched record, 23 no
        /// license available, 24 other short reply, 0 success.
        /// </summary>
        private long OnlineActivateorUpgradeProduct(string ProductKey, string postParam)
        {
            try
            {
                string sLicFile, sEncryptedMsg, sDecryptedMsg;
                string sLicData = "";

                if (sWizardPath == "")
                {
                    return 8; //no welcome path
                }

                if (GetClientLicData(ProductKey, ref ClientLicData) == 0)
                {
                    sLicData = LicDataToStr(ClientLicData);
                    if (sLicData == "")
                    {
                        return 100; //conversion issue
                    }
                }
                else
                {
                    return 20; //Incorrect serial number
                }

                long licAPResult;
                string sRespDecStr, sReturnLicData, licPath;

                if (u.GetInternetConnectedState())
                {
                    sLicFile = sWizardPath + LicenseFilename;

                    sEncryptedMsg = u.EncryptMessage(sLicData, Utility.SALT_VALUE, "CLIENT_KEY_PLACEHOLDER", "");

                    //read the license file
                    sReturnLicData = PostToLicenseManager(postParam, sEncryptedMsg, "");
                    sRespDecStr = "";
                    sDecryptedMsg = u.DecryptMessage(ref sRespDecStr, sReturnLicData, "SERVER_KEY_PLACEHOLDER", "");
                    sDecryptedMsg = u.Base64Decode(sDecryptedMsg);
                    // An empty decoded reply counts as the server not responding (27).
                    if (sDecryptedMsg.Length > 0)
                    {
                        if (sDecryptedMsg.Length > SERVER_SHORT_RESPONSE_LENGTH)
                        {
                            //Returned license file is valid
                            licAPResult = StrToLicData(sDecryptedMsg, ref ServerLicData, true);
                            // StrToLicData returns -1 both on a parse failure and for a record
                            // whose Duration is -1; both are treated as a corrupted response (22).
                            if (licAPResult != -1)
                            {
                                // The client activation times were set to now when the request was
                                // built, so matching them shows that the reply belongs to this
                                // request.
                                if( VerifyClientData( ServerLicData, ClientLicData ) )
                                {
                                    licPath = sLicFile;
                                    string sKey;
                                    long hwidd = u.GetHardwareID();
                                    sKey = hwidd.ToString("x");
                                    // The server's 10-field record, with the local MAC inserted by
                                    // StrToLicData, is stored in the 11-field file format,
                                    // encrypted with the hardware-ID key.
                                    u.EncryptMessage(LicDataToStr(ServerLicData), Utility.SALT_VALUE, sKey != "0" ? sKey : "CLIENT_KEY_PLACEHOLDER", licPath);
                                    u.StoreAnchor(ProductKey);
                                    licAPResult = 0;
                                }
                                else
                                {
                                    licAPResult = 21;  //data corruption error
                                }
                            }
                            else
                            {
                                licAPResult = 22; //server response corrupted
                            }
                        }
                        else
                        {
                            if (sDecryptedMsg == SERVER_NO_AVAILABLE_LICENSE)
                            {
                                licAPResult = 23; //server got no available license
                            }
                            else
                            {
                                licAPResult = 24; //serial number does not exist
                            }
                        }
                    }
                    else
                    {
                        licAPResult = 27;  //server not responding
                    }
                }
                else
                {
                    licAPResult = 25;
                }
                return licAPResult;
            }
            catch (Exception e) 
			{
                Logger.LogError("SLib:OA", e); return 100; 
			}
        
        
        }

        /// <summary>
        /// Has no exception handler of its own, so exceptions reach the callers, which catch them.
        /// A license with a duration from 0 to 60 inclusive is deleted locally and returns 0
        /// without contacting the server. Example: a 30-day license is deleted here, while a
        /// 365-day license, a FOREVER license or one with Duration -1 goes to the server.
        /// </summary>
        private long OnlineDeactivateProduct()
        {
            string sEncryptedMsg;
            string sDecryptedMsg;
            string sDataStr = "";
            string sKeepDecStr = "";
            long outcome = 0;
            if (sWizardPath == "")
            {
                return 8;
            }

            //check existance of the X* file
            //read the license file

            string sLicFile = sWizardPath + LicenseFilename;
            if (File.Exists(sLicFile))
            {
                string sKey;
                long hwidd = u.GetHardwareID();
                sKey = hwidd.ToString("x");

                //read the license file
                sDataStr = u.DecryptMessage(ref sKeepDecStr, "", sKey != "0" ? sKey : "CLIENT_KEY_PLACEHOLDER", sLicFile);

                if (sDataStr == "")
                {
                    return 9;
                }
                long duration = StrToLicData(sDataStr, ref ServerLicData, false);
                //trial version, or subscription 
                //in the past trial has 0 day expiration, so check whether is < MINIMALSUBSCRIPTIONDURATION just in case
                if (duration >= 0 && duration <= MINIMALSUBSCRIPTIONDURATION)
                {
                    File.Delete(sLicFile);
                    return 0;
                }
            }

            // When the file is missing, sDataStr is still empty and that empty string is what gets
            // sent. Without a connection the method returns 25.
            outcome = 25;  //can't connect to the Internet            
            if (u.GetInternetConnectedState())
            {
                string postParam = "Deactivate";

                //Encrypt license data
                sEncryptedMsg = u.EncryptMessage(sDataStr, Utility.SALT_VALUE, "CLIENT_KEY_PLACEHOLDER", "");
                //Return the message
                string sRetMsg = PostToLicenseManager(postParam, sEncryptedMsg,"");

                //Decrypt the license
                string sRespDecStr = "";
                sDecryptedMsg = u.DecryptMessage(ref sRespDecStr, sRetMsg, "SERVER_KEY_PLACEHOLDER", "");
                //Get Base64 back 
                sDecryptedMsg = u.Base64Decode(sDecryptedMsg);

                if (sDecryptedMsg.Length > 0)
                {
                    //if the message is from server, it could only be the simplest message
                    if (sDecryptedMsg.Length <= SERVER_SHORT_RESPONSE_LENGTH)
                    {
                        // Only the two check-in words delete the local license and clear the
                        // anchor; any other short reply is 17, and a longer or empty reply is 22.
                        if (sDecryptedMsg == SERVER_CHECKEDIN_LICENSE || sDecryptedMsg == SERVER_INACTIVE_LICENSE)
                        {
                            File.Delete(sLicFile);
                            u.ClearAnchor();
                            outcome = 0;
                        }
                        else
                        {
                            outcome = 17;
                        }
                    }
                    else
                    {
                        outcome = 22;
                    }
                }
                else
                {
                    outcome = 22;
                }
            }
            return outcome;
        }
        //getting license data
        private long GetClientLicData(string sCDKey, ref LIC_DATA ClientLicData)
        {
            int prodID = 0;
            DateTime dt;
            byte[] macAddr = new byte[6]; //Mac length is 6 bytes
            if (u.CheckProductKey(sCDKey, Utility.ValidProductClass, ref prodID))
            {
                ClientLicData.Version = LIC_VERSION_ID; //1024
                ClientLicData.HardwareID = u.GetHardwareID();
                // Keeps the low 16 bits of the product class, so 0x12345 becomes 0x2345.
                ClientLicData.ProductID1 = Utility.ValidProductClass & 0xFFFF;
                ClientLicData.ProductID2 = prodID;
                dt = System.DateTime.Now;
                u.EncodeSysTime(dt, ref ClientLicData.ClientActTime1, ref ClientLicData.ClientActTime2);
                u.EncodeSysTime(dt, ref ClientLicData.ServerActTime1, ref ClientLicData.ServerActTime2);
                ClientLicData.Duration = FOREVER;
                if (u.GetMACAddress(ref macAddr) == 0)
                {
                    for (long count = 0; count < 6; count++)
                    {
                        ClientLicData.MACAddr[count] = macAddr[count];
                    }
                }
                ClientLicData.LicenseID = 0;
                return 0;
            }
            return 2;
        }

        /// <summary>
        /// Joins the 11 fields as uppercase hex separated by hyphens, with the MAC as 6 bytes of
        /// hex. Negative longs survive the round trip: -1 becomes "FFFFFFFFFFFFFFFF", and
        /// Convert.ToInt64 with base 16 reads it back as -1. The MAC text must not contain a
        /// hyphen, or StrToLicData's split would shift the later fields.
        /// </summary>
        private string LicDataToStr(LIC_DATA ServerLicData)
        {
            string dataStr = "";

            dataStr = dataStr + ServerLicData.Version.ToString("x").ToUpper() + "-"
                + ServerLicData.HardwareID.ToString("x").ToUpper() + "-"
                + ServerLicData.ProductID1.ToString("x").ToUpper() + "-"
                + ServerLicData.ProductID2.ToString("x").ToUpper() + "-"
                + ServerLicData.ClientActTime1.ToString("x").ToUpper() + "-"
                + ServerLicData.ClientActTime2.ToString("x").ToUpper() + "-"
                + ServerLicData.Duration.ToString("x").ToUpper() + "-"
                + u.ByteToHexStr(ServerLicData.MACAddr, 6).ToUpper() + "-"
                + ServerLicData.ServerActTime1.ToString("x").ToUpper() + "-"
                + ServerLicData.ServerActTime2.ToString("x").ToUpper() + "-"
                + ServerLicData.LicenseID.ToString("x").ToUpper();
            return dataStr;
        }

        private bool VerifyClientData(LIC_DATA ServerLicData, LIC_DATA ClientLicData)
        {
            // Only the fields the client sent are compared. Duration, MAC, the server times and
            // the license ID come from the server and are allowed to differ.
            if (ServerLicData.Version == ClientLicData.Version &&
                ServerLicData.HardwareID == ClientLicData.HardwareID &&
                ServerLicData.ProductID1 == ClientLicData.ProductID1 &&
                ServerLicData.ProductID2 == ClientLicData.ProductID2 &&
                ServerLicData.ClientActTime1 == ClientLicData.ClientActTime1 &&
                ServerLicData.ClientActTime2 == ClientLicData.ClientActTime2)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// File records have 11 fields. Server records have 10 fields with no MAC, so the local MAC
        /// is inserted when its lookup returns 0. Returns the Duration, or -1 when a field is
        /// missing or is not valid hex. Fields assigned before a failure stay in the record, and
        /// extra fields are ignored.
        /// </summary>
        private long StrToLicData(string sLicAsStr, ref LIC_DATA ServerLicData, bool IsFromServer)
        {
            string[] sDataArray;
            byte[] macAddr = new byte[6];
            try
            {
                sDataArray = sLicAsStr.Split('-');
                ServerLicData.Version = Convert.ToInt64(sDataArray[0], 16);
                ServerLicData.HardwareID = Convert.ToInt64(sDataArray[1], 16);
                ServerLicData.ProductID1 = Convert.ToInt64(sDataArray[2], 16);
                ServerLicData.ProductID2 = Convert.ToInt64(sDataArray[3], 16);
                ServerLicData.ClientActTime1 = Convert.ToInt64(sDataArray[4], 16);
                ServerLicData.ClientActTime2 = Convert.ToInt64(sDataArray[5], 16);
                ServerLicData.Duration = Convert.ToInt64(sDataArray[6], 16);

                if (IsFromServer == false)
                {
                    u.HexStrToByte(sDataArray[7], ref ServerLicData.MACAddr, 6);
                    ServerLicData.ServerActTime1 = Convert.ToInt64(sDataArray[8], 16);
                    ServerLicData.ServerActTime2 = Convert.ToInt64(sDataArray[9], 16);
                    ServerLicData.LicenseID = Convert.ToInt64(sDataArray[10], 16);
                }
                else
                {
                    if (u.GetMACAddress(ref macAddr) == 0)
                    {
                        for (int i = 0; i < 6; i++)
                        {
                            ServerLicData.MACAddr[i] = macAddr[i];
                        }
                    }
                    ServerLicData.ServerActTime1 = Convert.ToInt64(sDataArray[7], 16);
                    ServerLicData.ServerActTime2 = Convert.ToInt64(sDataArray[8], 16);
                    ServerLicData.LicenseID = Convert.ToInt64(sDataArray[9], 16);
                }
                return ServerLicData.Duration;
            }
            catch (Exception e) { Logger.LogError("SLib:SL", e); return -1; }
        }

        private long DaysToExpiration(LIC_DATA LicData)
        {
            try
            {
                // Permanent licenses never count down.
                if (LicData.Duration == FOREVER)
                {
                    return FOREVER;

                }
                DateTime ActDate = u.DecodeSysTime(LicData.ServerActTime1, LicData.ServerActTime2);

                TimeSpan t = DateTime.Now - ActDate;
                // TimeSpan.Days keeps whole days and drops the fraction. Example: Duration 30 and
                // 10.9 days since activation give 30 - 10 = 20. An activation time in the future
                // gives negative days and so a result above the duration. Errors return 0.
                return LicData.Duration - t.Days;
            }
            catch { return 0; }
        }

        //return 0,1,2,5,10
        private int ShowRegistrationForm(string dt)
        {
            try
            {
                // The string is a tick count. More than 10 days since that date returns 10;
                // exactly 1, 2, 5 or 10 days returns that number; any other day count or a
                // non-numeric string returns 0. Example: 5 days returns 5, 3 days returns 0, 12
                // days returns 10.
                DateTime InDate = new DateTime(Int64.Parse(dt)); //convert from ticks
                TimeSpan n = DateTime.Now - InDate;
                if (n.Days > 10)
                {
                    return 10;    //show all reminders
                }
                else
                {
                    switch (n.Days)
                    {
                        case 1: return 1;
                        case 2: return 2;
                        case 5: return 5;
                        case 10: return 10;
                        default: return 0;
                    }
                }
            }
            catch
            {
                return 0;
            }
        }

        private long GetNewReminderDate(int period)
        {
            try
            {
                DateTime Today = DateTime.Now;
                DateTime InDate = Today.AddDays(period);
                return InDate.Ticks;
            }
            catch
            {
                return DateTime.Now.Ticks;
            }
        }

        public void DeleteLicFile()
        {
            try
            {
                // Only the main file is removed, not the alternative one; File.Delete does not
                // throw when the file is missing, and other errors are logged.
                File.Delete(sWizardPath + LicenseFilename);
            }
            catch (Exception e) { Logger.LogError("SLib:RemoveLicFile", e); }
        }

        //errors with error code larger than 100 are internal errors
        //return 0 if trial is enabled
        //return 10 if trial mode is disabled
        private int EnableTrial(string ProductKey, string sWizardPath)
        {
            string sLicFile;
            string sLicData = "";
            int result = 0;

            // With this flag true, the record always gets Duration -1 and MarkTrial is not called.
            // After writing the file the method returns 10, which is why CheckLicense treats a new
            // license as a disabled trial.
            bool bv10mode = true;

            try
            {
                if (sWizardPath == "")
                {
                    return 8;
                }


                // The trial key goes through the same product key check; if it fails, no file is
                // written and 20 is returned.
                if (GetClientLicData(ProductKey, ref ClientLicData) == 0)
                {
                    if (bv10mode) ClientLicData.Duration = DISABLED_TRIALDURATION;
                    else ClientLicData.Duration = TRIALDURATION;
                    ClientLicData.LicenseID = 0;
                    sLicData = LicDataToStr(ClientLicData);
                    if (sLicData == "")
                    {
                        return 100;
                    }
                }
                else
                {
                    return 20;	//invalid serial number
                }

                if (sLicData != "")
                {
                    sLicFile = sWizardPath + LicenseFilename;
                    string key;
                    long hwidd = u.GetHardwareID();
                    key = hwidd.ToString("x");
                    // The trial record is written to the main file with the hardware-ID key, so
                    // later reads on the same machine can decrypt it.
                    u.EncryptMessage(sLicData, Utility.SALT_VALUE, key != "0" ? key : "CLIENT_KEY_PLACEHOLDER", sLicFile);

                    if (!bv10mode)
                    {
                        u.MarkTrial();
                        u.SetRegisterKey(System.DateTime.Now.Ticks);
                        result = 0;
                    }
                    else
                    {
                        result = 10; //in trial mode v1.0 no trial is enabled
                    }
                }
                else
                {
                    result = 100; //conversion failed
                }

                return result;

            }
            catch (Exception e) { Logger.LogError("SLib:ET", e); return 100; }
        }

        private long DisableTrial(string sWizardPath)
        {
            try
            {
                if (sWizardPath == "")
                {
                    return 8;
                }
                // This changes the shared ServerLicData in place, so callers see Duration -1
                // afterwards, as CheckLicense relies on. The rest of the record is written as it
                // stands.
                ServerLicData.Duration = DISABLED_TRIALDURATION;
                string sLicData = LicDataToStr(ServerLicData);
                if (sLicData != "")
                {
                    string licFile = sWizardPath + LicenseFilename;
                    string key;
                    long hwidd = u.GetHardwareID();
                    key = hwidd.ToString("x");
                    u.EncryptMessage(sLicData, Utility.SALT_VALUE, key != "0" ? key : "CLIENT_KEY_PLACEHOLDER", licFile);
                    return 0;
                }
                return 100;
            }
            catch (Exception e)
            {
                Logger.LogError("SLib:DT", e); return 100;
            }

        }

        //Const values
        public static string TrialKey = "72465-44172-25302-85631-21585-94890";
    }
}
