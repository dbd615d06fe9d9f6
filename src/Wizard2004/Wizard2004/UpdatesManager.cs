/*
 * Checks a web page for a newer release of this assembly, asks the user through a dialog and
 * records the answer in a small VCheck text file. CheckNewerVersion first decides whether a check
 * is due from two file timestamps, then GetLatestVersion fetches the page through GetPage and
 * scrapes the version, notes, download URL and command arguments. The static downloadUrl and
 * cmdArgs fields are shared state: GetLatestVersion fills them and WriteCheck reads them, so a
 * "Yes" answer can only download after a successful fetch.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SecurityLibrary;
using SYROREL.Utils;
using SYROREL.Utils.Debugging;
using System.Net;

namespace Wizard2004
{
	public class UpdatesManager
	{
		/// <summary>
		/// The file's last write time acts as the last-check time, and its content is
		/// "version;date", where the date is when the user last confirmed.
		/// </summary>
		static string VCheckFilePath = Settings.Current.CustomDataPath + @"\VCheck.txt";

		static string downloadUrl = string.Empty;
		static string cmdArgs = string.Empty;

		public static string CheckVersionPageURL = Utility.LINK_PRIRAVIO + "/CheckVersion/Default.aspx";
		public static int CheckNewVersionEveryNDays = 7;
		public static int RemindLaterDays = 7;
		public static int RecentActivityDays = 15;

		public static Version GetLatestVersion(Version version, ref string release_notes, ref string download_url)
		{
			try
			{
				string homepage = GetPage(version.ToString());

				if (String.IsNullOrEmpty(homepage))
					return null;

				// Extract matching version from the page.
				System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(homepage, "<div id=\"version\">(.*?)</div>");
				// If the version div is missing, Groups[1].Value is empty and the Version
				// constructor throws, so the catch below returns null.
				Version result = new Version(m.Groups[1].Value);

				m = System.Text.RegularExpressions.Regex.Match(homepage, "<div id=\"release-notes\" (.*?)>(.*?)</div>");
				// Unlike the other fields, this keeps the whole matched div, including its tags.
				release_notes = m.Value;

				m = System.Text.RegularExpressions.Regex.Match(homepage, "<div id=\"download-url\">(.*?)</div>");
				downloadUrl = m.Groups[1].Value;

				m = System.Text.RegularExpressions.Regex.Match(homepage, "<div id=\"cmd\">(.*?)</div>");
				cmdArgs = m.Groups[1].Value;

				return result;
			}
			catch (Exception Ex)
			{
				Logger.LogError("GetLatestVersion", Ex);
			}

			return null;
		}

		static string GetPage(string version)
		{
			string res = "";
			// True for any host other than PowerPoint. For example, a path ending in EXCEL.EXE
			// gives an IndexOf of -1.
			bool isExcel = Application.ExecutablePath.ToUpper().IndexOf("POWERPNT.EXE") <= 0;
			try
			{
				// Sends the query as Ser=key;offline number;version, with ";Excel" appended when
				// the host is not PowerPoint.
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(CheckVersionPageURL + "?Ser=" + Security.ProductKey + ";" + Security.OfflineNumber + ";" + version + (isExcel ? ";Excel" : ""));

				request.Method = "GET";
				request.Timeout = 20000;
				request.KeepAlive = false;
				request.UserAgent = null;
				ServicePointManager.Expect100Continue = false;

				HttpWebResponse response = (HttpWebResponse)request.GetResponse();
				StreamReader sr = new StreamReader(response.GetResponseStream());

				res = sr.ReadToEnd();
				sr.Close();
				response.Close();
				return res;
			}
			catch (Exception Ex)
			{
				Logger.LogError("GetLatestVersion.GetPage", Ex);
			}
			// Any failure yields an empty string, which makes GetLatestVersion return null.
			return res;
		}

		public static FileInfo GetLayoutFileInfo()
		{
			if (Application.ExecutablePath.ToUpper().IndexOf("POWERPNT.EXE") > 0)
				return new FileInfo(Settings.Current.MGFiles.LayoutFileNameM6);
			else
				return new FileInfo(Settings.Current.MGFiles.LayoutExcelFileNameM6);
		}

		public static Version CheckNewerVersion(bool forceToCheck)
		{
			string release_notes = string.Empty;

			try
			{
				if (!Settings.Current.CheckForUpdates)
					return null;

				FileInfo finfo = null;
				// A forced check skips both time gates and leaves finfo null.
				if (!forceToCheck)
				{
					finfo = GetLayoutFileInfo();

					// Only users who recently used the layout file are checked. With
					// RecentActivityDays set to 15, a layout file written 16 days ago stops the
					// check.
					if (!finfo.Exists || (DateTime.Now - finfo.LastWriteTime).Days > RecentActivityDays)
						return null;

					finfo = new FileInfo(VCheckFilePath);
					// This limits automatic checks to one every CheckNewVersionEveryNDays.
					if (finfo.Exists)
						if ((DateTime.Now - finfo.LastWriteTime).Days < CheckNewVersionEveryNDays)
							return null;
				}

				Version version = typeof(AboutPriravioDialog).Assembly.GetName().Version;
				Version latest_version = GetLatestVersion(version, ref release_notes, ref downloadUrl);

				if (latest_version == null || latest_version <= version)
				{
					// Only touching the file keeps the stored version and date. When finfo is null
					// (a forced check), the file is rewritten with the current version instead.
					if (finfo != null && finfo.Exists)
						finfo.LastWriteTime = DateTime.Now;
					else
						WriteCheck(version.ToString(), DialogResult.OK);
				}
				else
				{
					Version cacheVersion = null;
					DateTime? lastconfirmed = null;

					if (finfo != null && finfo.Exists)
					{
						string[] vcheck = ReadCheck().Split(';');
						if (vcheck.Length > 0)
							Version.TryParse(vcheck[0], out cacheVersion);

						DateTime dtmp;
						if (vcheck.Length > 1 && DateTime.TryParse(vcheck[1], out dtmp))
							lastconfirmed = dtmp;
					}

					// For example, a cached version of 2.1 confirmed 10 days ago, with 2.1 still
					// the latest, gives 10 > 7, so the dialog is shown again. A cached entry with
					// an empty date is never shown again.
					if (latest_version != cacheVersion || (latest_version == cacheVersion && lastconfirmed != null && (DateTime.Today - lastconfirmed.Value).Days > RemindLaterDays))
					{
						NewVersionDialog dlg = new NewVersionDialog(latest_version, release_notes, downloadUrl != string.Empty);
						WriteCheck(latest_version.ToString(), dlg.SecurityShowForm());
					}
					else if (finfo != null && finfo.Exists)
						finfo.LastWriteTime = DateTime.Now;
				}

				return latest_version;
			}
			catch (Exception Ex)
			{
				Logger.LogError("CheckNewerVersion", Ex);
			}
			return null;
		}

		static void WriteCheck(string ver, DialogResult res)
		{
			try
			{
				using (System.IO.StreamWriter sw = new StreamWriter(VCheckFilePath))
				{
					if (res == DialogResult.Cancel)
						sw.WriteLine("");
					else
					{
						// Cancel writes an empty line, so the next check finds no cached version
						// and asks again. "No" stores the version without a date, which silences
						// that version.
						sw.WriteLine(string.Format("{0};{1}", ver, res == DialogResult.OK || res == DialogResult.Yes ? DateTime.Today.ToShortDateString() : ""));

						if (res == DialogResult.Yes)
						{
							DownloadManager dlMn = new DownloadManager(downloadUrl);

							if (dlMn.SecurityShowForm() == DialogResult.Yes)
								System.Diagnostics.Process.Start(dlMn.downloadedFilePath, cmdArgs);
						}
					}
				}
			}
			catch (Exception Ex)
			{
				Logger.LogError("CheckNewerVersion.WriteCheck", Ex);
			}
		}

		static string ReadCheck()
		{
			try
			{
				using (System.IO.StreamReader sr = new StreamReader(VCheckFilePath))
					return sr.ReadToEnd();
			}
			catch (Exception Ex)
			{
				Logger.LogError("CheckNewerVersion.ReadCheck", Ex);
				// An empty string splits into one empty element, so no cached version is parsed.
				return "";
			}
		}
	}
}
