using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SYROREL.Utils
{
	/// <summary>
	/// Sends an e-mail through Simple MAPI (MAPISendMail), letting the mail program show the
	/// message before it goes. Used when Outlook cannot be reached.
	/// </summary>
	public class EMail
	{
		private const int MAPI_LOGON_UI = 0x00000001;
		private const int MAPI_DIALOG = 0x00000008;
		private const int MAPI_TO = 1;

		private static readonly string[] errors = {
			"OK", "User abort", "General MAPI failure", "MAPI login failure", "Disk full", "Insufficient memory",
			"Access denied", "-unknown-", "Too many sessions", "Too many files were specified",
			"Too many recipients were specified", "A specified attachment was not found",
			"Attachment open failure", "Attachment write failure", "Unknown recipient", "Bad recipient type",
			"No messages", "Invalid message", "Text too large", "Invalid session", "Type not supported",
			"A recipient was specified ambiguously", "Message in use", "Network failure",
			"Invalid edit fields", "Invalid recipients", "Not supported"
		};

		private readonly List<MapiRecipDesc> recipients = new List<MapiRecipDesc>();
		private readonly List<string> attachments = new List<string>();
		private int lastError;
		private string lastErrorText;

		public void AddRecipientTo(string email)
		{
			MapiRecipDesc recipient = new MapiRecipDesc();
			recipient.recipClass = MAPI_TO;
			recipient.name = email;
			recipients.Add(recipient);
		}

		public void AddAttachment(string strAttachmentFileName)
		{
			attachments.Add(strAttachmentFileName);
		}

		/// <summary>
		/// Returns 0 when the message was handed to the mail program, otherwise the MAPI error
		/// code (GetLastError describes it).
		/// </summary>
		public int SendMailPopup(string strSubject, string strBody)
		{
			MapiMessage msg = new MapiMessage();
			msg.subject = strSubject;
			msg.noteText = strBody;
			msg.recips = GetRecipients(out msg.recipCount);
			msg.files = GetAttachments(out msg.fileCount);
			try
			{
				lastErrorText = null;
				lastError = MAPISendMail(IntPtr.Zero, IntPtr.Zero, msg, MAPI_LOGON_UI | MAPI_DIALOG, 0);
			}
			catch (Exception e)
			{
				lastError = 2;
				lastErrorText = e.Message;
			}
			finally
			{
				Cleanup(ref msg);
			}
			return lastError;
		}

		public string GetLastError()
		{
			if (lastErrorText != null)
				return lastErrorText;
			if (lastError >= 0 && lastError < errors.Length)
				return errors[lastError];
			return "MAPI error [" + lastError + "]";
		}

		private IntPtr GetRecipients(out int recipCount)
		{
			recipCount = recipients.Count;
			if (recipCount == 0)
				return IntPtr.Zero;
			int size = Marshal.SizeOf(typeof(MapiRecipDesc));
			IntPtr block = Marshal.AllocHGlobal(recipCount * size);
			for (int i = 0; i < recipCount; i++)
				Marshal.StructureToPtr(recipients[i], new IntPtr(block.ToInt64() + i * size), false);
			return block;
		}

		private IntPtr GetAttachments(out int fileCount)
		{
			fileCount = attachments.Count;
			if (fileCount == 0)
				return IntPtr.Zero;
			int size = Marshal.SizeOf(typeof(MapiFileDesc));
			IntPtr block = Marshal.AllocHGlobal(fileCount * size);
			for (int i = 0; i < fileCount; i++)
			{
				MapiFileDesc file = new MapiFileDesc();
				file.position = -1;
				file.path = attachments[i];
				file.name = System.IO.Path.GetFileName(attachments[i]);
				Marshal.StructureToPtr(file, new IntPtr(block.ToInt64() + i * size), false);
			}
			return block;
		}

		private static void Cleanup(ref MapiMessage msg)
		{
			Free(msg.recips, msg.recipCount, typeof(MapiRecipDesc));
			Free(msg.files, msg.fileCount, typeof(MapiFileDesc));
			msg.recips = IntPtr.Zero;
			msg.files = IntPtr.Zero;
		}

		private static void Free(IntPtr block, int count, Type type)
		{
			if (block == IntPtr.Zero)
				return;
			int size = Marshal.SizeOf(type);
			for (int i = 0; i < count; i++)
				Marshal.DestroyStructure(new IntPtr(block.ToInt64() + i * size), type);
			Marshal.FreeHGlobal(block);
		}

		[DllImport("MAPI32.DLL")]
		private static extern int MAPISendMail(IntPtr sess, IntPtr hwnd, MapiMessage message, int flg, int rsv);

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		private class MapiMessage
		{
			public int reserved;
			public string subject;
			public string noteText;
			public string messageType;
			public string dateReceived;
			public string conversationID;
			public int flags;
			public IntPtr originator;
			public int recipCount;
			public IntPtr recips;
			public int fileCount;
			public IntPtr files;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		private class MapiFileDesc
		{
			public int reserved;
			public int flags;
			public int position;
			public string path;
			public string name;
			public IntPtr type;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		private class MapiRecipDesc
		{
			public int reserved;
			public int recipClass;
			public string name;
			public string address;
			public int eIDSize;
			public IntPtr entryID;
		}
	}
}
