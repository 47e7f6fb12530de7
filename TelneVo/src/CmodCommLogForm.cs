/*
 * A read-only log window for CmodComm traffic. On load it picks a log file, either the configured
 * absolute path if that file exists or a new timestamped file in the startup directory, and shows
 * any existing file text. Log updates can be raised on any thread: they are copied into a locked
 * queue, and the UI thread drains the queue into the text box only while the form is visible.
 * Suspension disables the form and retitles it, and a user close only hides the window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using TelneVo.Cmod;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;
using TelneVo.Setup;
using MaximStyle;

namespace TelneVo
{
	public partial class CmodCommLogForm : TelneVoFormBase
	{
		/// <summary>
		/// The getter reads FullPath while the setter writes Text, so a value set here may not read
		/// back unchanged.
		/// </summary>
		private string LogFilePath
		{
			get { return m_TextBoxPath.FullPath; }
			set { m_TextBoxPath.Text = value; }
		}

		private bool AutoScrollEnabled { get { return m_CheckBoxAutoScroll.Checked; } set { m_CheckBoxAutoScroll.Checked = value; } }

		/// <summary>
		/// When true, scrolling waits for the 10 ms timer; otherwise it happens at once.
		/// </summary>
		private bool DelayedAutoScroll { get; set; }

		/// <summary>
		/// Shared by the event thread and the UI thread; every access is inside lock(m_LogQueue).
		/// </summary>
		private readonly Queue<string> m_LogQueue = new Queue<string>();

		public CmodCommLogForm()
		{
			InitializeComponent();

			handleCmodCommLogSuspendedChanged();

            AppData.CmodComm.LogSuspendedChanged += onCmodCommLogSuspendedChanged;
            AppData.CmodComm.LogUpdated += onCmodCommLogUpdated;
		}
		~CmodCommLogForm()
		{
            AppData.CmodComm.LogUpdated -= onCmodCommLogUpdated;
            AppData.CmodComm.LogSuspendedChanged -= onCmodCommLogSuspendedChanged;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			m_RichTextBox.SetPrivateMonospaceFont(1f);

			var logPath = AppData.UserConfigs.ProgramOpts.CmodCommLogAbsolutePath;
			// A missing or unusable path yields a new file name, so the File.Exists check below is
			// false and nothing is loaded.
			if (logPath.IsNotMeaningful() || !File.Exists(logPath))
			{
				var fileName = "CmodCommLog_" + SyntaxTool.FilenameTimeStamp(DateTime.Now);
				LogFilePath = FileTool.GetStartUpDirectoryPath(fileName + ".txt");
			}
			else LogFilePath = logPath;

			if (File.Exists(LogFilePath))
			{
				try
				{
					appendLog(Color.DarkSlateGray, File.ReadAllText(LogFilePath));
				}
				catch { }
			}

			scrollToBottomLog();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			// Entries that arrive while the form is hidden stay queued, because the handler
			// returns early, and they are flushed here once it is shown.
			handleCmodCommLogUpdated();
		}

		private void appendLog(Color color, string log = "")
		{
			m_RichTextBox.AppendText_NonScrolling(color, log ?? "");
		}

		private void appendLog(Color color, string format, params object[] args)
		{
			appendLog(color, MyString.Format(format, args));
		}

		private void appendLog(string log = "")
		{
			appendLog(m_RichTextBox.ForeColor, log);
		}

		private void resetLog()
		{
			m_RichTextBox.Clear();
		}

		private void scrollToBottomLog()
		{
			// Stopping first means repeated calls restart a single pending delay instead of
			// stacking scrolls.
			m_TimerAutoScroll.Stop();
			if (DelayedAutoScroll)
			{
				m_TimerAutoScroll.Start();
				return;
			}
			handleAutoScrollTimerTick();
		}
		private void handleAutoScrollTimerTick()
		{
			if (!AutoScrollEnabled) return;

			m_RichTextBox.ScrollToBottom();
		}

		private void handleCmodCommLogUpdated()
		{
			if (!Visible) return;

			lock (m_LogQueue)
			{
				// Returning here skips the scroll when nothing new arrived.
				if (m_LogQueue.Count == 0) return;

				while (m_LogQueue.Count > 0)
				{
					appendLog(m_LogQueue.Dequeue());
				}
			}

			scrollToBottomLog();
		}

		private void handleCmodCommLogSuspendedChanged()
		{
			if (AppData.CmodComm.LogSuspended)
			{
				Enabled = false;
				Text = "CMODCOMM Log (Suspended)";
			}
			else
			{
				Enabled = true;
				Text = "CMODCOMM Log";
				scrollToBottomLog();
			}
		}

		private void onCmodCommLogSuspendedChanged(object sender, EventArgs e)
		{
			this.BestInvokeAsync(handleCmodCommLogSuspendedChanged);
		}

		private void onCmodCommLogUpdated(object sender, LogUpdatedEventArgs e)
		{
			lock (m_LogQueue)
			{
				// The entries are copied under the lock before the UI thread is asked to drain
				// them.
				m_LogQueue.EnqueueRange(e.Log.DeepClone());
			}
			this.BestInvokeAsync(handleCmodCommLogUpdated);
		}

		private void CmodCommLogWin_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only a user close is turned into Hide; other close reasons proceed normally.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				Hide();
			}
		}

		private void ButtonReset_Click(object sender, EventArgs e)
		{
			try
			{
				File.Delete(LogFilePath);
			}
			catch { }

			resetLog();
		}

		private void ButtonSave_Click(object sender, EventArgs e)
		{
			try
			{
				AppData.UserConfigs.ProgramOpts.CmodCommLogPath = LogFilePath;

				// The marker line is appended before the write, so it is saved into the file as
				// well.
				appendLog(Color.Crimson, "===== Saved: {0}\r\n", AppData.UserConfigs.ProgramOpts.CmodCommLogRelativePath);
				File.WriteAllText(AppData.UserConfigs.ProgramOpts.CmodCommLogAbsolutePath, m_RichTextBox.Text);
			}
			catch (Exception ex)
			{
				ErrMsgBox.Show(this, ex, "Save Log", TelneVoFontType.MaximDefault);
			}
		}

		private void ButtonSaveAs_Click(object sender, EventArgs e)
		{
			using (var sfd = new SaveFileDialog())
			{
				sfd.Title = "Save Log";
				sfd.InitialDirectory = Path.GetDirectoryName(LogFilePath);
				sfd.Filter = "Text Documents|*.txt|All Files|*.*";
				sfd.OverwritePrompt = true;

				// Cancelling leaves the path unchanged and saves nothing.
				if (sfd.ShowDialog() != DialogResult.OK) return;

				LogFilePath = sfd.FileName;
			}
			m_ButtonSave.PerformClick();
		}

		private void TimerAutoScroll_Tick(object sender, EventArgs e)
		{
			// The timer is one-shot: each tick stops it before scrolling.
			m_TimerAutoScroll.Stop();
			handleAutoScrollTimerTick();
		}

		private void CheckBoxAutoScroll_CheckedChanged(object sender, EventArgs e)
		{
			scrollToBottomLog();
		}
	}
}
