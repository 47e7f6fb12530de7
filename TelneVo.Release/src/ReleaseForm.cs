/*
 * Runs a release step and, for the RELEASE configuration, a publish step as soon as the form
 * loads, logging each step to the read-only text box and to release.log. A first background worker
 * converts or copies each data source file into the release directory, skipping files whose record
 * in release.dep shows nothing changed, then writes the key file. Its completion handler picks the
 * data file to publish and starts a second worker, which copies the main assembly, key file, data
 * file and legacy DLLs into a product directory and generates installer sources. Both paths end in
 * handleAllWorkerCompleted, which decides whether the form closes itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TelneVo.Data;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;
using TelneVo.Setup;
using TelneVo.User;
using IOException = System.IO.IOException;

namespace TelneVo.Release
{
	public partial class ReleaseForm : Form
	{
		#region Types

		/// <summary>
		/// Keeps, for each data file name, the source's last write time as a UTC file-time string,
		/// followed by the bare names of the files it included. It reads and writes these records
		/// as name=value lines in release.dep.
		/// </summary>
		class DatFileDep
		{
			/// <summary>
			/// Written as the VERSION entry of the dep file. A dep file whose VERSION differs
			/// (compared case-insensitively) is ignored as a whole, and so is one with no VERSION.
			/// </summary>
			string Version { get { return "alpha;2"; } }

			string DepFilePath { get; set; }
			/// <summary>
			/// Element 0 of each list is the write-time string; any later elements are included
			/// file names, resolved against the including file's directory.
			/// </summary>
			PublicStringIndexedDictionaryType<List<string>> m_Items = new PublicStringIndexedDictionaryType<List<string>>(true, null, null);

			public DatFileDep(string depFilePath)
			{
				DepFilePath = depFilePath;
				ReadDepFile();
			}

			/// <summary>
			/// Returns true when the file must be rebuilt: it is missing, it has no record, its
			/// recorded time differs from filedate (or from its current write time), or any
			/// included file fails the same check recursively. Each included file needs its own
			/// record to pass.
			/// </summary>
			public bool CheckAnyViolation(string filepath, DateTime? filedate = null)
			{
				if (!File.Exists(filepath)) return true;

				var dir = Path.GetDirectoryName(filepath);
				var filename = Path.GetFileName(filepath);
				// Times compare as exact tick strings, so any change of write time counts as a
				// violation, including a move backwards.
				var date = (filedate ?? File.GetLastWriteTime(filepath)).ToFileTimeUtc().ToString();
				if (!m_Items.ContainsKey(filename)) return true;
				if (m_Items[filename].Count < 1 || m_Items[filename][0] != date) return true;
				if (m_Items[filename].Count > 1 && m_Items[filename].Skip(1).Any(_depFile => CheckAnyViolation(Path.Combine(dir, _depFile)))) return true;

				return false;
			}

			/// <summary>
			/// Clears the table first. A missing file, a missing VERSION or a mismatched one leaves
			/// the table empty, so every data file is rebuilt.
			/// </summary>
			public void ReadDepFile()
			{
				m_Items.Clear();
				if (!File.Exists(DepFilePath)) return;

				var tableVersionChecker = NameableValue.Parse(File.ReadAllLines(DepFilePath).RemoveComment()).NamedToDictionary();
				if (tableVersionChecker.ContainsKey("VERSION"))
				{
					var versionChecker = tableVersionChecker["VERSION"].TrimDoubleQutoes();
					// Removed so that the loop below does not load VERSION as a file record.
					tableVersionChecker.Remove("VERSION");
					if (versionChecker.InsensitivelyNotEquals(Version)) return;
				}
				else
				{
					return;
				}

				foreach (var item in tableVersionChecker)
				{
					// Entries whose value splits into nothing are dropped, so those files count as
					// having no record.
					var values = item.Value.TrimArraySymbols().NakedSplitByComma(StringExtension.NakedSplitOptions.All);
					if (values.NotEmpty()) m_Items.SetValue(item.Key, new List<string>(values));
				}
			}

			/// <summary>
			/// Overwrites the whole file with the VERSION line and one line per record, in the
			/// format ReadDepFile parses.
			/// </summary>
			public void WriteDepFile()
			{
				var sb = new StringBuilder();

				sb.AppendLine("VERSION=" + Version.EncloseDoubleQutoes());

				foreach (var item in m_Items)
				{
					sb.AppendLineFormat("{0}={1}", item.Key, item.Value.JoinWithComma().EncloseWithArraySymbols());
				}

				File.WriteAllText(DepFilePath, sb.ToString());
			}

			/// <summary>
			/// Replaces any earlier record for the file name with the new time, followed by the
			/// included files with their directories stripped. CheckAnyViolation later joins these
			/// names to the recorded file's own directory.
			/// </summary>
			public void UpdateDep(string filepath, DateTime filedate, string[] depfiles)
			{
				var filename = Path.GetFileName(filepath);
				var date = filedate.ToFileTimeUtc().ToString();
				if (m_Items.ContainsKey(filename))
				{
					m_Items[filename].Clear();
					m_Items[filename].Add(date);
				}
				else
				{
					m_Items.SetValue(filename, new List<string>(new[] {date}));
				}
				m_Items[filename].AddRange(depfiles.Select(_file => Path.GetFileName(_file)));
			}
		}

		#endregion

		const string ReleaseLogFileName = "release.log";
		const string ReleaseDepFileName = "release.dep";
		/// <summary>
		/// Both the log and the dep file live in the startup directory.
		/// </summary>
		public static string LogFilePath { get { return FileTool.GetStartUpDirectoryPath(ReleaseLogFileName); } }
		/// <summary>
		/// Every access opens a new appending writer, and the caller must dispose it.
		/// </summary>
		public static TextWriter LogWriter { get { return new StreamWriter(LogFilePath, true); } }
		public static void ResetLog() { System.IO.File.Delete(LogFilePath); }
		/// <summary>
		/// Opens, appends and closes on every call, so each message reaches the file at once. The
		/// text goes through composite formatting, which is why putLog passes its message as an
		/// argument to "{0}" rather than as the format.
		/// </summary>
		public static void WriteLog(string format, params object[] args) { using (var writer = LogWriter) { writer.Write(format, args); } }
		string DepFilePath { get { return FileTool.GetStartUpDirectoryPath(ReleaseDepFileName); } }


		/// <summary>
		/// Publishing happens only when Config equals RELEASE, ignoring case. Any other value runs
		/// the release step alone.
		/// </summary>
		bool Publishing { get { return StringExtension.InsensitivelyEquals(Config, "RELEASE"); } }
		/// <summary>
		/// Set in PublishWorker_DoWork. While it is null, getPublishPath points straight at
		/// PublishingTargetDirectory.
		/// </summary>
		string PublishingProductDirectory { get; set; }
		string PublishingMainAssemblyTargetFileName { get { return PublishingFileName + ".EXE"; } }
		string PublishingKeyTargetFileName { get { return PublishingFileName + ".KEY"; } }
		DataFileDescriptor PublishingDataTargetDesc { get { return DataFileDescriptor.DefaultBackEnd; } }
		/// <summary>
		/// The back-end default name built from PublishingFileName and upper-cased. It is both the
		/// published data file and the installer entry for it.
		/// </summary>
		string PublishingDataTargetFileName { get { return PublishingDataTargetDesc.DefaultFileName(PublishingFileName).ToUpperInvariant(); } }
		string PublishingMainAssemblyTargetFilePath { get { return getPublishPath(PublishingMainAssemblyTargetFileName); } }
		string PublishingKeyTargetFilePath { get { return getPublishPath(PublishingKeyTargetFileName); } }
		Exception Error { get; set; }
		DataFileDescriptor PublishingDataSourceDesc { get; set; }
		string PublishingDataSourcePath { get; set; }

		string PublishingName { get; set; }
		string m_PublishingFileName;
		/// <summary>
		/// PublishingGUID falls back to PublishingFileName, which falls back to PublishingName,
		/// whenever the nearer value is not meaningful.
		/// </summary>
		string PublishingFileName { get { return m_PublishingFileName.IsMeaningful() ? m_PublishingFileName : PublishingName; } set { m_PublishingFileName = value; } }
		string m_PublishingGUID;
		string PublishingGUID { get { return m_PublishingGUID.IsMeaningful() ? m_PublishingGUID : PublishingFileName; } set { m_PublishingGUID = value; } }
		string PublishingVersion { get; set; }


		/// <summary>
		/// Null lets handleAllWorkerCompleted decide by Publishing. True closes the form after a
		/// successful run, and false keeps it open with OK enabled.
		/// </summary>
		bool? m_AutoClose;
		public bool? AutoClose { get { return m_AutoClose; } set { m_AutoClose = value; } }
		bool? m_IgnoringDep;
		/// <summary>
		/// When true, every data file is rebuilt whatever release.dep records.
		/// </summary>
		public bool IgnoringDep { get { return m_IgnoringDep ?? SyntaxTool.StringToBool(AppData.UserConfigs.ExecParams["IGNOREDEP"], false); } set { m_IgnoringDep = value; } }
		bool m_CreateProductDirectory = true;
		public bool CreateProductDirectory { get { return m_CreateProductDirectory; } set { m_CreateProductDirectory = value; } }
		bool m_ReleaseStandaloneCMODTool;
		public bool ReleaseStandaloneCmodTool { get { return m_ReleaseStandaloneCMODTool; } set { m_ReleaseStandaloneCMODTool = value; } }

		string m_Config;
		/// <summary>
		/// Each public setting returns a meaningful set value, or otherwise the exec parameter of
		/// the same upper-case name. The parameter is read on every access.
		/// </summary>
		public string Config { get { return m_Config.IsMeaningful() ? m_Config : AppData.UserConfigs.ExecParams["CONFIG"]; } set { m_Config = value; } }
		string m_MainAssemblySourceFilePath;
		public string MainAssemblySourceFilePath {  get { return m_MainAssemblySourceFilePath.IsMeaningful() ? m_MainAssemblySourceFilePath : AppData.UserConfigs.ExecParams["MAINASSEMBLYSOURCEFILEPATH"]; } set { m_MainAssemblySourceFilePath = value; } }
		string[] m_DataSourceFiles;
		/// <summary>
		/// The exec parameter holds one path per line. listDataFiles stores any enumerated list
		/// back here, so both workers see the same files.
		/// </summary>
		public string[] DataSourceFiles { get { return !m_DataSourceFiles.NullOrEmpty() ? m_DataSourceFiles : AppData.UserConfigs.ExecParams["DATASOURCEFILE"].SplitByNewLine(); } set { m_DataSourceFiles = value; } }
		string m_DataSourceDirectory;
		public string DataSourceDirectory { get { return m_DataSourceDirectory.IsMeaningful() ? m_DataSourceDirectory : AppData.UserConfigs.ExecParams["DATASOURCEDIRECTORY"]; } set { m_DataSourceDirectory = value; } }
		string m_WorkingDirectory;
		/// <summary>
		/// Falls back to the startup directory when neither source gives a meaningful value.
		/// </summary>
		public string WorkingDirectory { get { var dir = m_WorkingDirectory; if (dir.IsMeaningful()) return dir; dir = AppData.UserConfigs.ExecParams["WORKINGDIRECTORY"]; if (dir.IsMeaningful()) return dir; return FileTool.GetStartUpDirectory(); } set { m_WorkingDirectory = value; } }
		string m_ReleaseTargetDirectory;
		public string ReleaseTargetDirectory { get { return m_ReleaseTargetDirectory.IsMeaningful() ? m_ReleaseTargetDirectory : AppData.UserConfigs.ExecParams["RELEASETARGETDIRECTORY"]; } set { m_ReleaseTargetDirectory = value; } }
		string m_PublishingTargetDirectory;
		public string PublishingTargetDirectory {  get { return m_PublishingTargetDirectory.IsMeaningful() ? m_PublishingTargetDirectory : AppData.UserConfigs.ExecParams["PUBLISHINGTARGETDIRECTORY"]; } set { m_PublishingTargetDirectory = value; } }
		string m_JenkinsFileName;
		public string JenkinsFileName { get { return m_JenkinsFileName.IsMeaningful() ? m_JenkinsFileName : AppData.UserConfigs.ExecParams["JENKINSFILENAME"]; } set { m_JenkinsFileName = value; } }


		public ReleaseForm()
		{
			// Hooked before InitializeComponent. OK stays disabled until handleAllWorkerCompleted
			// decides otherwise.
			AppDomain.CurrentDomain.ReflectionOnlyAssemblyResolve += CurrentDomain_ReflectionOnlyAssemblyResolve;
			InitializeComponent();
			m_ButtonOK.Enabled = false;
		}

		Assembly CurrentDomain_ReflectionOnlyAssemblyResolve(object sender, ResolveEventArgs args)
		{
			// Serves reflection-only loads by scanning the startup DLLs for one whose full
			// assembly name matches, ignoring case. Legacy DLL names are skipped, and files that
			// throw while being read are passed over. Returning null lets the load fail.
			WriteLog(":::::OnReflectionOnlyAssemblyResolve: {0}\r\n", args.Name);
			foreach (var file in Directory.EnumerateFiles(getStartUpPath(), "*.DLL"))
			{
				try
				{
					if (AppData.LegacyDllNames.InsensitivelyContains(Path.GetFileName(file))) continue;
					var asmName = AssemblyName.GetAssemblyName(file);
					if (asmName.FullName.InsensitivelyNotEquals(args.Name)) continue;
					return Assembly.ReflectionOnlyLoadFrom(file);
				}
				catch
				{
				}
			}
			return null;
		}

		string getDataPath(string subpath = null) { return FileTool.CombilePath(DataSourceDirectory, subpath); }
		string getStartUpPath(string subpath = null) { return FileTool.GetStartUpDirectoryPath(subpath); }
		string getReleasePath(string subpath = null) { return FileTool.CombilePath(ReleaseTargetDirectory, subpath); }
		/// <summary>
		/// Includes PublishingProductDirectory, so the result changes once PublishWorker_DoWork
		/// sets that directory.
		/// </summary>
		string getPublishPath(string subpath = null) { return FileTool.CombilePath(PublishingTargetDirectory, PublishingProductDirectory, subpath); }

		/// <summary>
		/// The name is prefixed with the embedded Resources path. An unknown name yields a null
		/// stream from GetManifestResourceStream.
		/// </summary>
		Stream getResourceStream(string name) { return Assembly.GetExecutingAssembly().GetManifestResourceStream("TelneVo.Release.Resources." + name); }

		void writeResourceToFile(string resname, string filename)
		{
			using (var stream = getResourceStream(resname))
				File.WriteAllBytes(filename, stream.ReadBytes());
		}

		void writeKeyFile(string path) { writeResourceToFile("DalriRio.KEY", path); }

		/// <summary>
		/// Runs on the UI thread after the last worker finishes. OK is enabled on error, when
		/// AutoClose is false, or when AutoClose is unset and Publishing is true. Otherwise the
		/// form waits one second and closes. For example, a DEBUG config with no error and
		/// AutoClose null closes by itself.
		/// </summary>
		void handleAllWorkerCompleted()
		{
			m_ProgressBar.Visible = false;

			if (Error == null)
			{
				putLog("\r\nAll done successfully\r\n");
			}
			else
			{
				putLog("\r\nAborted\r\n");
				putLog("{0}: {1}\r\n", Error.GetType().Name, Error.Message);
			}

			if (Error != null)
			{
				m_ButtonOK.Enabled = true;
			}
			else if (AutoClose != null)
			{
				m_ButtonOK.Enabled = !AutoClose.Value;
			}
			else
			{
				if (Publishing) m_ButtonOK.Enabled = true;
			}

			if (!m_ButtonOK.Enabled)
			{
				Thread.Sleep(1000);
				Close();
			}
		}

		void putLog(string log)
		{
			// Called from worker threads. Invoke blocks the worker until the text is appended on
			// the UI thread.
			if (m_RichTextBox.InvokeRequired)
			{
				m_RichTextBox.Invoke(new Action<string>(putLog), log);
				return;
			}

			WriteLog("{0}", log);

			// Moves the caret to the end before appending, so text is never inserted at a
			// selection; scrolling keeps the newest line visible.
			m_RichTextBox.SelectionStart = m_RichTextBox.TextLength;
			m_RichTextBox.SelectionLength = 0;
			m_RichTextBox.AppendText(log);
			m_RichTextBox.SelectionStart = m_RichTextBox.TextLength;
			m_RichTextBox.ScrollToCaret();

			// Repaints at once so progress shows while the UI thread is busy.
			m_RichTextBox.Refresh();
		}

		void putLog(string format, params object[] args)
		{
			// Formats first, so the single-string overload receives finished text.
			putLog(MyString.Format(format, args));
		}

		void showTitle()
		{
			var asm = Assembly.GetEntryAssembly();
			putLog("{0} ({1:L}) {2}\r\n", asm.GetTitle(), asm.GetName().ProcessorArchitecture, asm.GetVersionString(format: "D4"));
			putLog("{0}\r\n", asm.GetCopyright());
			putLog("\r\n");
		}

		void removeOldDataFiles()
		{
		}

		DatFileDep listDataFiles()
		{
			// When DataSourceFiles is empty, it enumerates front-end files in DataSourceDirectory
			// and stores the result back. If it is still empty, it throws, and the release worker
			// ends with that error.
			putLog("\r\nSearching {0} data files to release...\r\n", DataFileDescriptor.DefaultFrontEnd.Type);

			if (DataSourceFiles.NullOrEmpty()) DataSourceFiles = DataFileDescriptor.DefaultFrontEnd.EnumerateFiles(getDataPath()).ToArray();
			if (DataSourceFiles.NullOrEmpty()) throw Exceptions.New<FileNotFoundException>("No source data file found.");

			foreach (var datafile in DataSourceFiles)
			{
				var filename = Path.GetFileName(datafile);
				// FileInfo.Length throws for a file that does not exist, so a listed path that is
				// missing stops the release here.
				var fileinfo = new FileInfo(datafile);
				var bytesizetext = fileinfo.Length.ByteSizeFriendlyString("N0");
				var datetimetext = fileinfo.LastWriteTime.DateTimeStamp();
				putLog("  {0,-20:U} {1,8}  {2}\r\n", filename, bytesizetext, datetimetext);
			}
			putLog("  {0} file(s) found\r\n", DataSourceFiles.Count());

			// Loads the dependency records that releaseDataFiles updates and saves.
			return new DatFileDep(DepFilePath);
		}

		/// <summary>
		/// Checks run in order: keep, missing source, unrecognised header, same format, then
		/// convert. A missing source still reaches its own check, because CheckAnyViolation returns
		/// true for it.
		/// </summary>
		void releaseDataFile(DatFileDep dep, string srcFilePath)
		{
			var srcFilePathFilename = Path.GetFileName(srcFilePath);
			var srcFilePathLastWriteTime = File.GetLastWriteTime(srcFilePath);
			var destDataDesc = DataFileDescriptor.DefaultBackEnd;
			var destDir = getReleasePath();
			var destDataFilename = destDataDesc.DefaultFileName(srcFilePathFilename);
			var destDataFilePath = Path.Combine(destDir, destDataFilename);

			// For example, with IgnoringDep false, the target present, a recorded time equal to
			// the source's ticks and all included files unchanged, the file is kept.
			if (!IgnoringDep && File.Exists(destDataFilePath) && !dep.CheckAnyViolation(srcFilePath, srcFilePathLastWriteTime))
			{
				putLog("  Kept          {0,-20:U}\r\n", destDataFilename);
				return;
			}

			if (!File.Exists(srcFilePath))
			{
				putLog("  Cannot release {0:U} - Source {1} not found", destDataFilename, srcFilePathFilename);
				return;
			}

			var sourceDataDesc = DataFileDescriptor.MatchFileHeader(srcFilePath);
			if (sourceDataDesc == null)
			{
				putLog("  Cannot release {0:U} - Source {1} might be corrupted: MAGIC STRING not found", destDataFilename, srcFilePathFilename);
				return;
			}

			// When the source is already in back-end format it is copied, unless it already sits
			// in the release directory, where copying would overwrite it with itself.
			if (sourceDataDesc == destDataDesc)
			{
				if (Path.GetDirectoryName(srcFilePath).SamePath(destDir))
				{
					putLog("  Cannot release {0:U} - Source and destination paths are identical", destDataFilename);
					return;
				}

				putLog("  Copying...    {0,-20:U} <= {1:U}\r\n", destDataFilename, srcFilePathFilename);
				File.Copy(srcFilePath, destDataFilePath, true);
				return;
			}

			putLog("  Converting... {0,-20:U} <= {1:U}\r\n", destDataFilename, srcFilePathFilename);

			string[] includedSourceFiles, includedTargetFiles;
			// Writes the converted files into destDir. Only the included source files are
			// recorded, so a change in any of them forces the next rebuild.
			DataLoad.Convert(sourceDataDesc, srcFilePath, destDataDesc, destDir, out includedSourceFiles, out includedTargetFiles);
			dep.UpdateDep(srcFilePath, srcFilePathLastWriteTime, includedSourceFiles);
		}

		void releaseDataFiles(DatFileDep dep)
		{
			putLog("\r\nReleasing {0} data files...\r\n", DataFileDescriptor.DefaultBackEnd.Type);

			foreach (var srcFilePath in DataSourceFiles)
			{
				releaseDataFile(dep, srcFilePath);
			}

			// Saved once after all files. If one file throws, the records updated earlier in this
			// run are not written.
			dep.WriteDepFile();
		}

		void releaseKeyFile()
		{
			// At this point PublishingProductDirectory is still null, so this compares
			// PublishingTargetDirectory with the release directory. publishKeyFile later writes
			// its own key file under PublishingFileName.KEY.
			if (Publishing && getPublishPath().SamePath(getReleasePath())) return;

			putLog("\r\nReleasing Engineer Mode Key file...\r\n");
			writeKeyFile(getReleasePath("DalriRio.KEY"));
			putLog("  Completed\r\n");
		}

		void ReleaseWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on a pool thread. Any exception reaches ReleaseWorker_RunWorkerCompleted as
			// e.Error.
			ThreadTool.SetDefaultLocale(Thread.CurrentThread);

			// Created before the first write, as the publishing directory is; an existing
			// directory is left as is.
			Directory.CreateDirectory(getReleasePath());

			// A standalone tool release skips the data files and writes only the key file.
			if (!ReleaseStandaloneCmodTool)
			{
				removeOldDataFiles();
				var dep = listDataFiles();

				releaseDataFiles(dep);
			}

			releaseKeyFile();
		}

		void ReleaseWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Runs on the UI thread, which lets the selection dialog below be shown.
			Error = e.Error;

			if (!Publishing || Error != null)
			{
				handleAllWorkerCompleted();
				return;
			}

			if (ReleaseStandaloneCmodTool)
			{
				PublishingDataSourcePath = null;
				PublishingDataSourceDesc = null;
			}
			else if (JenkinsFileName.IsMeaningful())
			{
				// Case-sensitive suffix match. With no match the path stays null, and
				// PublishWorker_DoWork then offers the standalone tool release. AutoClose is
				// forced to true for this case.
				PublishingDataSourcePath = DataSourceFiles.Where(path => path.EndsWith(JenkinsFileName)).FirstOrDefault();
				PublishingDataSourceDesc = DataFileDescriptor.MatchFileHeader(PublishingDataSourcePath);
				AutoClose = true;
			}
			else
			{
				// Cancelling the dialog leaves no data path, which leads to the same
				// standalone-tool question.
				if (DataSourceFiles.MoreThanOne())
				{
					using (var dataSelectForm = new SelectDataForm())
					{
						dataSelectForm.UserHelpText = "";
						dataSelectForm.UserMessage = "Select data file to publish:";
						dataSelectForm.DataFileList = DataSourceFiles;
						if (dataSelectForm.ShowDialog(this) == DialogResult.OK)
						{
							PublishingDataSourcePath = dataSelectForm.SelectedDataFileFullPath;
							PublishingDataSourceDesc = DataFileDescriptor.MatchFileHeader(PublishingDataSourcePath);
						}
						else
						{
							PublishingDataSourcePath = null;
							PublishingDataSourceDesc = null;
						}
					}
				}
				else
				{
					PublishingDataSourcePath = DataSourceFiles.FirstOrDefault();
					PublishingDataSourceDesc = DataFileDescriptor.MatchFileHeader(PublishingDataSourcePath);
				}
			}

			// Started from the UI thread, so its completion handler also runs there.
			var worker = new BackgroundWorker();
			worker.DoWork += PublishWorker_DoWork;
			worker.RunWorkerCompleted += PublishWorker_RunWorkerCompleted;
			worker.WorkerSupportsCancellation = false;
			worker.WorkerReportsProgress = false;
			worker.RunWorkerAsync();
		}

		void copyLegacyDlls()
		{
			// Legacy DLLs missing from the startup directory are skipped without a message. The
			// installer list later keeps only those present in the publish directory.
			if (AppData.LegacyDllNames.NullOrEmpty()) return;

			putLog("\r\nCopying legacy DLLs...\r\n");
			foreach (var dllName in AppData.LegacyDllNames)
			{
				var srcpath = getStartUpPath(dllName);
				var destpath = getPublishPath(dllName);
				if (!File.Exists(srcpath)) continue;

				putLog("  {0} copied\r\n", dllName);
				File.Copy(srcpath, destpath, true);
			}
		}

		void processProgramDataHeader()
		{
			// An unrecognised header aborts the publish worker with this FormatException, and
			// handleAllWorkerCompleted shows its message.
			if (PublishingDataSourceDesc == null)
				throw Exceptions.New<FormatException>(MyString.Format("Couldn't find MAGIC STRING.\r\n\"{0}\" might be corrupted.", PublishingDataSourcePath));

			var table = new HeaderDictionary(DataLoad.GetHeaderTable(PublishingDataSourceDesc, PublishingDataSourcePath));
			// An empty file name or GUID from the header falls back through the PublishingFileName
			// and PublishingGUID fallbacks.
			PublishingName = table.GardaRel;
			PublishingFileName = table.ReleaseFileName;
			PublishingGUID = table.ReleaseGUID;
			PublishingVersion = table.DataVersion;
		}

		void publishMainAssembly()
		{
			putLog("\r\nPublishing {0:U}...\r\n", Path.GetFileName(PublishingMainAssemblyTargetFilePath));
			// Any existing file of that name is overwritten.
			File.Copy(MainAssemblySourceFilePath, PublishingMainAssemblyTargetFilePath, true);
			putLog("  Completed\r\n");
		}

		void publishKeyFile()
		{
			putLog("\r\nPublishing {0:U}...\r\n", Path.GetFileName(PublishingKeyTargetFilePath));
			writeKeyFile(PublishingKeyTargetFilePath);
			putLog("  Completed\r\n");
		}

		void publishDataFile()
		{
			putLog("\r\nPublishing {0:U}...\r\n", PublishingDataTargetFileName);

			// The same format is copied straight to the target name. Otherwise Convert writes into
			// the publish directory under the name derived from the source path.
			if (PublishingDataSourceDesc == PublishingDataTargetDesc)
			{
				DataLoad.Copy(PublishingDataTargetDesc, PublishingDataSourcePath, getPublishPath(PublishingDataTargetFileName));
			}
			else
			{
				DataLoad.Convert(PublishingDataSourceDesc, PublishingDataSourcePath, PublishingDataTargetDesc, getPublishPath());
				// When that derived name differs from the target name (ignoring case), the
				// converted file is copied to the target name and the original is deleted, leaving
				// only PublishingDataTargetFileName.
				if (PublishingDataTargetDesc.DefaultFileName(PublishingDataSourcePath).InsensitivelyNotEquals(PublishingDataTargetFileName))
				{
					var olddatapath = getPublishPath(PublishingDataTargetDesc.DefaultFileName(PublishingDataSourcePath));
					var newdatapath = getPublishPath(PublishingDataTargetFileName);
					DataLoad.Copy(PublishingDataTargetDesc, olddatapath, newdatapath);
					File.Delete(olddatapath);
				}
			}

			putLog("  Completed\r\n");
		}

		/// <summary>
		/// Fills the embedded SETUP.ISS template by plain text replacement. $FILES$ becomes one
		/// Source line per file name, and all outputs go to the publish directory. ASCII output
		/// replaces any non-ASCII character in the title or names with '?'.
		/// </summary>
		void generateISS(string title, IEnumerable<string> files)
		{
			putLog("\r\nGenerating InnoSetup sources...\r\n");
			
			var target = PublishingName;
			var filename = PublishingFileName;
			// The GUID is derived from PublishingGUID, so it follows the header's ReleaseGUID or
			// its fallbacks.
			var guid = GenGUIDForm.GenerateGUID(PublishingGUID);
			var version = PublishingVersion;

			putLog("  GUID       {0}\r\n", guid);

			putLog("  Generating SETUP.ISS...\r\n");
			using (var stream = getResourceStream("SETUP.ISS"))
			{
				var content = Encoding.ASCII.GetString(stream.ReadBytes());
				content = content.Replace("$TARGET$", target);
				content = content.Replace("$GUID$", guid);
				content = content.Replace("$VERSION$", version);
				content = content.Replace("$TITLE$", title);
				content = content.Replace("$FILENAME$", filename);
				content = content.Replace("$FILES$", files.Select(_file => MyString.Format("Source: \"{{#SrcDir}}\\{0}\"; DestDir: \"{{app}}\"; Flags: ignoreversion", _file)).JoinWithNewLine());

				File.WriteAllText(getPublishPath("SETUP.ISS"), content, Encoding.ASCII);
			}

			putLog("  Generating LICENSE.TXT...\r\n");
			{
				var content = new StringBuilder();
				content.Append(title + " License" + Environment.NewLine);
				content.Append("====================================" + Environment.NewLine);
				content.Append(Environment.NewLine);
				content.Append(AppData.Copyright + Environment.NewLine);
				content.Append("All Rights Reserved." + Environment.NewLine);
				content.Append(Environment.NewLine);
				content.Append(AppData.LegalNotice + Environment.NewLine + Environment.NewLine);
				content.Append(AppData.ThirdPartiesCopyright + Environment.NewLine + Environment.NewLine);

				File.WriteAllText(getPublishPath("LICENSE.TXT"), content.ToString(), Encoding.ASCII);
			}

			// Both wizard bitmaps are copied unchanged from embedded resources.
			foreach (var bmpname in new[] { "SETUPWIZ.BMP", "SETUPWIZ_SMALL.BMP" })
			{
				putLog("  Generating {0}...\r\n", bmpname);
				writeResourceToFile(bmpname, getPublishPath(bmpname));
			}
		}

		/// <param name="sender">
		/// The source of the event.
		/// </param>
		/// <param name="e">
		/// Contains <see cref="DoWorkEventArgs.Result"/> which canbe any type.
		/// </param>
		void PublishWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// With no data path, the user is asked on the UI thread whether to release the
			// standalone tool. Answering No ends the worker before anything is written, and
			// completion still reports success. Otherwise the header names the product, and the
			// directory suffix follows the process bitness.
			ThreadTool.SetDefaultLocale(Thread.CurrentThread);

			putLog("\r\n");

			if (!ReleaseStandaloneCmodTool)
			{
				if (PublishingDataSourcePath.IsNotMeaningful())
				{
					var text = "Publishing data source path was not specified.";
					text += "\r\n\r\nDo you want to release Contoso CMod Tool, a standalone tool of Contoso Command Module?";
					if ((bool)Invoke(new Func<bool>(() => YesNoMsgBox.Show(this, text, Text))))
					{
						ReleaseStandaloneCmodTool = true;
					}
					else
					{
						putLog("No publishing\r\n");
						return;
					}
				}
				else
				{
					processProgramDataHeader();

					var x64 = IntPtr.Size == 8;
					// For example, file name ABC and version 1.2 in a 64-bit process give
					// ABC_EVKIT_GUI_1.2-x64. With CreateProductDirectory false, files go straight
					// into PublishingTargetDirectory.
					PublishingProductDirectory = CreateProductDirectory ? (x64 ? PublishingFileName + "_EVKIT_GUI_" + PublishingVersion + "-x64" : PublishingFileName + "_EVKIT_GUI_" + PublishingVersion + "-x86") : null;
				}
			}

			if (ReleaseStandaloneCmodTool)
			{
				PublishingDataSourcePath = null;
				PublishingName = "BriveZa";
				// Null makes PublishingFileName fall back to "BriveZa", and PublishingGUID to the
				// same. The directory becomes "BriveZa_GUI_<version>-x86" whatever the process
				// architecture.
				PublishingFileName = null;
				PublishingGUID = null;
				PublishingVersion = Assembly.GetEntryAssembly().GetVersionString(format: "D4");
				PublishingProductDirectory = CreateProductDirectory ? PublishingFileName + "_GUI_" + PublishingVersion + "-x86" : null;
			}

			putLog("Publishing target:    {0}\r\n", PublishingName);
			putLog("Publishing version:   {0}\r\n", PublishingVersion);
			putLog("Publishing directory: {0}\r\n", getPublishPath());

			// Created only after every name that getPublishPath depends on is final.
			Directory.CreateDirectory(getPublishPath());

			if (!ReleaseStandaloneCmodTool)
			{
				publishDataFile();
			}
			publishMainAssembly();
			publishKeyFile();
			copyLegacyDlls();

			// The installer list holds the EXE, the legacy DLLs present in the publish directory
			// and, for data releases, the data file. The key file is not listed.
			var releaseFiles = new List<string>();
			releaseFiles.Add(PublishingMainAssemblyTargetFileName);
			releaseFiles.AddRange(AppData.LegacyDllNames.Where(_dll => File.Exists(getPublishPath(_dll))));

			string title;
			if (ReleaseStandaloneCmodTool)
			{
				title = AppData.GetAppTitleCmodTool();
			}
			else
			{
				title = AppData.GetAppTitle(PublishingName);
				releaseFiles.Add(PublishingDataTargetFileName);
			}
			generateISS(title, releaseFiles);
		}

		/// <param name="sender">
		/// The source of the event.
		/// </param>
		/// <param name="e">
		/// Contains <see cref="RunWorkerCompletedEventArgs.Result"/> can be any type.
		/// </param>
		void PublishWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Error is null at this point, since this worker starts only after a release run
			// without error.
			Error = e.Error;
			handleAllWorkerCompleted();
		}

		/// <param name="sender">
		/// The source of the event.
		/// </param>
		/// <param name="e">
		/// <see cref="EventArgs.Empty"/>
		/// </param>
		void MainForm_Load(object sender, EventArgs e)
		{
			// Logs the settings in use, then starts the release worker. The rest of the run
			// continues from the two completion handlers.
			m_RichTextBox.SetPrivateMonospaceFont(1f);

			showTitle();
			putLog("Configuration:     {0}\r\n", Config);
			putLog("Data directory:    {0}\r\n", getDataPath() ?? "");
			putLog("Release directory: {0}\r\n", getReleasePath());
			putLog("Working directory: {0}\r\n", getStartUpPath());

			using (var worker = new BackgroundWorker())
			{
				worker.DoWork += ReleaseWorker_DoWork;
				worker.RunWorkerCompleted += ReleaseWorker_RunWorkerCompleted;
				worker.WorkerSupportsCancellation = false;
				worker.WorkerReportsProgress = false;
				worker.RunWorkerAsync();
			}
		}

		/// <param name="sender">
		/// The source of the event.
		/// </param>
		/// <param name="e">
		/// <see cref="EventArgs.Empty"/>
		/// </param>
		void ButtonOK_Click(object sender, EventArgs e)
		{
			// The form has no control box, so once OK is enabled this is the only way to close it.
			Close();
		}
	}
}
