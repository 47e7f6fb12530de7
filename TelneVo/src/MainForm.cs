/*
 * Runs the main window of a register GUI for connected evaluation devices. On Load it opens the
 * configured data file and applies the header's configuration overrides, then hands the loader to
 * a startup worker. The worker imports slaves, registers and UI data, and builds the extension
 * clients: the main client area, the tool windows and the CMod tool windows, with progress shown
 * on a splash screen. The Device menu runs a fixed connect chain: FTDI scan, port choice, open,
 * slave probe, identification check, register synchronization. A shortcut bar mirrors selected
 * menu items through a list of control and menu item pairs, and extra system menu entries are
 * handled in WndProc. FormClosing tears all of this down in the reverse order: hooks, log form,
 * clients, program data, connection.
 */
using TelneVo.Cmod;
using TelneVo.Data;
using TelneVo.Extensions;
using TelneVo.Forms;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Release;
using TelneVo.Resources;
using TelneVo.Setup;
using TelneVo.User;
using MaximStyle;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;


using Slave = TelneVo.Data.ProgramData.Slave;
using Panel = TelneVo.Library.GUI.Panel;


namespace TelneVo
{
    /// <summary>
    /// Builds on ExtServerForm, whose AddClients, AttachClients, GetReadyClients, Clients and
    /// ResetClients hold the extension clients placed in m_MainPanel. It overrides the connection
    /// hooks, RealSizeOfClients, OnHandleCreated and WndProc.
    /// </summary>
    public class MainForm : ExtServerForm
    {        
        #region Constants
        ////////////////////////////////////////////////////////////////////////

        private const int LoadMessageShortDelay = 0; // ms
        /// <summary>
        /// Waited between startup steps: 500 ms after the longer steps, 0 ms after the short ones.
        /// </summary>
        private const int LoadMessageLongDelay = 500; // ms

        ////////////////////////////////////////////////////////////////////////
        #endregion

        #region Forms & Dialog Boxes
        ////////////////////////////////////////////////////////////////////////
        
        // Splash Screen Form
        private SplashScreenForm m_SplashScreenForm = null;
        
        // Job Manager Form
        private JobManagerForm m_JobManagerForm = null;

        // Cmod Comm Log Form
        private CmodCommLogForm m_CmodCommLogForm = null;

        ////////////////////////////////////////////////////////////////////////
        #endregion

        #region External Clients
        ////////////////////////////////////////////////////////////////////////

        // Tool Client Windows
        private List<ExtServerWin> m_ToolClientWins = new List<ExtServerWin>();

        // Cmod Tool Client Windows
        private ExtServerWin m_CmodAdvUIForm = null;
        /// <summary>
        /// Both CMod tool windows stay null when their client cannot be created or duplicates the
        /// CMod tool mode main client. The menu handlers check for null before Show, and
        /// ExtClients_DestroyCmodTools disposes the windows and nulls the fields again.
        /// </summary>
        private ExtServerWin m_CmodPinMonForm = null;
        
        /// <summary>
        /// Does nothing, but MainForm_Load still times it as the "Ext. Clients Initialization"
        /// step.
        /// </summary>
        private void ExtClients_Initialize()
        {
        }
        
        /// <summary>
        /// Returns null in two cases: ExtensionManager returns null, which logs a warning, or it
        /// throws, which logs an error with the exception. Every caller must therefore drop nulls.
        /// A success logs how many milliseconds the creation took.
        /// </summary>
        private ExtClient ExtClients_CreateClient(string id)
        {
            try
            {
                // Times only the CreateClient call, so the logged figure excludes lookup and
                // layout.
                Stopwatch stopWatch = Stopwatch.StartNew();
                ExtClient result = ExtensionManager.CreateClient(id);
                if (result != null)
                {
                    AppData.DataLoadLog.DebugLine(
                        "Extension UI \"{0}\" creation time elapsed {1}ms.",
                        id,
                        stopWatch.ElapsedMilliseconds);
                    return result;
                }
                else
                {
                    AppData.DataLoadLog.WarningLine(
                        "Extension UI \"{0}\" not available.",
                        id);
                }
            }
            catch (Exception exc)
            {
                AppData.DataLoadLog.ErrorLine(
                    exc,
                    "Failed to create extension UI \"{0}\".",
                    id);
            }

            // Both failure paths end here, so a failure never escapes to the startup worker.
            return null;
        }

        /// <summary>
        /// Expands each id into clients. An id with no matching ext UI data is created directly. An
        /// id that matches entries yields one client per entry key, so a single configured id can
        /// produce several clients. Output order follows ids, then matching entries. Example: ids
        /// {A, B}, where A matches nothing and B matches keys K1 and K2, gives [A, K1, K2], less
        /// any that failed to create.
        /// </summary>
        private ExtClient[] ExtClients_GetClients(IEnumerable<string> ids)
        {
            Func<string, IEnumerable<ExtClient>> selector = (_id) =>
            {
                IEnumerable<KeyValuePair<string, ExtUIData>> extUIDatas =
                    AppData.ProgramData.SearchExtUIData(_id);

                // No ext UI data entry matches this id, so the id itself is used as the client id.
                if (extUIDatas.NullOrEmpty())
                {
                    // A failed direct creation becomes an empty sequence rather than a null
                    // element.
                    ExtClient singleResult = ExtClients_CreateClient(_id);
                    return singleResult == null ?
                        Enumerable.Empty<ExtClient>() :
                        new ExtClient[] { singleResult };
                }//if

                // This query is lazy, so the clients are created only when the outer query below
                // enumerates it.
                IEnumerable<ExtClient> result =
                    from _clientInfo in extUIDatas
                    select ExtClients_CreateClient(_clientInfo.Key);
                // Drops the entries whose creation returned null.
                return result.NotNull();
            };
            
            // ToArray forces every creation right here. This matters because the startup path
            // reaches this method through Invoke, so controls are built on the UI thread.
            return (
                from _id in ids
                from _result in selector(_id)
                select _result
                ).ToArray();
        }
        
        /// <summary>
        /// Reads the comma-separated id list stored under key in ProgramConsts, for example "MAIN
        /// CLIENTS" or "TOOL CLIENTS".
        /// </summary>
        private string[] ExtClients_GetUserConfigClientIDs(string key)
        {
            return AppData.UserConfigs.ProgramConsts[key].SplitByComma(false);
        }

        /// <summary>
        /// Turns a ProgramConsts key straight into created clients, with failures already dropped.
        /// </summary>
        private ExtClient[] ExtClients_GetUserConfigClients(string key)
        {
            string[] clients = ExtClients_GetUserConfigClientIDs(key);
            return ExtClients_GetClients(clients);
        }

        /// <summary>
        /// Fills m_MainPanel with the clients. It returns at once on an empty set, leaving the
        /// panel as it was. The clients are registered with the base form by AddClients,
        /// AttachClients and GetReadyClients, in that order. Then one child control is built: a
        /// plain Panel for a single client, or a MaximPageControl with one page per client. Form,
        /// panel and child layouts stay suspended until the new child is in place.
        /// </summary>
        private void ExtClients_SetupMain(ExtClient[] clients)
        {
            if (clients.NullOrEmpty()) return;

            SuspendLayout();
            m_MainPanel.SuspendLayout();

            AddClients(clients);
            AttachClients();
            GetReadyClients();

            Control child;
            // Counts the base Clients collection after AddClients, not the argument array.
            if (Clients.Count() == 1)
            {
                // This panel's SuspendLayout is balanced by child.ResumeLayout further down, as is
                // the page control's.
                Panel appPanel = new Panel();
                appPanel.SuspendLayout();

                ExtClient client = Clients.First();
                appPanel.Controls.Add(client);
                client.Dock = DockStyle.Fill;
                child = appPanel;
            }
            else
            {
                // Casts a bool to the enum through its numeric value: UsePageNavigation true gives
                // value 1, false gives 0. This relies on the numeric values of
                // MaximPageNavigationStyle.
                MaximPageNavigationStyle navigationStyle =
                    (MaximPageNavigationStyle)(AppData.UserConfigs.ProgramConsts.UsePageNavigation ? 1 : 0);
                MaximPageControl pageControl = new MaximPageControl(navigationStyle);
                // Switching pages clears the status message through
                // ExtClients_PageControlSelectedChanged.
                pageControl.SelectedChanged += ExtClients_PageControlSelectedChanged;
                pageControl.SuspendLayout();
                foreach (ExtClient client in Clients)
                {
                    // ShowSubPageInNavigation is passed for each page, so every client's sub-pages
                    // get the same navigation setting.
                    pageControl.AddPage(
                        client,
                        AppData.UserConfigs.ProgramConsts.ShowSubPageInNavigation);
                }//foreach
                // The navigation tree is fully expanded and sized to its content before the first
                // layout.
                pageControl.Navigation.ExpandAll();
                pageControl.NavigationAutoWidth = true;

                // The outline is set for every navigation style except NavigationOnly.
                if (navigationStyle != MaximPageNavigationStyle.NavigationOnly)
                {
                    pageControl.Outline = true;
                    pageControl.OutlineColor = BradaTec.Outline;
                    pageControl.OutlineMargin = 3;
                }
                child = pageControl;
            }
            // Whichever child was built fills the whole main panel.
            child.AutoSize = true;
            child.Dock = DockStyle.Fill;

            // Controls.Clear detaches any earlier content without disposing it.
            // ExtClients_DestroyMain relies on the same call.
            m_MainPanel.Controls.Clear();
            m_MainPanel.Controls.Add(child);

            // Each ResumeLayout(false) is followed by one PerformLayout, innermost first (child,
            // then panel, then form), so layout runs once per level after all changes.
            child.ResumeLayout(false);
            child.PerformLayout();

            m_MainPanel.ResumeLayout(false);
            m_MainPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Fires on page switches and clears the status text, so a message from the previous page
        /// does not linger.
        /// </summary>
        private void ExtClients_PageControlSelectedChanged(
            object sender,
            MaximPageControl.SelectedChangedEventArgs e)
        {
            SetStatusMessage("");
        }
        
        /// <summary>
        /// Chooses what the main area shows. If "MAIN CLIENTS" yields no clients, the method sets
        /// CmodToolMode when no device data is loaded and RegExplorerMode when it is. A set mode
        /// flag, whether set here or before startup, replaces the configured clients with that
        /// mode's single client. The flags set here are read later by the tool setup methods and by
        /// the legacy library menu logic.
        /// </summary>
        private void ExtClients_SetupMain()
        {
            ExtClient[] clients = ExtClients_GetUserConfigClients("MAIN CLIENTS");
            if (clients.NullOrEmpty())
            {
                // No device data means there are no register pages, so the CMod tool becomes the
                // main client.
                if (AppData.ProgramData.Device.IsEmpty)
                {
                    UserConfigs.ExecParams.CmodToolMode = true;
                }
                else
                {
                    UserConfigs.ExecParams.RegExplorerMode = true;
                }//if-else
            }//if

            // CmodToolMode is tested first, so it wins if both flags are set.
            if (UserConfigs.ExecParams.CmodToolMode)
            {
                clients = new ExtClient[]
                {
                    ExtClients_CreateClient(ExtensionManager.CMODToolModeClientID)
                };
            }
            else if (UserConfigs.ExecParams.RegExplorerMode)
            {
                clients = new ExtClient[]
                {
                    ExtClients_CreateClient(ExtensionManager.ExplorerModeClientID)
                };
            }//if-else

            // A mode's client that could not be created is left out.
            ExtClients_SetupMain(clients.NotNull().ToArray());
        }

        /// <summary>
        /// Clears the panel first, then empties the base client list with ResetClients.
        /// </summary>
        private void ExtClients_DestroyMain()
        {
            m_MainPanel.Controls.Clear();

            ResetClients();
        }

        /// <summary>
        /// The menu item's Tag holds the ExtServerWin that MenuToolStrip_AddToolMenuItem stored.
        /// The window is shown owned by the main form, and only while hidden, so clicking an item
        /// whose window is open changes nothing.
        /// </summary>
        private void ExtClients_ToolClientMenuItemClick(
            object sender,
            EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
            ExtServerWin win = sender == null ?
                null : toolStripMenuItem.Tag as ExtServerWin;

            if (win != null && !win.Visible)
            {
                win.Show(this);
            }//if
        }

        /// <summary>
        /// Subscribed to every tool window's VisibleChanged and does nothing.
        /// </summary>
        private void ExtClients_ToolClientWinVisibleChanged(
            object sender,
            EventArgs e)
        {
        }

        /// <summary>
        /// Disposes every tool window, which still holds its client, then empties the list so a
        /// later setup starts clean.
        /// </summary>
        private void ExtClients_DestroyToolClients()
        {
            foreach (ExtServerWin win in m_ToolClientWins)
            {
                win.Dispose();
            }//forach
            m_ToolClientWins.Clear();
        }

        /// <summary>
        /// Creates one ExtServerWin per id in "TOOL CLIENTS" and adds a Tools menu item plus a
        /// shortcut button that opens it. In CmodToolMode or RegExplorerMode, the id already used
        /// as the main client is removed, compared case-insensitively, so it is not created a
        /// second time. Windows stay hidden until their menu item is clicked.
        /// </summary>
        private void ExtClients_SetupToolClients()
        {
            IEnumerable<ExtClient> toolClients;
            string[] ids = ExtClients_GetUserConfigClientIDs(
                "TOOL CLIENTS");

            if (AppData.UserConfigs.ExecParams.CmodToolMode)
            {
                toolClients = ExtClients_GetClients(
                    from _id in ids
                    where !_id.InsensitivelyEquals(ExtensionManager.CMODToolModeClientID)
                    select _id);
            }
            else if (AppData.UserConfigs.ExecParams.RegExplorerMode)
            {
                toolClients = ExtClients_GetClients(
                    from _id in ids
                    where !_id.InsensitivelyEquals(ExtensionManager.ExplorerModeClientID)
                    select _id);
            }
            else
            {
                toolClients = ExtClients_GetClients(ids);
            }//if-else

            // The loop enumerates an array already built by ExtClients_GetClients, so failed ids
            // are absent and each toolClient is non-null.
            foreach (ExtClient toolClient in toolClients)
            {
                ExtServerWin win = new ExtServerWin(toolClient);

                m_ToolClientWins.Add(win);

                string title = toolClient.WindowsTitle;
                // SubstituteGEnvs rewrites the string in place through ref. Title and button name
                // are expanded separately.
                InlineFunction.SubstituteGEnvs(ref title);
                win.VisibleChanged += ExtClients_ToolClientWinVisibleChanged;
                win.Text = title;

                string buttonName = toolClient.ButtonName;
                InlineFunction.SubstituteGEnvs(ref buttonName);
                // The window is stored as the menu item's Tag, which
                // ExtClients_ToolClientMenuItemClick reads back.
                MenuToolStrip_AddToolMenuItem(
                    buttonName,
                    win,
                    ExtClients_ToolClientMenuItemClick);
            }//foreach
        }

        /// <summary>
        /// Does nothing if the window was never created or is already showing. Otherwise it shows
        /// it owned by the main form.
        /// </summary>
        private void ExtClients_CMODAdvUIMenuItemClick(
            object sender,
            EventArgs e)
        {
            if (m_CmodAdvUIForm == null ||
                m_CmodAdvUIForm.Visible)
            {
                return;
            }//if

            m_CmodAdvUIForm.Show(this);
        }

        /// <summary>
        /// Same rule as the advanced UI item: no window, or a visible one, means no action.
        /// </summary>
        private void ExtClients_CMODPinMonitorMenuItemClick(
            object sender,
            EventArgs e)
        {
            if (m_CmodPinMonForm == null ||
                m_CmodPinMonForm.Visible)
            {
                return;
            }//if

            m_CmodPinMonForm.Show(this);
        }

        /// <summary>
        /// Builds one CMod tool window. In CmodToolMode it returns null when clientId equals the
        /// CMod tool mode client, because that client is already the main client. It also returns
        /// null when creation fails. On success it adds an Options menu item and a CMod shortcut
        /// button. Unlike the tool clients, the window title is the raw WindowsTitle with no
        /// substitution.
        /// </summary>
        private ExtServerWin ExtClients_SetupCmodTool(string clientId, EventHandler openHandler)
        {
            if (UserConfigs.ExecParams.CmodToolMode &&
                clientId.InsensitivelyEquals(ExtensionManager.CMODToolModeClientID))
            {
                return null;
            }//if

            ExtClient client = ExtClients_CreateClient(clientId);
            if (client == null)
            {
                return null;
            }//if

            // The Tag is null because each open handler reads its own field (m_CmodAdvUIForm or
            // m_CmodPinMonForm) instead of the tag.
            MenuToolStrip_AddCmodToolMenuItem(client.ButtonName, null, openHandler);

            return new ExtServerWin(client) { Text = client.WindowsTitle };
        }

        /// <summary>
        /// Call order sets the order of the Options menu items and shortcut buttons: advanced UI
        /// first, then pin monitor.
        /// </summary>
        private void ExtClients_SetupCmodTools()
        {
            m_CmodAdvUIForm = ExtClients_SetupCmodTool("CMODADVUI", ExtClients_CMODAdvUIMenuItemClick);
            m_CmodPinMonForm = ExtClients_SetupCmodTool("CMODPINMON", ExtClients_CMODPinMonitorMenuItemClick);
        }

        /// <summary>
        /// Disposes each CMod window that exists and nulls its field, so a repeated call does
        /// nothing.
        /// </summary>
        private void ExtClients_DestroyCmodTools()
        {
            if (m_CmodAdvUIForm != null)
            {
                m_CmodAdvUIForm.Dispose();
                m_CmodAdvUIForm = null;
            }//if
            if (m_CmodPinMonForm != null)
            {
                m_CmodPinMonForm.Dispose();
                m_CmodPinMonForm = null;
            }//if
        }

        /// <summary>
        /// Tears down in the opposite order to setup: CMod tools, tool windows, then the main area.
        /// The forced collection followed by WaitForPendingFinalizers means finalizers of the
        /// released clients have run before FormClosing goes on to deinitialize program data.
        /// </summary>
        private void ExtClients_Destroy()
        {
            ExtClients_DestroyCmodTools();
            ExtClients_DestroyToolClients();
            ExtClients_DestroyMain();

            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Reports the size the clients' content needs. For a page control this is its PageSize.
        /// For a single client it is the panel's client size minus its padding. When the shortcut
        /// bar is visible, its height and vertical margin are added. m_MainPanel must already hold
        /// a child, since Controls[0] throws on an empty collection.
        /// </summary>
        protected override System.Drawing.Size RealSizeOfClients
        {
            get
            {
                int width;
                int height;

                Control mainChild = m_MainPanel.Controls[0];
                if (mainChild is MaximPageControl)
                {
                    Size pageSize = ((MaximPageControl)mainChild).PageSize;
                    width = pageSize.Width;
                    height = pageSize.Height;
                }
                else
                {
                    // Example: a single-client panel with ClientSize 800×600 and Padding 4 on
                    // every side gives 792×592.
                    width = mainChild.ClientSize.Width - mainChild.Padding.Horizontal;
                    height = mainChild.ClientSize.Height - mainChild.Padding.Vertical;
                }//if-else

                if (m_MenuShortcut.Visible)
                {
                    // Example: if the bar is 40 high with a vertical margin of 6, a content height
                    // of 592 becomes 638.
                    height += m_MenuShortcut.Height + m_MenuShortcut.Margin.Vertical;
                }//if

                return new System.Drawing.Size(width, height);
            }
        }

        ////////////////////////////////////////////////////////////////////////
        #endregion

        string FIXED_PORT_NAME = "A";
        // 67330064 decimal = 0x0403 6010로 FT2232H의 Device ID 값이라고 보면 됨.
        uint FT2232H_DEV_ID = 67330064;

        /// <summary>
        /// Set on each MainForm_SyncFTDIDevice call. It is true when the device count for
        /// FIXED_PORT_NAME and FT2232H_DEV_ID is one or fewer, in which case the port is taken
        /// without asking.
        /// </summary>
        bool IS_PORT_FIXED;

        public static string m_cus_fileName = null;

        /// <summary>
        /// Only builds the designer controls and moves the status strip back. All data loading
        /// waits for MainForm_Load.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            SendStatusStripToBack();
        }

        /// <summary>
        /// After the base handling, the menus switch to the connected state. Connect is disabled,
        /// Disconnect enabled, and Synchronize enabled only if device data exists. The legacy
        /// library option is re-evaluated, which disables it while connected.
        /// MainForm_IdentifyConnected also calls this directly once identification registers are
        /// read.
        /// </summary>
        protected override void HandleCmodCommConnected()
        {
            base.HandleCmodCommConnected();

            m_ConnectToolStripMenuItem.Enabled = false;
            m_DisconnectToolStripMenuItem.Enabled = true;
            m_SynchronizeToolStripMenuItem.Enabled = ! ProgramData.Device.IsEmpty;

            MenuToolStrip_UpdateCmodLegacyLibCheckUI();

            // Decouple handling CmodCommConnectionStatusChanged from event
            // for multi-threading
            ProgramData.Device.Slaves.HandleCmodCommConnectionStatusChanged(
                CmodComm);
        }

        /// <summary>
        /// Mirror of the connected case. Connect is enabled, Disconnect and Synchronize disabled,
        /// and the legacy library option can be enabled again.
        /// </summary>
        protected override void HandleCmodCommDisconnected()
        {
            base.HandleCmodCommDisconnected();

            m_ConnectToolStripMenuItem.Enabled = true;
            m_DisconnectToolStripMenuItem.Enabled = false;
            m_SynchronizeToolStripMenuItem.Enabled = false;

            MenuToolStrip_UpdateCmodLegacyLibCheckUI();

            // Decouple handling CmodCommConnectionStatusChanged from event
            // for multi-threading
            ProgramData.Device.Slaves.HandleCmodCommConnectionStatusChanged(
                CmodComm);
        }
        
        /// <summary>
        /// Closes and disposes the splash form and nulls the field, so a second call returns at
        /// once. It also hides the SW Dev Tools firmware item and its separator when
        /// ShowFirmwareUpdate is set.
        /// </summary>
        private void MainForm_CloseSplashScreen()
        {
            if (m_SplashScreenForm == null) return;

            m_SplashScreenForm.Close();
            m_SplashScreenForm.Dispose();
            m_SplashScreenForm = null;

            if (AppData.UserConfigs.ProgramConsts.ShowFirmwareUpdate)
            {
                m_firmwareUpdateToolStripMenuItem.Visible = false;
                toolStripSeparator9.Visible = false;
            }
        }        
        
        /// <summary>
        /// Sends each progress line to the splash screen, when there is one, and always to the
        /// status bar.
        /// </summary>
        private void MainForm_ShowStartupProgress(string format, params object[] args)
        {
            string message = MyString.Format(format, args);
            if (m_SplashScreenForm != null)
            {
                m_SplashScreenForm.PutMessage(message);
            }//if
            SetStatusMessage(message);
        }

        /// <summary>
        /// Loads everything under the header. It creates the slaves named by the header's slave
        /// descriptions, then for each slave imports registers, register details and UI data, and
        /// runs RemoveDeprecated last. After the loop come the batch command, UI and ext UI tables.
        /// Any exception deinitializes ProgramData and is swallowed, so the startup worker
        /// continues and builds its clients on deinitialized data.
        /// </summary>
        private void MainForm_LoadProgramData(DataLoad loader)
        {
            MainForm_ShowStartupProgress("Loading device data ...");
            
            try
            {
                // Load device data.
                IEnumerable<string> slaveDescriptions = ProgramData.Header.SlaveDescriptions;
                IEnumerable<Slave> slaves = loader.CreateSlaves(slaveDescriptions);
                // Slaves must be added to the device before the loop, because the loop walks
                // ProgramData.Device.Slaves rather than the local sequence.
                ProgramData.Device.AddSlaves(slaves);
                
                foreach (Slave slave in ProgramData.Device.Slaves)
                {
                    MainForm_ShowStartupProgress("Loading {0} registers ...", slave.Name);
                    loader.ImportRegisters(slave);
                    
                    MainForm_ShowStartupProgress("Loading {0} register details ...", slave.Name);
                    loader.ImportRegisterDescriptions(slave);
                    
                    MainForm_ShowStartupProgress("Loading {0} UI data ...", slave.Name);
                    loader.ImportUIData(slave);

                    MainForm_ShowStartupProgress("Compacting {0} data ...", slave.Name);
                    loader.RemoveDeprecated(slave);
                }//foreach
                
                MainForm_ShowStartupProgress("Loading UI data ...");

                // Load others.
                ProgramData.ImportBatchCmd(loader.BatchCmdTables);
                ProgramData.ImportUIData(loader.UIDataTables);
                // The ext UI data imported here is what ExtClients_GetClients later searches to
                // expand client ids.
                ProgramData.ImportExtUIData(loader.ExtUIDataTables);
            }
            catch
            {
                // No rethrow, so the failure never reaches the worker and does not set its
                // ExceptionAborted flag.
                ProgramData.Deinitialize();
            }//try-catch
        }//private void MainForm_LoadProgramData(DataLoad loader)

        /// <summary>
        /// Marks the value of every register on every slave dirty, as the last startup step on the
        /// UI thread.
        /// </summary>
        private void MainForm_EndStartupWork()
        {
            ProgramData.Device.Slaves.Registers().SetValueDirty(true);
        }

        /// <summary>
        /// Runs as the startup worker's DoWork. Steps that touch program data or controls are
        /// marshalled with Invoke; the progress calls and sleeps between them are not. The order
        /// matters: ExtClients_SetupMain reads the ext UI data imported by MainForm_LoadProgramData
        /// and may set CmodToolMode or RegExplorerMode, and ExtClients_SetupToolClients and
        /// ExtClients_SetupCmodTools both read those flags, so they must run after it. The waits
        /// pump no messages: under Mono a thread that calls Application.DoEvents reads the X events
        /// of the GUI thread's windows and queues their exposes and moves itself.
        /// </summary>
        private void MainForm_DoStartupWork(object sender, EventArgs e)
        {
            // A single stopwatch spans all steps. Each ElapsedTime call logs it under that step's
            // label.
            Stopwatch stopWatch = Stopwatch.StartNew();

            MainForm_ShowStartupProgress("Opening data file ...");
            Thread.Sleep(LoadMessageShortDelay);
            // The worker's Tag carries the DataLoad created in MainForm_Load. Invoke passes it as
            // the argument and blocks this worker thread until the load has run on the UI thread.
            Invoke(new Action<DataLoad>(MainForm_LoadProgramData), ((Worker)sender).Tag);

            AppData.DataLoadLog.ElapsedTime(stopWatch, "Startup: Data Open");
            MainForm_ShowStartupProgress("Postprocessing loaded data ...");
            Thread.Sleep(LoadMessageLongDelay);

            AppData.DataLoadLog.ElapsedTime(stopWatch, "Startup: Loaded Data Process");
            MainForm_ShowStartupProgress("Creating main window ...");
            Thread.Sleep(LoadMessageShortDelay);
            // Builds the main area only after the data load, because client expansion needs the
            // imported ext UI data.
            Invoke(new Action(ExtClients_SetupMain));

            AppData.DataLoadLog.ElapsedTime(stopWatch, "Startup: Main Window Creation");
            MainForm_ShowStartupProgress("Initializing tools ...");
            Thread.Sleep(LoadMessageShortDelay);
            // Tool windows are built before the CMod tools, so the Tools shortcut group is added
            // to the bar before any CMod tool button goes into the existing Command Module group.
            Invoke(new Action(ExtClients_SetupToolClients));
            Invoke(new Action(ExtClients_SetupCmodTools));

            AppData.DataLoadLog.ElapsedTime(stopWatch, "Startup: Tool Initialization");
            MainForm_ShowStartupProgress("Starting up program ...");
            Thread.Sleep(LoadMessageLongDelay);

            // Runs on the UI thread like the other data-touching steps, after the final pause.
            Invoke(new Action(MainForm_EndStartupWork));
        }

        /// <summary>
        /// Reads the device ID and revision registers, when defined. A failed read stores the
        /// register's ResetValue converted by SafeCast&lt;int&gt; with 0 as its argument.
        /// Connected-state menus are then set. If ConnectedTo matches DesignedFor the method
        /// returns; otherwise the user is asked, and a No raises an IOException. Any exception,
        /// including that refusal, closes the connection before being rethrown to the Connect
        /// handler.
        /// </summary>
        private void MainForm_IdentifyConnected()
        {
            try
            {
                // Identify.
                if (AppData.ProgramData.DevIDReference != null)
                {
                    try
                    {
                        AppData.ProgramData.DevIDReference.ReadDev();
                    }
                    catch
                    {
                        // A read failure does not stop identification; the register just takes its
                        // reset value, and the comparison below uses whatever ConnectedTo derives
                        // from it.
                        AppData.ProgramData.DevIDReference.IntValue = AppData.ProgramData.DevIDReference.ResetValue.SafeCast<int>(0);
                    }
                }//if

                if (AppData.ProgramData.DevRevReference != null)
                {
                    try
                    {
                        AppData.ProgramData.DevRevReference.ReadDev();
                    }
                    catch
                    {
                        AppData.ProgramData.DevRevReference.IntValue = AppData.ProgramData.DevRevReference.ResetValue.SafeCast<int>(0);
                    }
                }//if

                // Menus switch to connected before the mismatch check. If the user then refuses,
                // the catch below closes the connection.
                HandleCmodCommConnected();

                // Check device.
                if (AppData.ProgramData.ConnectedTo == AppData.ProgramData.DesignedFor)
                {
                    return;
                }//if

                // Example: if ConnectedTo is not equal to DesignedFor, the dialog shows
                // ConnectedTo as its status text, and only a Yes keeps the connection.
                string message =
                    "Connected EVKit has been identified as below.\r\n" +
                    "Do you want to continue?";
                string status = AppData.ProgramData.ConnectedTo;

                if (YesNoMsgBox.Show(
                    this,
                    message,
                    "Connect",
                    status))
                {
                    return;
                }//if
                else
                {
                    throw new IOException(
                        "Connection is denied due to EVKit identification mismatch.");
                }//if-else
            }
            catch (Exception exc)
            {
                AppData.CmodComm.ConnClose();

                throw exc;
            }
        }//private void MainForm_IdentifyConnected()
        
        /// <summary>
        /// Calls Detect on every slave before asking anything, because ToArray forces the query. If
        /// all are found it returns silently. Otherwise the names of the missing slaves are joined
        /// with commas and shown, and a No raises an IOException that MainForm_Connect turns into a
        /// closed connection.
        /// </summary>
        private void MainForm_ProbeSlaves(CmodComm cmodcomm, IEnumerable<Slave> slaves)
        {
            Slave[] missing = (
                from _slave in slaves
                where !_slave.Detect(cmodcomm)
                select _slave).ToArray();

            if (missing.NullOrEmpty()) return;

            string message =
                "Could not confirm existence of devices.\r\n" +
                "Do you want to continue?";
            string status = (
                from _slave in missing
                select _slave.Name)
                .JoinWithComma();

            if (YesNoMsgBox.Show(
                this,
                message,
                "Connect",
                status))
            {
                return;
            }
            else
            {
                throw new IOException(
                    "Connection is denied due to the disabled in EVKit.");
            }//if-else
        }//private void MainForm_ProbeSlaves(CmodComm cmodcomm, IEnumerable<Slave> slaves)

        /// <summary>
        /// Parses cmodType as a CMOD name, then runs FTDIScan under a wait cursor. Parsing happens
        /// before the cursor is set, so a null or unknown name throws without touching the cursor.
        /// The finally block clears the cursor even when the scan throws.
        /// </summary>
        private void MainForm_FTDIConnect(string cmodType)
        {
            CmodComm cmodcomm = AppData.CmodComm;
            CMOD cmod = (CMOD)Enum.Parse(typeof(CMOD), cmodType);

            SetWaitCursor(true);
            try
            {
                cmodcomm.FTDIScan(cmod);
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                SetWaitCursor(false);
            }
        }

        /// <summary>
        /// Opens the connection on portIndex, then probes the public slaves. The log setting is
        /// applied before ConnOpen, so the open itself runs with the user's choice. If the probe
        /// throws or the user refuses, the connection is closed and the exception rethrown. A
        /// failed ConnOpen just rethrows, because nothing was opened.
        /// </summary>
        private void MainForm_Connect(string cmodType, uint portIndex)
        {
            UserConfigCollection userconfigs = AppData.UserConfigs;
            ProgramData programdata = AppData.ProgramData;
            CmodComm cmodcomm = AppData.CmodComm;
            CMOD cmod = (CMOD)Enum.Parse(typeof(CMOD), cmodType);

            SetWaitCursor(true);
            try
            {
                cmodcomm.LogEnabled = userconfigs.ProgramOpts.UseCmodCommLogger;
                cmodcomm.ConnOpen(cmod, portIndex);
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                SetWaitCursor(false);
            }

            try
            {
                // Check devices.
                IEnumerable<Slave> slaves = programdata.Device.Slaves.Public();
                MainForm_ProbeSlaves(cmodcomm, slaves);
            }
            catch (Exception exc)
            {
                cmodcomm.ConnClose();
                throw exc;
            }
        }//private void MainForm_Connect(string cmodType, uint portIndex)

        /// <summary>
        /// Decides the port. With more than one matching device, SyncFTDIDevForm asks the user.
        /// Cancelling returns false, which stops the Connect chain, while OK returns true with the
        /// chosen FTDIPort. With one or none, SyncFTDIDevForm_Get_Port supplies the index with no
        /// dialog. The dialog path also re-runs the slaves' connection status handling on either
        /// outcome.
        /// </summary>
        private bool MainForm_SyncFTDIDevice(ref uint portIndex)
        {
            string caption = "FTDI Synchronize";
            string castype = AppData.CmodComm.ConnectedCMODType;

            string status = AppData.ProgramData.ConnectedTo;

            SyncFTDIDevForm syncFTDIDevForm = new SyncFTDIDevForm(MenuToolStrip_GetSelectedCmodType());

            // Example: two matching devices give a count of 2, which is more than 1, so the dialog
            // opens. A count of 1, or 0, takes the fixed path.
            if(syncFTDIDevForm.SyncFTDIDevForm_check_MAXUSB_count(this.FIXED_PORT_NAME, this.FT2232H_DEV_ID) > 1)
            {
                IS_PORT_FIXED = false;
            }
            else
            {
                IS_PORT_FIXED = true;
            }

            if (IS_PORT_FIXED)
            {
                portIndex = syncFTDIDevForm.SyncFTDIDevForm_Get_Port(this.FIXED_PORT_NAME, this.FT2232H_DEV_ID);
            }
            else
            {
                syncFTDIDevForm.Caption = caption;
                syncFTDIDevForm.Message = string.Format("Currently connected to FTDI \"{0}\".", castype);

                if (syncFTDIDevForm.ShowDialog(this) != DialogResult.OK)
                {
                    ProgramData.Device.Slaves.HandleCmodCommConnectionStatusChanged(
    CmodComm);
                    return false;
                }//if

                portIndex = syncFTDIDevForm.FTDIPort;
                ProgramData.Device.Slaves.HandleCmodCommConnectionStatusChanged(
CmodComm);
                return true;

            }
            return true;
        }

        /// <summary>
        /// Lets the user pick slaves, then reads each one's registers with a cancellable
        /// ReadProgressBox. A one-time flag from the value-changed event tap stays open around each
        /// read, and value overrides are cleared first. If a read fails before the last slave, the
        /// user chooses whether to go on. A failure on the last slave only shows a notice.
        /// Cancelling the dialog or selecting nothing does nothing.
        /// </summary>
        private void MainForm_SyncDevice()
        {
            string caption = "Synchronize";
            string castype;
            string message;

            string status = AppData.ProgramData.ConnectedTo;
            castype = AppData.CmodComm.ConnectedCMODType;
            SyncDevForm syncDevForm = new SyncDevForm();

            syncDevForm.Caption = caption;
            syncDevForm.Message = string.Format(
                "Currently connected to FTDI \"{0}\"\r\n" +
                "and device \"{1}\".",
                castype, status);

            if (syncDevForm.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }//if

            if (syncDevForm.Slaves.NullOrEmpty())
            {
                return;
            }//if

            // Slaves is walked by index so that i can tell whether another slave follows a
            // failure. Example: with 3 slaves and a failure on the second, the user is asked. Yes
            // reads the third, No stops.
            for (int i = 0; i < syncDevForm.Slaves.Count(); i++)
            {
                Slave selectedSlave = syncDevForm.Slaves.ElementAt(i);
                ReadProgressBox read = new ReadProgressBox(this);

                read.Caption = caption;
                read.Message = "Getting current state of " + selectedSlave.ID;
                read.Cancellable = true;
                read.InProgressMessage = "Synchronizing";
                read.CompletionMessage = "Synchronization completed";

                using (selectedSlave.Registers
                    .ValueChangedEventTap()
                    .GetOneTimeFlag())
                {
                    selectedSlave.Registers.SetValueOvr(false);

                    try
                    {
                        read.Start(selectedSlave.Registers);
                        // Leaving the using block disposes the one-time flag before the next slave
                        // starts.
                        continue;
                    }
                    catch (Exception exc)
                    {
                        string title = ErrMsgBox.ExceptionTitles.Title(exc);
                        message = exc.Message;

                        if (i < syncDevForm.Slaves.Count() - 1)
                        {
                            message += Environment.NewLine;
                            message += Environment.NewLine;
                            message += "Do you want to continue synchronizing?";

                            if (YesNoMsgBox.Show(
                                this,
                                title,
                                caption,
                                message)) continue;
                            else break;
                        }
                        else
                        {
                            ConfirmMsgBox.Show(
                                this,
                                title,
                                caption,
                                message);
                        }
                    }//try-catch
                }//using
            }//for                  
        }//private void MainForm_SyncDevice()

        #region Event Handlers
        ////////////////////////////////////////////////////////////////////////

        private void MainForm_Load(object sender, EventArgs e)
        {

            // The loader lives through the whole startup, including the worker, which receives it
            // through Tag. It is disposed only after layout resumes.
            using (DataLoad loader = new DataLoad())
            {
                try
                {
                    // With NoDataFile set, no file is opened, and ProgramData.Initialize still
                    // receives the unopened loader's HeaderTable.
                    if (!UserConfigs.ProgramOpts.NoDataFile)
                    {
                        string fileType = UserConfigs.ProgramOpts.DataFileType;
                        string filePath = UserConfigs.ProgramOpts.DataFilePath;

                        // A missing file becomes a FileNotFoundException, which the catch below
                        // turns into an error box and a closed form.
                        if (!File.Exists(filePath))
                        {
                            throw Exceptions.New<FileNotFoundException>(
                                "Could not find data file \"{0}\".",
                                filePath);
                        }//if

                        loader.OpenDataFile(
                            DataFileDescriptor.MatchType(fileType),
                            filePath);
                    }//if

                    ProgramData.Initialize(loader.HeaderTable);
                    // The header's overrides must land in ProgramConsts before the menu and client
                    // setup below read those constants.
                    UserConfigs.ProgramConsts.Override(ProgramData.Header.UsrCfgOvrs);
                }
                catch (Exception exc)
                {
                    SetStatusMessage("Data initialization failed");

                    ErrMsgBox.Show(
                        this,
                        exc,
                        "Startup " + AppData.ExeFileName,
                        TelneVoFontType.MaximDefault);

                    // Close is called inside Load and the method returns, so none of the later
                    // steps, hooks included, run. FormClosing still runs its teardown.
                    Close();
                    return;
                }//try-catch

                // The window title gains " (Engineer Mode)" only in EngMode.
                Text = AppData.DisplayFullName;
                Text += AppData.UserConfigs.ExecParams.EngMode ? " (Engineer Mode)" : "";

                // Splash Screen display
                if (!UserConfigs.ProgramOpts.DisableSplashScreen)
                {
                    m_SplashScreenForm = new SplashScreenForm();
                    m_SplashScreenForm.Text = AppData.DisplayFullName + " ...";
                    m_SplashScreenForm.AutoSize = false;
                    m_SplashScreenForm.ShowMessage = true;
                    m_SplashScreenForm.ShowInTaskbar = true;
                    m_SplashScreenForm.StartPosition = FormStartPosition.CenterScreen;
                    m_SplashScreenForm.FormBorderStyle = FormBorderStyle.None;
                    // The splash is owned by the main form and shown before the long work, so
                    // progress lines can be written into it.
                    m_SplashScreenForm.Show(this);

                    // Pumps messages on the UI thread until the splash actually reports Visible.
                    // Refresh then paints it before the blocking steps begin.
                    while (!m_SplashScreenForm.Visible)
                    {
                        Application.DoEvents();
                    }//while

                    m_SplashScreenForm.Refresh();
                }//if

                // Balanced by ResumeLayout and PerformLayout after the worker, so client
                // construction does not trigger repeated layouts.
                SuspendLayout();

                // Load dependent assemblies.
                Stopwatch stopWatch = Stopwatch.StartNew();
                Dictionary<string, Assembly> dependentAssemblies = new Dictionary<string, Assembly>();
                List<AssemblyName> missingAssemblies = new List<AssemblyName>();
                // Fills both collections through ref. Each loaded assembly is logged with "*" when
                // it is not from the GAC and a blank when it is.
                Assembly.GetEntryAssembly().LoadDependentAssemblies(ref dependentAssemblies, ref missingAssemblies);
                foreach (Assembly assembly in dependentAssemblies.Values)
                {
                    AppData.DataLoadLog.DebugLine(
                        "Startup: Assembly Load - [{0}] {1}",
                        assembly.GlobalAssemblyCache ? " " : "*",
                        assembly.FullName);
                }//foreach
                foreach (AssemblyName assemblyName in missingAssemblies)
                {
                    AppData.DataLoadLog.DebugLine(
                        "Startup: Assembly Missing - {0}",
                        assemblyName.FullName);
                }//foreach
                AppData.DataLoadLog.ElapsedTime(stopWatch, "Startup: Dependent Assemblies Load");
                
                // Prepare for Menu Strip display
                MenuToolStrip_Initialize();
                AppData.DataLoadLog.ElapsedTime(stopWatch, "Startup: Menu Tool Strip Initialization");

                // Prepare for Ext. Clients
                ExtClients_Initialize();
                AppData.DataLoadLog.ElapsedTime(stopWatch, "Startup: Ext. Clients Initialization");

                // For any product name other than the two compared here, the product-specific
                // Tools items and separators are hidden. The SW Dev Tools firmware item is also
                // hidden when ShowFirmwareUpdate and EngMode are both set.
                string product = AppData.ProgramData.Header.MaximProductName;
                if (product != "MAX77958" && (product != "MAX77975/6"))
                {
                    if (AppData.UserConfigs.ProgramConsts.ShowFirmwareUpdate &&
                        AppData.UserConfigs.ExecParams.EngMode)
                    {
                        m_firmwareUpdateToolStripMenuItem.Visible = false;
                        toolStripSeparator9.Visible = false;
                    }

                    actionTableGenToolStripMenuItem.Visible = false;
                    actionTableWriteToolStripMenuItem.Visible = false;
                    toolStripSeparator10.Visible = false;
                    firmwareUpdateViaDongleToolStripMenuItem.Visible = false;
                    toolStripSeparator12.Visible = false;
                    firmwareUpdateToolStripMenuItem.Visible = false;
                    toolStripSeparator11.Visible = false;
                }
              
                //Prepare for data based UI settings
                {
                    // DoEvents-free startup runs in MainForm_DoStartupWork. Its ExceptionAborted
                    // and Exception are read right after RunWorkerSync returns.
                    Worker lWork = new Worker(
                       "Startup " + AppData.ExeFileName);
                    lWork.Tag = loader; // To pass the loader object to Work.
                    lWork.DoWork += MainForm_DoStartupWork;
                    lWork.RunWorkerSync();

                    AppData.DataLoadLog.ElapsedTime(stopWatch, "Startup: Background Worker Completion");
                    // Only exceptions that escape DoWork land here. A data-load failure inside
                    // MainForm_LoadProgramData is swallowed there and does not.
                    if (lWork.ExceptionAborted)
                    {
                        SetStatusMessage("Data load failed");
                        MainForm_CloseSplashScreen();

                        ErrMsgBox.Show(
                            this,
                            lWork.Exception,
                            "Startup " + AppData.ExeFileName,
                            TelneVoFontType.MaximDefault);

                        Close();
                        return;
                    }//if

                    // Destroys the worker through ref, which is expected to clear the variable.
                    Worker.SafeDestroy(ref lWork);
                }
                MenuToolStrip_InitializeAdminMenu(); // again: the registers C++ Code needs are loaded now

                ResumeLayout(false);
                PerformLayout();
                // Holds the finished splash for the long delay before hooks are installed and the
                // splash is closed.
                GUIThreading.Sleep(LoadMessageLongDelay);
            }//using

            // Global key and mouse-wheel hooks are installed only after a successful startup.
            // FormClosing unhooks them.
            GlobalKeyHook.Hook(this);
            GlobalMouseWheelHook.Hook(this);

            // If the failure path already closed the splash, this call returns at once.
            MainForm_CloseSplashScreen();

            SetStatusMessage("Ready");

            // Prepare for Cmod Comm Log Form.
            m_CmodCommLogForm = new CmodCommLogForm();
            // Keeps the log menu items and their shortcut text in line with the log form's
            // visibility, whichever path shows or hides it. The log menu handlers use
            // m_CmodCommLogForm without a null check, so it must exist from here on.
            m_CmodCommLogForm.VisibleChanged += (_sender, _e) =>
            {
                MenuToolStrip_UpdateCmodCommLogMenuItems();
            };
        }//private void MainForm_Load(object sender, EventArgs e)

        /// <summary>
        /// Hides and disables the window first, so no input arrives during teardown. The cancel
        /// flag is never set, so closing always proceeds. Teardown order: hooks, log form,
        /// extension clients, register events and program data, then the connection.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SetStatusMessage("Closing...");
            this.Cursor = Cursors.WaitCursor;
            Visible = false;
            Enabled = false;
            
            SuspendLayout();
            m_MenuShortcut.SuspendLayout();
            m_MainPanel.SuspendLayout();

            GlobalMouseWheelHook.Unhook();
            GlobalKeyHook.Unhook();

            // Prepare Cmod Comm Log Form for disposing.
            if (m_CmodCommLogForm != null)
            {
                m_CmodCommLogForm.Close();
                m_CmodCommLogForm.Dispose();
            }//if
            m_CmodCommLogForm = null;
            
            ExtClients_Destroy();

            // Register value-change events are suspended before the data they come from is
            // deinitialized.
            AppData.ProgramData.Device.Slaves.Registers().ValueChangedEventTap().Suspend();
            AppData.ProgramData.Deinitialize();
            
            // ConnClose and DiscardPendingConnectionEvent run together under ConnectionEventLock,
            // and the discard follows the close. Any connection event still pending afterwards is
            // dropped rather than handled by a form that is going away.
            using (AppData.CmodComm.ConnectionEventLock)
            {
                AppData.CmodComm.ConnClose();
                AppData.CmodComm.DiscardPendingConnectionEvent();
            }//using
        }//private void MainForm_FormClosing(object sender, FormClosingEventArgs e)

        /// <summary>
        /// Opens a new modeless code form on each click, owned by the main form.
        /// </summary>
        private void MainForm_CPPCodeMenuItemClick(object sender, EventArgs e)
        {
            new CPPCodeForm().Show(this);
        }

        /// <summary>
        /// Opens a new modeless form on each click, owned by the main form.
        /// </summary>
        private void MainForm_PEKindMenuItemClick(object sender, EventArgs e)
        {
            new PEKindForm().Show(this);
        }

        /// <summary>
        /// Reads the whole chosen file into memory, compresses it with the Zip stream extension and
        /// writes the bytes to the second file. An existing target is overwritten only after the
        /// overwrite prompt. Cancelling either dialog ends quietly. Any exception is shown in an
        /// error box.
        /// </summary>
        private void MainForm_CompressMenuItemClick(object sender, EventArgs e)
        {
            string caption = "Compress";

            // Open
            OpenFileDialog openDlg = new OpenFileDialog();
            openDlg.Title = "Open Compressing File";
            openDlg.Filter = "All files (*.*)|*.*";
            openDlg.RestoreDirectory = true;
            openDlg.Multiselect = false;
            if (openDlg.ShowDialog() != DialogResult.OK) return;

            // Save
            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.Title = "Save Compressed File";
            // The save dialog starts in the source file's folder.
            saveDlg.InitialDirectory = Path.GetDirectoryName(openDlg.FileName);
            saveDlg.RestoreDirectory = true;
            saveDlg.OverwritePrompt = true;
            saveDlg.Filter = "All files (*.*)|*.*";
            if (saveDlg.ShowDialog() != DialogResult.OK) return;

            // Compress
            try
            {
                using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(openDlg.FileName)))
                {
                    File.WriteAllBytes(saveDlg.FileName, ms.Zip().ReadBytes());
                }//using

                string message = 
                    Path.GetFileName(openDlg.FileName) + " is compressed\r\n" +
                    "and saved as " + Path.GetFileName(saveDlg.FileName) + ".";
                InfoMsgBox.Show(
                    this,
                    "Compression is completed successfully.",
                    caption,
                    message,
                    TelneVoFontType.MaximDefault);
            }
            catch (Exception exc)
            {
                ErrMsgBox.Show(
                    this,
                    exc,
                    caption,
                    TelneVoFontType.MaximDefault);
            }//try-catch
        }//private void MainForm_CompressMenuItemClick(object sender, EventArgs e)

        /// <summary>
        /// Reverses Compress: the whole file is read into memory, unzipped and written to the
        /// chosen target. Errors, including input that is not compressed, go to the error box.
        /// </summary>
        private void MainForm_DecompressMenuItemClick(object sender, EventArgs e)
        {
            string caption = "Decompress";

            // Open
            OpenFileDialog openDlg = new OpenFileDialog();
            openDlg.Title = "Open Compressed File";
            openDlg.Filter = "All files (*.*)|*.*";
            openDlg.RestoreDirectory = true;
            openDlg.Multiselect = false;
            if (openDlg.ShowDialog() != DialogResult.OK) return;

            // Save
            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.Title = "Save Decompressed File";
            saveDlg.InitialDirectory = Path.GetDirectoryName(openDlg.FileName);
            saveDlg.RestoreDirectory = true;
            saveDlg.OverwritePrompt = true;
            saveDlg.Filter = "All files (*.*)|*.*";
            if (saveDlg.ShowDialog() != DialogResult.OK) return;

            // Decompress
            try
            {
                using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(openDlg.FileName)))
                {
                    File.WriteAllBytes(saveDlg.FileName, ms.Unzip().ReadBytes());
                }//using
                
                string message =
                    Path.GetFileName(openDlg.FileName) + " is decompressed\r\n" +
                    "and saved as " + Path.GetFileName(saveDlg.FileName) + ".";
                InfoMsgBox.Show(
                    this,
                    "Decompression is completed successfully.",
                    caption,
                    message,
                    TelneVoFontType.MaximDefault);
            }
            catch (Exception exc)
            {
                ErrMsgBox.Show(
                    this,
                    exc,
                    caption,
                    TelneVoFontType.MaximDefault);
            }//try-catch
        }//private void MainForm_DecompressMenuItemClick(object sender, EventArgs e)

        /// <summary>
        /// Asks for the key first and stops quietly when the dialog is cancelled or the key is not
        /// meaningful. The whole file is then encrypted in memory and written out. The success
        /// message repeats the key in plain text.
        /// </summary>
        private void MainForm_EncryptMenuItemClick(object sender, EventArgs e)
        {
            string caption = "Encrypt";

            // Key Input
            CryptionKeyForm keyDlg = new CryptionKeyForm();
            if (keyDlg.ShowDialog() != DialogResult.OK) return;
            if (keyDlg.Key.IsNotMeaningful()) return;

            // Open
            OpenFileDialog openDlg = new OpenFileDialog();
            openDlg.Title = "Open Encrypting File";
            openDlg.Filter = "All files (*.*)|*.*";
            openDlg.RestoreDirectory = true;
            openDlg.Multiselect = false;
            if (openDlg.ShowDialog() != DialogResult.OK) return;

            // Save
            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.Title = "Save Encrypted File";
            saveDlg.InitialDirectory = Path.GetDirectoryName(openDlg.FileName);
            // The default output name appends ".encrypted" to the full input name, which the
            // Decrypt handler strips again.
            saveDlg.FileName = Path.GetFileName(openDlg.FileName) + ".encrypted";
            saveDlg.RestoreDirectory = true;
            saveDlg.OverwritePrompt = true;
            saveDlg.Filter = "All files (*.*)|*.*";
            if (saveDlg.ShowDialog() != DialogResult.OK) return;

            // Encrypt
            try
            {
                using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(openDlg.FileName)))
                {
                    File.WriteAllBytes(saveDlg.FileName, ms.Encrypt(keyDlg.Key).ReadBytes());
                }//using

                string message =
                    Path.GetFileName(openDlg.FileName) + " is encrypted\r\n" +
                    "and saved as " + Path.GetFileName(saveDlg.FileName) + ".\r\n" +
                    "\r\n" +
                    "Encryption Key: " + keyDlg.Key;
                InfoMsgBox.Show(
                    this,
                    "Encryption is completed successfully.",
                    caption,
                    message,
                    TelneVoFontType.MaximDefault);
            }
            catch (Exception exc)
            {
                ErrMsgBox.Show(
                    this,
                    exc,
                    caption,
                    TelneVoFontType.MaximDefault);
            }//try-catch
        }//private void MainForm_EncryptMenuItemClick(object sender, EventArgs e)

        /// <summary>
        /// Reverses Encrypt with the same key dialog. The output name defaults to the input name
        /// without ".encrypted".
        /// </summary>
        private void MainForm_DecryptMenuItemClick(object sender, EventArgs e)
        {
            string caption = "Decrypt";

            // Key Input
            CryptionKeyForm keyDlg = new CryptionKeyForm();
            if (keyDlg.ShowDialog() != DialogResult.OK) return;
            if (keyDlg.Key.IsNotMeaningful()) return;

            // Open
            OpenFileDialog openDlg = new OpenFileDialog();
            openDlg.Title = "Open Decrypting File";
            openDlg.Filter = "All files (*.*)|*.*";
            openDlg.RestoreDirectory = true;
            openDlg.Multiselect = false;
            if (openDlg.ShowDialog() != DialogResult.OK) return;

            // Save
            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.Title = "Save Decrypted File";
            saveDlg.InitialDirectory = Path.GetDirectoryName(openDlg.FileName);
            // Replace removes every ".encrypted" in the name, not only a trailing one. Example:
            // "a.encrypted.b.encrypted" becomes "a.b".
            saveDlg.FileName = Path.GetFileName(openDlg.FileName).Replace(".encrypted", "");
            saveDlg.RestoreDirectory = true;
            saveDlg.OverwritePrompt = true;
            saveDlg.Filter = "All files (*.*)|*.*";
            if (saveDlg.ShowDialog() != DialogResult.OK) return;

            // Decrypt
            try
            {
                using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(openDlg.FileName)))
                {
                    File.WriteAllBytes(saveDlg.FileName, ms.Decrypt(keyDlg.Key).ReadBytes());
                }//using

                string message =
                    Path.GetFileName(openDlg.FileName) + " is decrypted\r\n" +
                    "and saved as " + Path.GetFileName(saveDlg.FileName) + ".";
                InfoMsgBox.Show(
                    this,
                    "Decryption is completed successfully.",
                    caption,
                    message,
                    TelneVoFontType.MaximDefault);
            }
            catch (Exception exc)
            {
                ErrMsgBox.Show(
                    this,
                    exc,
                    caption,
                    TelneVoFontType.MaximDefault);
            }//try-catch
        }//private void MainForm_DecryptMenuItemClick(object sender, EventArgs e)

        /// <summary>
        /// Prefills the product with the header's product name when it is meaningful. The dialog is
        /// disposed after closing.
        /// </summary>
        private void MainForm_GenerateGUIDMenuItemClick(object sender, EventArgs e)
        {
            using (GenGUIDForm dlg = new GenGUIDForm())
            {
                if (AppData.ProgramData.Header.MaximProductName.IsMeaningful())
                {
                    dlg.Product = AppData.ProgramData.Header.MaximProductName;
                }

                dlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// Publishes the standalone CMod tool. When VSHOST is detected the user must confirm first.
        /// The target folder defaults to the startup directory. ReleaseForm gets no data files, the
        /// RELEASE configuration, and the same folder as both release and publishing target.
        /// Cancelling the folder dialog ends quietly, and other errors go to the error box.
        /// </summary>
        private void MainForm_PublishCModGUIMenuItemClick(object sender, EventArgs e)
        {
            string caption = "Publish CMod GUI";

            if (AppData.IsVSHostExeDetected)
            {
                string confMessage =
                    "VSHOST is detected. " +
                    "It will cause publishing incorrect contents.\r\n\r\n" +
                    "Are you sure you want to continue?";
                if(!YesNoMsgBox.Show(this, confMessage, caption))
                {
                    return;
                }
            }

            try
            {
                string targetDirectory;
                using (FolderBrowserDialog dlg = new FolderBrowserDialog())
                {
                    dlg.Reset();
                    dlg.SelectedPath = TelneVo.Library.FileTool.GetStartUpDirectory();
                    dlg.ShowNewFolderButton = true;
                    dlg.Description =
                        "Select a directory where you want to place publishing CMod GUI.";
                    if (dlg.ShowDialogEx(this) != DialogResult.OK)
                    {
                        return;
                    }//if
                    targetDirectory = dlg.SelectedPath;
                }//using

                // Release&Publish form
                using (ReleaseForm dlg = new ReleaseForm())
                {
                    dlg.AutoClose = false;
                    dlg.IgnoringDep = true;
                    dlg.CreateProductDirectory = false;
                    dlg.ReleaseStandaloneCmodTool = true;
                    dlg.Config = "RELEASE"; // Force "RELEASE" configuration
                    dlg.MainAssemblySourceFilePath = AppDomain.CurrentDomain.FriendlyName;
                    dlg.DataSourceFiles = new string[0];
                    dlg.ReleaseTargetDirectory = targetDirectory;
                    dlg.PublishingTargetDirectory = targetDirectory;
                    dlg.ShowDialog(this);
                }//using
            }
            catch (Exception exc)
            {
                ErrMsgBox.Show(
                    this,
                    exc,
                    caption,
                    TelneVoFontType.MaximDefault);
            }//try-catch
        }//private void MainForm_PublishCModGUIMenuItemClick(object sender, EventArgs e)

        /// <summary>
        /// Like Publish CMod GUI, but publishes one chosen data file instead of the standalone CMod
        /// tool. The data file is checked for a header table before the folder is asked for.
        /// </summary>
        private void MainForm_PublishAsMenuItemClick(object sender, EventArgs e)
        {
            string caption = "Publish As";

            if (AppData.IsVSHostExeDetected)
            {
                string confMessage =
                    "VSHOST is detected. " +
                    "It will cause publishing incorrect contents.\r\n\r\n" +
                    "Are you sure you want to continue?";
                if (!YesNoMsgBox.Show(this, confMessage, caption))
                {
                    return;
                }
            }

            try
            {
                string sourceFile;
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    dlg.Title = "Open Publishing Data File";
                    dlg.InitialDirectory = TelneVo.Library.FileTool.GetStartUpDirectory();
                    dlg.RestoreDirectory = true;
                    dlg.Multiselect = false;
                    dlg.Filter = DataFileDescriptor.FileFilters.Join("|");
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }//if

                    // FilterIndex counts from 1, so subtracting 1 picks the matching descriptor.
                    // This relies on FileFilters and AllDescriptors being in the same order. An
                    // index out of range yields null from ElementAtOrDefault.
                    if (!DataLoad.ContainsHeaderTable(
                        DataFileDescriptor.AllDescriptors.ElementAtOrDefault(dlg.FilterIndex - 1),
                        dlg.FileName))
                    {
                        throw Exceptions.New<FormatException>(
                            "Northwind EV Kit GUI header was not found in \"{0}\".",
                            dlg.FileName);
                    }//if

                    sourceFile = dlg.FileName;
                }//using

                string targetDirectory;
                using (FolderBrowserDialog dlg = new FolderBrowserDialog())
                {
                    dlg.Reset();
                    dlg.SelectedPath = TelneVo.Library.FileTool.GetStartUpDirectory();
                    dlg.ShowNewFolderButton = true;
                    dlg.Description =
                        "Select a directory where you want to place publishing EV Kit GUI.";
                    if (dlg.ShowDialogEx(this) != DialogResult.OK)
                    {
                        return;
                    }//if
                    targetDirectory = dlg.SelectedPath;
                }//using

                using (ReleaseForm dlg = new ReleaseForm())
                {
                    dlg.AutoClose = false;
                    dlg.IgnoringDep = true;
                    dlg.CreateProductDirectory = false;
                    dlg.ReleaseStandaloneCmodTool = false;
                    dlg.Config = "RELEASE"; // Force "RELEASE" configuration
                    dlg.MainAssemblySourceFilePath =
                        AppDomain.CurrentDomain.FriendlyName;
                    dlg.DataSourceFiles = new string[] { sourceFile };
                    dlg.ReleaseTargetDirectory = targetDirectory;
                    dlg.PublishingTargetDirectory = targetDirectory;
                    dlg.ShowDialog(this);
                }//using
            }
            catch (Exception exc)
            {
                ErrMsgBox.Show(
                    this,
                    exc,
                    caption,
                    TelneVoFontType.MaximDefault);
            }//try-catch
        }//private void MainForm_PublishAsMenuItemClick(object sender, EventArgs e)

        /// <summary>
        /// Goes through Close, so FormClosing runs its full teardown.
        /// </summary>
        private void MainForm_ExitMenuItemClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs the connect chain under ConnectionEventLock with a one-time flag on the
        /// value-changed event tap. First every register's value override is cleared and its value
        /// marked dirty. Then come FTDI scan, port choice, open and probe, identification, and
        /// synchronization. A false from the port choice stops the chain silently. Any exception is
        /// shown, and the callees have already closed the connection when the probe or
        /// identification failed.
        /// </summary>
        private void MainForm_ConnectMenuItemClick(object sender, EventArgs e)
        {
            string caption = "Connect";

            using (AppData.CmodComm.ConnectionEventLock)
            {
                using (ProgramData.Device.Slaves.Registers().ValueChangedEventTap().GetOneTimeFlag())
                {
                    ProgramData.Device.Slaves.Registers().SetValueOvr(false);
                    ProgramData.Device.Slaves.Registers().SetValueDirty(true);

                    try
                    {
                        // Stays 0 unless MainForm_SyncFTDIDevice sets it.
                        uint portIndex = 0;

                        MainForm_FTDIConnect(MenuToolStrip_GetSelectedCmodType());
                        if (MainForm_SyncFTDIDevice(ref portIndex))
                        {
                            MainForm_Connect(
                            MenuToolStrip_GetSelectedCmodType(),
                            portIndex);
                            MainForm_IdentifyConnected();

                            MainForm_SyncDevice();
                        }
                    }
                    catch (Exception exc)
                    {
                        ErrMsgBox.Show(
                            this,
                            exc,
                            caption,
                            TelneVoFontType.MaximDefault);
                    }//try-catch
                }//using
            }//using

        }//private void MainForm_ConnectMenuItemClick(object sender, EventArgs e)

        /// <summary>
        /// Only closes the connection. Menu state is not changed here.
        /// </summary>
        private void MainForm_DisconnectMenuItemClick(object sender, EventArgs e)
        {
            AppData.CmodComm.ConnClose();
        }

        private void MainForm_SynchronizeMenuItemClick(object sender, EventArgs e)
        {
            MainForm_SyncDevice();
        }//private void MainForm_SynchronizeMenuItemClick(object sender, EventArgs e)

        /// <summary>
        /// Flipping Checked raises CheckedChanged. That runs
        /// MainForm_UseCMODLegacyLibMenuItemCheckedChanged, which switches the CMod type and saves
        /// the option, and also runs the shortcut check box mirror when one exists.
        /// </summary>
        private void MainForm_UseCMODLegacyLibMenuItemClick(object sender, EventArgs e)
        {
            m_UseCmodLegacyLibToolStripMenuItem.Checked = m_UseCmodLegacyLibToolStripMenuItem.Checked.Toggle();
        }

        private void MainForm_UseCMODLegacyLibMenuItemCheckedChanged(object sender, EventArgs e)
        {
            // Passes true so the change is saved. Initialization passes false to apply without
            // saving.
            MenuToolStrip_HandleUseCmodLegacyLibCheckedChanged(true);
        }

        /// <summary>
        /// Toggles the logging option, saves it and applies it to the connection. Turning it off
        /// while the log form is visible hides the form, and the form's VisibleChanged lambda then
        /// refreshes the menu items. In every other case the refresh happens directly.
        /// </summary>
        private void MainForm_EnableCMODLogMenuItemClick(object sender, EventArgs e)
        {
            bool enableCmodCommLog =
                AppData.UserConfigs.ProgramOpts.UseCmodCommLogger.Toggle();
            AppData.UserConfigs.ProgramOpts.UseCmodCommLogger = enableCmodCommLog;
            AppData.CmodComm.LogEnabled = enableCmodCommLog;
            if (!AppData.UserConfigs.ProgramOpts.UseCmodCommLogger && 
                m_CmodCommLogForm.Visible)
            {
                m_CmodCommLogForm.Hide();
            }//if
            else
            {
                MenuToolStrip_UpdateCmodCommLogMenuItems();
            }//if-else
        }

        private void MainForm_ShowCMODLogMenuItemClick(object sender, EventArgs e)
        {
            // Toggle returns the negated visibility: a hidden form is shown owned by the main
            // form, a visible one is hidden.
            if (m_CmodCommLogForm.Visible.Toggle())
            {
                m_CmodCommLogForm.Show(this);
            }
            else
            {
                m_CmodCommLogForm.Hide();
            }//if
        }

        private void MainForm_AboutMenuItemClick(object sender, EventArgs e)
        {
            // Reuses the splash form as a modal About box, sized to its content, with no message
            // line and no taskbar entry.
            new SplashScreenForm()
            {
                Text = "About",
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                ShowMessage = false,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.CenterParent,
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
            }.ShowDialog(this);
        }

        private void MainForm_ShowMenuShortcutsMenuItemClick(object sender, EventArgs e)
        {
            // The new check state is applied to the shortcut bar's visibility and saved into
            // ProgramOpts.
            m_ShowMenuShortcutsToolStripMenuItem.Checked =
                m_ShowMenuShortcutsToolStripMenuItem.Checked.Toggle();
            MenuToolStrip_HandleShowMenuShortcutsMenuItemCheckedChanged();
        }

        private void MainForm_JobManagerMenuItemClick(object sender, EventArgs e)
        {
            // A closed modeless form is disposed, so a fresh one is created after the user closes
            // the previous window.
            if (m_JobManagerForm == null ||
                m_JobManagerForm.IsDisposed)
            {
                m_JobManagerForm = new JobManagerForm();
            }//if
            m_JobManagerForm.Show(this);
        }

        private void MainForm_ViewCurrentUsrCfgsMenuItemClick(object sender, EventArgs e)
        {
            new UserConfigForm().Show(this);
        }

        private void MainForm_ResetUsrCfgsToDefaultMenuItemClick(object sender, EventArgs e)
        {
            string caption = "Reset All User Configurations";

            string conf = "Are you sure you want to reset all user configurations?";

            if (!YesNoMsgBox.Show(this, conf, caption))
            {
                return;
            }//if

            // Resets and saves every user configuration once confirmed. Settings read only at
            // startup keep their current value until the next run, as the notice says.
            AppData.UserConfigs.ResetAndSave();

            string message = "All user configurations were reset to default.";
            message += "\r\n";
            message += "Some of them will be effective from next execution.";

            ConfirmMsgBox.Show(
                this,
                message,
                caption);
        }

        private void MainForm_ViewDataLoadLogMenuItemClick(object sender, EventArgs e)
        {
            // Opens a new modeless form on each click, owned by the main form.
            new DataLoadResultForm().Show(this);
        }

        /// <summary>
        /// Lists the *.DAT files in the current working directory, which is not necessarily the
        /// executable's folder. Only the file name is stored as DataFilePath, so the File.Exists
        /// check in Load resolves it against the working directory of the next run. The file type
        /// is taken from the selected file's header. Choosing nothing sets NoDataFile, choosing a
        /// file clears it. Load reads these options only at startup, so the change applies from the
        /// next run.
        /// </summary>
        private void MainForm_ChangeDefaultDataMenuItemClick(object sender, EventArgs e)
        {
            SelectDataForm dlg = new SelectDataForm();
            dlg.DataFileList = Directory.EnumerateFiles(".", "*.DAT");
            if (dlg.ShowDialog(this) != DialogResult.OK) return;

            if (dlg.SelectedDataFileFullPath.IsMeaningful())
            {
                // The type is stored as the descriptor's text, which MainForm_Load later passes
                // back to DataFileDescriptor.MatchType.
                AppData.UserConfigs.ProgramOpts.DataFileType =
                    DataFileDescriptor.MatchFileHeader(dlg.SelectedDataFileFullPath).ToString();
                AppData.UserConfigs.ProgramOpts.DataFilePath = dlg.SelectedDataFileName;
                AppData.UserConfigs.ProgramOpts.NoDataFile = false;
            }
            else
            {
                AppData.UserConfigs.ProgramOpts.NoDataFile = true;
            }//if-else

            ConfirmMsgBox.Show(
                this,
                "Default program data was changed.\r\nThis change will be effective from next execution.",
                "Change Data");
        }//private void MainForm_ChangeDefaultDataMenuItemClick(object sender, EventArgs e)
        
        private void MainForm_ConvertDataToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Opens a new modeless convert form on each click.
            new ConvertDataForm().Show(this);
        }

        private void firmwareUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opened modally with no owner window.
            FirmwareUpdateForm g = new FirmwareUpdateForm();
            g.ShowDialog();
        }

        private void actionTableGenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The only Tools dialog here shown with the main form as owner.
            TelneVo.Forms.ActionTable g = new TelneVo.Forms.ActionTable();
            g.ShowDialog(this);
        }

        private void firmwareUpdateViaDongleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DGFirmwareUpdateForm g = new DGFirmwareUpdateForm();
            g.ShowDialog();
        }

        private void actionTableWriteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionTableUpdate g = new ActionTableUpdate();
            g.ShowDialog();
        }

        private void firmwareUpdateToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            FirmwareUpdateBC58Form g = new FirmwareUpdateBC58Form();
            g.ShowDialog();
        }

        /// <summary>
        /// The config block item opens the same CustomDataUpdate dialog as
        /// deviceConfigBlockUpdateToolStripMenuItem_Click.
        /// </summary>
        private void customerConfigBlockUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CustomDataUpdate g = new CustomDataUpdate();
            g.ShowDialog();
        }

        /// <summary>
        /// Opens the same dialog as the customer config block item, with no owner.
        /// </summary>
        private void deviceConfigBlockUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CustomDataUpdate g = new CustomDataUpdate();
            g.ShowDialog();
        }

        private void actionUpdateViaDongleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DGActionUpdateForm g = new DGActionUpdateForm();
            g.ShowDialog();
        }

        private void configBlockUpdateViaDongleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DGCustomUpdateForm g = new DGCustomUpdateForm();
            g.ShowDialog();
        }

        ////////////////////////////////////////////////////////////////////////
        #endregion

        #region Designer
        ////////////////////////////////////////////////////////////////////////

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose(), then lets the base
            // release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_MenuStrip = new System.Windows.Forms.MenuStrip();
            this.m_FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ShowMenuShortcutsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_JobManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_DeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ConnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_DisconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_SynchronizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_OptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_CmodTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_UseCmodLegacyLibToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_EnableCmodLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ShowCmodLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.actionTableGenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.actionTableWriteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customerConfigBlockUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.actionUpdateViaDongleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configBlockUpdateViaDongleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.firmwareUpdateViaDongleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.firmwareUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.m_AdminToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_UserConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ViewCurrentUsrCfgsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ResetUsrCfgsToDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ProgramDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ViewLoadLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ConvertDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ReleasePublishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_GenerateGUIDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.m_PublishCMODToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PublishAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_SWDevToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PEKindToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_CPPCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.m_CompressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_DecompressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.m_EncryptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_DecryptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.m_firmwareUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_AboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuShortcut = new TelneVo.Library.GUI.MenuShortcut();
            this.m_MainPanel = new System.Windows.Forms.Panel();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.m_MenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_MenuStrip
            // 
            this.m_MenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.m_MenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_FileToolStripMenuItem,
            this.m_DeviceToolStripMenuItem,
            this.m_OptionsToolStripMenuItem,
            this.m_ToolsToolStripMenuItem,
            this.m_AdminToolStripMenuItem,
            this.m_HelpToolStripMenuItem});
            this.m_MenuStrip.Location = new System.Drawing.Point(0, 0);
            this.m_MenuStrip.Name = "m_MenuStrip";
            this.m_MenuStrip.Size = new System.Drawing.Size(1008, 24);
            this.m_MenuStrip.TabIndex = 5;
            this.m_MenuStrip.Text = "menuStrip1";
            // 
            // m_FileToolStripMenuItem
            // 
            this.m_FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ShowMenuShortcutsToolStripMenuItem,
            this.toolStripSeparator4,
            this.m_JobManagerToolStripMenuItem,
            this.toolStripSeparator5,
            this.m_ExitToolStripMenuItem});
            this.m_FileToolStripMenuItem.Name = "m_FileToolStripMenuItem";
            this.m_FileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.m_FileToolStripMenuItem.Text = "&File";
            // 
            // m_ShowMenuShortcutsToolStripMenuItem
            // 
            this.m_ShowMenuShortcutsToolStripMenuItem.Name = "m_ShowMenuShortcutsToolStripMenuItem";
            this.m_ShowMenuShortcutsToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.m_ShowMenuShortcutsToolStripMenuItem.Text = "Show Menu Shortcuts";
            this.m_ShowMenuShortcutsToolStripMenuItem.Visible = false;
            this.m_ShowMenuShortcutsToolStripMenuItem.Click += new System.EventHandler(this.MainForm_ShowMenuShortcutsMenuItemClick);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(187, 6);
            this.toolStripSeparator4.Visible = false;
            // 
            // m_JobManagerToolStripMenuItem
            // 
            this.m_JobManagerToolStripMenuItem.Name = "m_JobManagerToolStripMenuItem";
            this.m_JobManagerToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.m_JobManagerToolStripMenuItem.Text = "Job Manager...";
            this.m_JobManagerToolStripMenuItem.Visible = false;
            this.m_JobManagerToolStripMenuItem.Click += new System.EventHandler(this.MainForm_JobManagerMenuItemClick);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(187, 6);
            this.toolStripSeparator5.Visible = false;
            // 
            // m_ExitToolStripMenuItem
            // 
            this.m_ExitToolStripMenuItem.Name = "m_ExitToolStripMenuItem";
            this.m_ExitToolStripMenuItem.ShortcutKeyDisplayString = "Alt+F4";
            this.m_ExitToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.m_ExitToolStripMenuItem.Text = "E&xit";
            this.m_ExitToolStripMenuItem.Click += new System.EventHandler(this.MainForm_ExitMenuItemClick);
            // 
            // m_DeviceToolStripMenuItem
            // 
            this.m_DeviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ConnectToolStripMenuItem,
            this.m_DisconnectToolStripMenuItem,
            this.toolStripSeparator1,
            this.m_SynchronizeToolStripMenuItem});
            this.m_DeviceToolStripMenuItem.Name = "m_DeviceToolStripMenuItem";
            this.m_DeviceToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.m_DeviceToolStripMenuItem.Text = "&Device";
            // 
            // m_ConnectToolStripMenuItem
            // 
            this.m_ConnectToolStripMenuItem.Name = "m_ConnectToolStripMenuItem";
            this.m_ConnectToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.m_ConnectToolStripMenuItem.Text = "&Connect";
            this.m_ConnectToolStripMenuItem.Click += new System.EventHandler(this.MainForm_ConnectMenuItemClick);
            // 
            // m_DisconnectToolStripMenuItem
            // 
            this.m_DisconnectToolStripMenuItem.Name = "m_DisconnectToolStripMenuItem";
            this.m_DisconnectToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.m_DisconnectToolStripMenuItem.Text = "&Disconnect";
            this.m_DisconnectToolStripMenuItem.Click += new System.EventHandler(this.MainForm_DisconnectMenuItemClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(135, 6);
            // 
            // m_SynchronizeToolStripMenuItem
            // 
            this.m_SynchronizeToolStripMenuItem.Name = "m_SynchronizeToolStripMenuItem";
            this.m_SynchronizeToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.m_SynchronizeToolStripMenuItem.Text = "Synchronize";
            this.m_SynchronizeToolStripMenuItem.Click += new System.EventHandler(this.MainForm_SynchronizeMenuItemClick);
            // 
            // m_OptionsToolStripMenuItem
            // 
            this.m_OptionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_CmodTypeToolStripMenuItem,
            this.m_UseCmodLegacyLibToolStripMenuItem,
            this.toolStripSeparator2,
            this.m_EnableCmodLogToolStripMenuItem,
            this.m_ShowCmodLogToolStripMenuItem});
            this.m_OptionsToolStripMenuItem.Name = "m_OptionsToolStripMenuItem";
            this.m_OptionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.m_OptionsToolStripMenuItem.Text = "&Options";
            // 
            // m_CmodTypeToolStripMenuItem
            // 
            this.m_CmodTypeToolStripMenuItem.Name = "m_CmodTypeToolStripMenuItem";
            this.m_CmodTypeToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.m_CmodTypeToolStripMenuItem.Text = "CMod Board Type";
            this.m_CmodTypeToolStripMenuItem.Visible = false;
            // 
            // m_UseCmodLegacyLibToolStripMenuItem
            // 
            this.m_UseCmodLegacyLibToolStripMenuItem.Name = "m_UseCmodLegacyLibToolStripMenuItem";
            this.m_UseCmodLegacyLibToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.m_UseCmodLegacyLibToolStripMenuItem.Text = "Use Legacy Library";
            this.m_UseCmodLegacyLibToolStripMenuItem.Visible = false;
            this.m_UseCmodLegacyLibToolStripMenuItem.CheckedChanged += new System.EventHandler(this.MainForm_UseCMODLegacyLibMenuItemCheckedChanged);
            this.m_UseCmodLegacyLibToolStripMenuItem.Click += new System.EventHandler(this.MainForm_UseCMODLegacyLibMenuItemClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(202, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // m_EnableCmodLogToolStripMenuItem
            // 
            this.m_EnableCmodLogToolStripMenuItem.Name = "m_EnableCmodLogToolStripMenuItem";
            this.m_EnableCmodLogToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.m_EnableCmodLogToolStripMenuItem.Text = "Enable CModComm Log";
            this.m_EnableCmodLogToolStripMenuItem.Visible = false;
            this.m_EnableCmodLogToolStripMenuItem.Click += new System.EventHandler(this.MainForm_EnableCMODLogMenuItemClick);
            // 
            // m_ShowCmodLogToolStripMenuItem
            // 
            this.m_ShowCmodLogToolStripMenuItem.Name = "m_ShowCmodLogToolStripMenuItem";
            this.m_ShowCmodLogToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.m_ShowCmodLogToolStripMenuItem.Text = "Show CModComm Log";
            this.m_ShowCmodLogToolStripMenuItem.Visible = false;
            this.m_ShowCmodLogToolStripMenuItem.Click += new System.EventHandler(this.MainForm_ShowCMODLogMenuItemClick);
            // 
            // m_ToolsToolStripMenuItem
            // 
            this.m_ToolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.actionTableGenToolStripMenuItem,
            this.toolStripSeparator13,
            this.actionTableWriteToolStripMenuItem,
            this.customerConfigBlockUpdateToolStripMenuItem,
            this.toolStripSeparator10,
            this.actionUpdateViaDongleToolStripMenuItem,
            this.configBlockUpdateViaDongleToolStripMenuItem,
            this.firmwareUpdateViaDongleToolStripMenuItem,
            this.toolStripSeparator12,
            this.firmwareUpdateToolStripMenuItem,
            this.toolStripSeparator11});
            this.m_ToolsToolStripMenuItem.Name = "m_ToolsToolStripMenuItem";
            this.m_ToolsToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.m_ToolsToolStripMenuItem.Text = "&Tools";
            // 
            // actionTableGenToolStripMenuItem
            // 
            this.actionTableGenToolStripMenuItem.Name = "actionTableGenToolStripMenuItem";
            this.actionTableGenToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.actionTableGenToolStripMenuItem.Text = "CUS Script Gen...";
            this.actionTableGenToolStripMenuItem.Click += new System.EventHandler(this.actionTableGenToolStripMenuItem_Click);
            // 
            // actionTableWriteToolStripMenuItem
            // 
            this.actionTableWriteToolStripMenuItem.Name = "actionTableWriteToolStripMenuItem";
            this.actionTableWriteToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.actionTableWriteToolStripMenuItem.Text = "CUS Script Update....";
            this.actionTableWriteToolStripMenuItem.Click += new System.EventHandler(this.actionTableWriteToolStripMenuItem_Click);
            // 
            // customerConfigBlockUpdateToolStripMenuItem
            // 
            this.customerConfigBlockUpdateToolStripMenuItem.Name = "customerConfigBlockUpdateToolStripMenuItem";
            this.customerConfigBlockUpdateToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.customerConfigBlockUpdateToolStripMenuItem.Text = "Config Block Update....";
            this.customerConfigBlockUpdateToolStripMenuItem.Click += new System.EventHandler(this.customerConfigBlockUpdateToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(248, 6);
            this.toolStripSeparator10.Visible = true;
            // 
            // actionUpdateViaDongleToolStripMenuItem
            // 
            this.actionUpdateViaDongleToolStripMenuItem.Name = "actionUpdateViaDongleToolStripMenuItem";
            this.actionUpdateViaDongleToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.actionUpdateViaDongleToolStripMenuItem.Text = "CUS Script Update via Dongle...";
            this.actionUpdateViaDongleToolStripMenuItem.Visible = true;
            this.actionUpdateViaDongleToolStripMenuItem.Click += new System.EventHandler(this.actionUpdateViaDongleToolStripMenuItem_Click);
            // 
            // configBlockUpdateViaDongleToolStripMenuItem
            // 
            this.configBlockUpdateViaDongleToolStripMenuItem.Name = "configBlockUpdateViaDongleToolStripMenuItem";
            this.configBlockUpdateViaDongleToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.configBlockUpdateViaDongleToolStripMenuItem.Text = "Config Block Update via Dongle...";
            this.configBlockUpdateViaDongleToolStripMenuItem.Visible = true;
            this.configBlockUpdateViaDongleToolStripMenuItem.Click += new System.EventHandler(this.configBlockUpdateViaDongleToolStripMenuItem_Click);
            // 
            // firmwareUpdateViaDongleToolStripMenuItem
            // 
            this.firmwareUpdateViaDongleToolStripMenuItem.Name = "firmwareUpdateViaDongleToolStripMenuItem";
            this.firmwareUpdateViaDongleToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.firmwareUpdateViaDongleToolStripMenuItem.Text = "Firmware Update via Dongle...";
            this.firmwareUpdateViaDongleToolStripMenuItem.Visible = true;
            this.firmwareUpdateViaDongleToolStripMenuItem.Click += new System.EventHandler(this.firmwareUpdateViaDongleToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(248, 6);
            this.toolStripSeparator12.Visible = true;
            // 
            // firmwareUpdateToolStripMenuItem
            // 
            this.firmwareUpdateToolStripMenuItem.Name = "firmwareUpdateToolStripMenuItem";
            this.firmwareUpdateToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.firmwareUpdateToolStripMenuItem.Text = "Firmware Update...";
            this.firmwareUpdateToolStripMenuItem.Click += new System.EventHandler(this.firmwareUpdateToolStripMenuItem_Click_1);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(248, 6);
            // 
            // m_AdminToolStripMenuItem
            // 
            this.m_AdminToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_UserConfigurationToolStripMenuItem,
            this.m_ProgramDataToolStripMenuItem,
            this.m_ReleasePublishToolStripMenuItem,
            this.m_SWDevToolsToolStripMenuItem});
            this.m_AdminToolStripMenuItem.Name = "m_AdminToolStripMenuItem";
            this.m_AdminToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
            this.m_AdminToolStripMenuItem.Text = "&Admin";
            // 
            // m_UserConfigurationToolStripMenuItem
            // 
            this.m_UserConfigurationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ViewCurrentUsrCfgsToolStripMenuItem,
            this.m_ResetUsrCfgsToDefaultToolStripMenuItem});
            this.m_UserConfigurationToolStripMenuItem.Name = "m_UserConfigurationToolStripMenuItem";
            this.m_UserConfigurationToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.m_UserConfigurationToolStripMenuItem.Text = "User Configuration";
            // 
            // m_ViewCurrentUsrCfgsToolStripMenuItem
            // 
            this.m_ViewCurrentUsrCfgsToolStripMenuItem.Name = "m_ViewCurrentUsrCfgsToolStripMenuItem";
            this.m_ViewCurrentUsrCfgsToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.m_ViewCurrentUsrCfgsToolStripMenuItem.Text = "View Current...";
            this.m_ViewCurrentUsrCfgsToolStripMenuItem.Click += new System.EventHandler(this.MainForm_ViewCurrentUsrCfgsMenuItemClick);
            // 
            // m_ResetUsrCfgsToDefaultToolStripMenuItem
            // 
            this.m_ResetUsrCfgsToDefaultToolStripMenuItem.Name = "m_ResetUsrCfgsToDefaultToolStripMenuItem";
            this.m_ResetUsrCfgsToDefaultToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.m_ResetUsrCfgsToDefaultToolStripMenuItem.Text = "Reset to Default";
            this.m_ResetUsrCfgsToDefaultToolStripMenuItem.Click += new System.EventHandler(this.MainForm_ResetUsrCfgsToDefaultMenuItemClick);
            // 
            // m_ProgramDataToolStripMenuItem
            // 
            this.m_ProgramDataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ViewLoadLogToolStripMenuItem,
            this.changeDefaultToolStripMenuItem,
            this.toolStripSeparator3,
            this.m_ConvertDataToolStripMenuItem});
            this.m_ProgramDataToolStripMenuItem.Name = "m_ProgramDataToolStripMenuItem";
            this.m_ProgramDataToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.m_ProgramDataToolStripMenuItem.Text = "Program Data";
            // 
            // m_ViewLoadLogToolStripMenuItem
            // 
            this.m_ViewLoadLogToolStripMenuItem.Name = "m_ViewLoadLogToolStripMenuItem";
            this.m_ViewLoadLogToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.m_ViewLoadLogToolStripMenuItem.Text = "View Load Log...";
            this.m_ViewLoadLogToolStripMenuItem.Click += new System.EventHandler(this.MainForm_ViewDataLoadLogMenuItemClick);
            // 
            // changeDefaultToolStripMenuItem
            // 
            this.changeDefaultToolStripMenuItem.Name = "changeDefaultToolStripMenuItem";
            this.changeDefaultToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.changeDefaultToolStripMenuItem.Text = "Change Default";
            this.changeDefaultToolStripMenuItem.Click += new System.EventHandler(this.MainForm_ChangeDefaultDataMenuItemClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(157, 6);
            // 
            // m_ConvertDataToolStripMenuItem
            // 
            this.m_ConvertDataToolStripMenuItem.Name = "m_ConvertDataToolStripMenuItem";
            this.m_ConvertDataToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.m_ConvertDataToolStripMenuItem.Text = "Convert...";
            this.m_ConvertDataToolStripMenuItem.Click += new System.EventHandler(this.MainForm_ConvertDataToolStripMenuItemClick);
            // 
            // m_ReleasePublishToolStripMenuItem
            // 
            this.m_ReleasePublishToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_GenerateGUIDToolStripMenuItem,
            this.toolStripSeparator6,
            this.m_PublishCMODToolsToolStripMenuItem,
            this.m_PublishAsToolStripMenuItem});
            this.m_ReleasePublishToolStripMenuItem.Name = "m_ReleasePublishToolStripMenuItem";
            this.m_ReleasePublishToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.m_ReleasePublishToolStripMenuItem.Text = "Release/Publish";
            // 
            // m_GenerateGUIDToolStripMenuItem
            // 
            this.m_GenerateGUIDToolStripMenuItem.Name = "m_GenerateGUIDToolStripMenuItem";
            this.m_GenerateGUIDToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.m_GenerateGUIDToolStripMenuItem.Text = "Generate GUID...";
            this.m_GenerateGUIDToolStripMenuItem.Click += new System.EventHandler(this.MainForm_GenerateGUIDMenuItemClick);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(177, 6);
            // 
            // m_PublishCMODToolsToolStripMenuItem
            // 
            this.m_PublishCMODToolsToolStripMenuItem.Name = "m_PublishCMODToolsToolStripMenuItem";
            this.m_PublishCMODToolsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.m_PublishCMODToolsToolStripMenuItem.Text = "Publish CMod GUI...";
            this.m_PublishCMODToolsToolStripMenuItem.Click += new System.EventHandler(this.MainForm_PublishCModGUIMenuItemClick);
            // 
            // m_PublishAsToolStripMenuItem
            // 
            this.m_PublishAsToolStripMenuItem.Name = "m_PublishAsToolStripMenuItem";
            this.m_PublishAsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.m_PublishAsToolStripMenuItem.Text = "Publish As...";
            this.m_PublishAsToolStripMenuItem.Click += new System.EventHandler(this.MainForm_PublishAsMenuItemClick);
            // 
            // m_SWDevToolsToolStripMenuItem
            // 
            this.m_SWDevToolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_PEKindToolStripMenuItem,
            this.m_CPPCodeToolStripMenuItem,
            this.toolStripSeparator7,
            this.m_CompressToolStripMenuItem,
            this.m_DecompressToolStripMenuItem,
            this.toolStripSeparator8,
            this.m_EncryptToolStripMenuItem,
            this.m_DecryptToolStripMenuItem,
            this.toolStripSeparator9,
            this.m_firmwareUpdateToolStripMenuItem});
            this.m_SWDevToolsToolStripMenuItem.Name = "m_SWDevToolsToolStripMenuItem";
            this.m_SWDevToolsToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.m_SWDevToolsToolStripMenuItem.Text = "SW Dev Tools";
            // 
            // m_PEKindToolStripMenuItem
            // 
            this.m_PEKindToolStripMenuItem.Name = "m_PEKindToolStripMenuItem";
            this.m_PEKindToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.m_PEKindToolStripMenuItem.Text = "PE Kind...";
            this.m_PEKindToolStripMenuItem.Click += new System.EventHandler(this.MainForm_PEKindMenuItemClick);
            // 
            // m_CPPCodeToolStripMenuItem
            // 
            this.m_CPPCodeToolStripMenuItem.Name = "m_CPPCodeToolStripMenuItem";
            this.m_CPPCodeToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.m_CPPCodeToolStripMenuItem.Text = "C++ Code...";
            this.m_CPPCodeToolStripMenuItem.Click += new System.EventHandler(this.MainForm_CPPCodeMenuItemClick);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(161, 6);
            // 
            // m_CompressToolStripMenuItem
            // 
            this.m_CompressToolStripMenuItem.Name = "m_CompressToolStripMenuItem";
            this.m_CompressToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.m_CompressToolStripMenuItem.Text = "Compress...";
            this.m_CompressToolStripMenuItem.Click += new System.EventHandler(this.MainForm_CompressMenuItemClick);
            // 
            // m_DecompressToolStripMenuItem
            // 
            this.m_DecompressToolStripMenuItem.Name = "m_DecompressToolStripMenuItem";
            this.m_DecompressToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.m_DecompressToolStripMenuItem.Text = "Decompress...";
            this.m_DecompressToolStripMenuItem.Click += new System.EventHandler(this.MainForm_DecompressMenuItemClick);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(161, 6);
            // 
            // m_EncryptToolStripMenuItem
            // 
            this.m_EncryptToolStripMenuItem.Name = "m_EncryptToolStripMenuItem";
            this.m_EncryptToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.m_EncryptToolStripMenuItem.Text = "Encrypt...";
            this.m_EncryptToolStripMenuItem.Click += new System.EventHandler(this.MainForm_EncryptMenuItemClick);
            // 
            // m_DecryptToolStripMenuItem
            // 
            this.m_DecryptToolStripMenuItem.Name = "m_DecryptToolStripMenuItem";
            this.m_DecryptToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.m_DecryptToolStripMenuItem.Text = "Decrypt...";
            this.m_DecryptToolStripMenuItem.Click += new System.EventHandler(this.MainForm_DecryptMenuItemClick);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(161, 6);
            this.toolStripSeparator9.Visible = false;
            // 
            // m_firmwareUpdateToolStripMenuItem
            // 
            this.m_firmwareUpdateToolStripMenuItem.Name = "m_firmwareUpdateToolStripMenuItem";
            this.m_firmwareUpdateToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.m_firmwareUpdateToolStripMenuItem.Text = "Firmware Update";
            this.m_firmwareUpdateToolStripMenuItem.Visible = false;
            this.m_firmwareUpdateToolStripMenuItem.Click += new System.EventHandler(this.firmwareUpdateToolStripMenuItem_Click);
            // 
            // m_HelpToolStripMenuItem
            // 
            this.m_HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_AboutToolStripMenuItem});
            this.m_HelpToolStripMenuItem.Name = "m_HelpToolStripMenuItem";
            this.m_HelpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.m_HelpToolStripMenuItem.Text = "&Help";
            // 
            // m_AboutToolStripMenuItem
            // 
            this.m_AboutToolStripMenuItem.Name = "m_AboutToolStripMenuItem";
            this.m_AboutToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.m_AboutToolStripMenuItem.Text = "&About...";
            this.m_AboutToolStripMenuItem.Click += new System.EventHandler(this.MainForm_AboutMenuItemClick);
            // 
            // m_MenuShortcut
            // 
            this.m_MenuShortcut.AutoSize = true;
            this.m_MenuShortcut.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_MenuShortcut.Location = new System.Drawing.Point(0, 24);
            this.m_MenuShortcut.Name = "m_MenuShortcut";
            this.m_MenuShortcut.Padding = new System.Windows.Forms.Padding(3);
            this.m_MenuShortcut.Size = new System.Drawing.Size(1008, 8);
            this.m_MenuShortcut.TabIndex = 6;
            // 
            // m_MainPanel
            // 
            this.m_MainPanel.AutoSize = true;
            this.m_MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_MainPanel.Location = new System.Drawing.Point(0, 32);
            this.m_MainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.m_MainPanel.Name = "m_MainPanel";
            this.m_MainPanel.Size = new System.Drawing.Size(1008, 628);
            this.m_MainPanel.TabIndex = 7;
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(248, 6);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1008, 682);
            this.Controls.Add(this.m_MainPanel);
            this.Controls.Add(this.m_MenuShortcut);
            this.Controls.Add(this.m_MenuStrip);
            this.MaximumSize = new System.Drawing.Size(int.MaxValue, int.MaxValue);
            this.MinimumSize = new System.Drawing.Size(1024, 720);
            this.Name = "MainForm";
            this.Text = "Northwind EV Kit GUI";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Controls.SetChildIndex(this.m_MenuStrip, 0);
            this.Controls.SetChildIndex(this.m_MenuShortcut, 0);
            this.Controls.SetChildIndex(this.m_MainPanel, 0);
            this.m_MenuStrip.ResumeLayout(false);
            this.m_MenuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip m_MenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_FileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ExitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_DeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ConnectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_DisconnectToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem m_SynchronizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_OptionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_HelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_AboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ShowMenuShortcutsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem m_JobManagerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem m_CmodTypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_UseCmodLegacyLibToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem m_EnableCmodLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ShowCmodLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_AdminToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_UserConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ViewCurrentUsrCfgsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ResetUsrCfgsToDefaultToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ProgramDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ReleasePublishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_SWDevToolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ViewLoadLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeDefaultToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem m_ConvertDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_GenerateGUIDToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem m_PublishCMODToolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_PublishAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_PEKindToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_CPPCodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem m_CompressToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_DecompressToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem m_EncryptToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_DecryptToolStripMenuItem;
        /// <summary>
        /// Shortcut bar docked at the top. Its height is added by RealSizeOfClients while it is
        /// visible.
        /// </summary>
        private TelneVo.Library.GUI.MenuShortcut m_MenuShortcut;
        /// <summary>
        /// After startup this panel holds exactly one child, a client Panel or a MaximPageControl,
        /// which RealSizeOfClients reads as Controls[0].
        /// </summary>
        private System.Windows.Forms.Panel m_MainPanel;
        private System.Windows.Forms.ToolStripMenuItem actionTableGenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem firmwareUpdateViaDongleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem actionTableWriteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem firmwareUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem m_firmwareUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customerConfigBlockUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem actionUpdateViaDongleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configBlockUpdateViaDongleToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;

        ////////////////////////////////////////////////////////////////////////
        #endregion

        #region Menu Shortcuts
        private int m_CmodToolShortcutCount = 0;
        /// <summary>
        /// Created by MenuShortcuts_CreateDeviceItems and holds the Connect, Disconnect and
        /// Synchronize buttons.
        /// </summary>
        private MenuShortcutGroup m_MenuShortcutGroupDevice;
        /// <summary>
        /// Created by MenuShortcuts_CreateCmodItems. It holds the log buttons and, after a
        /// separator and a new column, the CMod tool buttons.
        /// </summary>
        private MenuShortcutGroup m_MenuShortcutGroupCmod;
        /// <summary>
        /// Stays null until the first tool client shortcut is created.
        /// </summary>
        private MenuShortcutGroup m_MenuShortcutGroupTools;

        /// <summary>
        /// Each pair links one shortcut control to one menu item. A control may appear with several
        /// items, like the board type combo box, and an item with several controls. Every relay
        /// handler searches this list linearly by either end.
        /// </summary>
        private List<Tuple<Control, ToolStripMenuItem>> m_MenuShortcutMap =
            new List<Tuple<Control, ToolStripMenuItem>>();

        /// <summary>
        /// Called from MenuToolStrip_Initialize before the startup worker. The Device and Command
        /// Module groups are therefore always first, and the lazily created Tools group comes after
        /// them.
        /// </summary>
        private void MenuShortcuts_Initialize()
        {
            MenuShortcuts_CreateDeviceItems();
            MenuShortcuts_CreateCmodItems();
        }

        /// <summary>
        /// The post-increment tests the old count, so only the first CMod tool (count 0 becomes 1)
        /// adds the separator and a new column to the group. Later tools add just a button.
        /// </summary>
        private void MenuShortcuts_CreateCmodToolShortcut(ToolStripMenuItem menuItem, string text = null)
        {
            if (m_CmodToolShortcutCount++ == 0)
            {
                m_MenuShortcutGroupCmod.AddSeparator();
                m_MenuShortcutGroupCmod.AddColumn();
            }//if

            MenuShortcuts_CreateButton(m_MenuShortcutGroupCmod, menuItem, text);
        }

        /// <summary>
        /// The first tool shortcut creates the Tools group, followed by a separator on the bar.
        /// Later ones reuse the group.
        /// </summary>
        private void MenuShortcuts_CreateToolShortcut(ToolStripMenuItem menuItem, string text = null)
        {
            if (m_MenuShortcutGroupTools == null)
            {
                m_MenuShortcutGroupTools = m_MenuShortcut.AddGroup("Tools");
                m_MenuShortcut.AddSeparator();
            }//if

            MenuShortcuts_CreateButton(m_MenuShortcutGroupTools, menuItem, text);
        }

        /// <summary>
        /// The Device buttons start with the menu items' enabled state and follow it through
        /// EnabledChanged. The connect and disconnect handlers therefore also update the buttons.
        /// </summary>
        private void MenuShortcuts_CreateDeviceItems()
        {
            m_MenuShortcutGroupDevice = m_MenuShortcut.AddGroup("Device");
            m_MenuShortcut.AddSeparator();

            MenuShortcuts_CreateButton(m_MenuShortcutGroupDevice, m_ConnectToolStripMenuItem);
            MenuShortcuts_CreateButton(m_MenuShortcutGroupDevice, m_DisconnectToolStripMenuItem);
            MenuShortcuts_CreateButton(m_MenuShortcutGroupDevice, m_SynchronizeToolStripMenuItem);
        }

        /// <summary>
        /// The group title is used exactly as written. Only the log buttons are added here.
        /// </summary>
        private void MenuShortcuts_CreateCmodItems()
        {
            m_MenuShortcutGroupCmod = m_MenuShortcut.AddGroup("Commmand Module");
            m_MenuShortcut.AddSeparator();

            MenuShortcuts_CreateCmodLogItems(m_MenuShortcutGroupCmod);
        }

        /// <summary>
        /// Builds a label and a drop-down list of the CMod type menu texts, selected on the checked
        /// item. Checking a menu item moves the selection, but choosing in the list changes
        /// nothing, because its SelectedIndexChanged handler is empty. The list's Enabled follows
        /// the first menu item. The type menu must hold only ToolStripMenuItems and at least one,
        /// or Cast or First throws.
        /// </summary>
        private void MenuShortcuts_CreateCmodBoardTypeItem(MenuShortcutGroup groupCmod)
        {
            Label label = new Label();
            label.SetMaximDefaultFont();
            label.Text = "CMod Board:";
            label.AutoSize = true;
            label.Dock = DockStyle.Fill;
            label.Margin = Padding.Empty;
            label.TextAlign = ContentAlignment.TopLeft;
            m_MenuShortcut.AddGroupControl(groupCmod, label);

            IEnumerable<ToolStripMenuItem> comboBoxMenuItems =
                m_CmodTypeToolStripMenuItem.DropDownItems.Cast<ToolStripMenuItem>();
            IEnumerable<string> comboBoxItems =
                from _comboBoxMenuItem in comboBoxMenuItems
                select _comboBoxMenuItem.Text;

            TelneVo.Library.GUI.ComboBox comboBox = new TelneVo.Library.GUI.ComboBox();
            comboBox.SetMaximDefaultFont();
            comboBox.AutoSize = true;
            comboBox.Dock = DockStyle.Fill;
            comboBox.Margin = Padding.Empty;
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.Items.AddRange(comboBoxItems.ToArray());
            m_MenuShortcut.AddGroupControl(groupCmod, comboBox);

            foreach (ToolStripMenuItem comboBoxMenuItem in comboBoxMenuItems)
            {
                if (comboBoxMenuItem.Checked)
                {
                    comboBox.SelectedItem = comboBoxMenuItem.Text;
                }//if
                // Every type menu item maps to the same combo box, so one control has as many
                // pairs as there are items.
                MenuShortcuts_AddShortcut(groupCmod, comboBox, comboBoxMenuItem);
                comboBoxMenuItem.CheckedChanged += MenuShortcuts_CmodTypeMenuItemCheckedChanged;
            }//foreach
            comboBox.SelectedIndexChanged += MenuShortcuts_CmodTypeComboBoxSelectedIndexChanged;

            comboBox.Enabled = comboBoxMenuItems.First().Enabled;
            comboBoxMenuItems.First().EnabledChanged += MenuShortcuts_MenuItemEnabledChanged;
        }//private void MenuShortcuts_CreateCmodBoardTypeItem(MenuShortcutGroup groupCmod)

        /// <summary>
        /// Builds a check box that mirrors the legacy library menu item's text, enabled state,
        /// check state and visibility. AutoCheck is off, so a click does not flip the box itself.
        /// The click performs the menu click, and the menu item's CheckedChanged copies the new
        /// state back.
        /// </summary>
        private void MenuShortcuts_CreateCmodUseLegacyLibItem(MenuShortcutGroup groupCmod)
        {
            MaximCheckBox checkBox = new MaximCheckBox();
            checkBox.SetMaximDefaultFont();
            checkBox.Text = m_UseCmodLegacyLibToolStripMenuItem.Text;
            checkBox.Enabled = m_UseCmodLegacyLibToolStripMenuItem.Enabled;
            checkBox.Checked = m_UseCmodLegacyLibToolStripMenuItem.Checked;
            checkBox.AutoCheck = false;
            checkBox.AutoSize = true;
            checkBox.Dock = DockStyle.Fill;
            checkBox.Margin = Padding.Empty;
            m_MenuShortcut.AddGroupControl(groupCmod, checkBox);

            MenuShortcuts_AddShortcut(groupCmod, checkBox, m_UseCmodLegacyLibToolStripMenuItem);

            checkBox.Click += MenuShortcuts_ShortcutClick;

            m_UseCmodLegacyLibToolStripMenuItem.TextChanged += MenuShortcuts_MenuItemTextChanged;
            m_UseCmodLegacyLibToolStripMenuItem.EnabledChanged += MenuShortcuts_MenuItemEnabledChanged;
            m_UseCmodLegacyLibToolStripMenuItem.CheckedChanged += MenuShortcuts_MenuItemCheckedChanged;

            checkBox.Visible = MenuToolStrip_IsUseCmodLegacyLibMenuItemVisible();
            m_UseCmodLegacyLibToolStripMenuItem.VisibleChanged += MenuShortcuts_MenuItemVisibleChanged;
        }//private void MenuShortcuts_CreateCmodUseLegacyLibItem(MenuShortcutGroup groupCmod)

        /// <summary>
        /// Creates the two log buttons and calls each text handler once with its menu item as
        /// sender, so the buttons start with the right caption before the handlers are subscribed.
        /// </summary>
        private void MenuShortcuts_CreateCmodLogItems(MenuShortcutGroup groupCmod)
        {
            MenuShortcuts_CreateButton(groupCmod, m_EnableCmodLogToolStripMenuItem);
            MenuShortcuts_EnableCmodLogMenuItemCheckedChanged(
                m_EnableCmodLogToolStripMenuItem,
                EventArgs.Empty);
            m_EnableCmodLogToolStripMenuItem
                .CheckedChanged += MenuShortcuts_EnableCmodLogMenuItemCheckedChanged;
            MenuShortcuts_CreateButton(groupCmod, m_ShowCmodLogToolStripMenuItem);
            MenuShortcuts_ShowCmodLogMenuItemCheckedChanged(
                m_ShowCmodLogToolStripMenuItem,
                EventArgs.Empty);
            m_ShowCmodLogToolStripMenuItem.CheckedChanged += MenuShortcuts_ShowCmodLogMenuItemCheckedChanged;
        }//private void MenuShortcuts_CreateCmodLogItems(MenuShortcutGroup groupCmod)

        /// <summary>
        /// Example: with logging enabled (Checked true) the button reads "Disable Log", otherwise
        /// "Enable Log".
        /// </summary>
        private void MenuShortcuts_EnableCmodLogMenuItemCheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
            foreach (Tuple<Control, ToolStripMenuItem> tuple in m_MenuShortcutMap.Where(
                (_tuple) => _tuple.Item2 == toolStripMenuItem))
            {
                tuple.Item1.Text = toolStripMenuItem.Checked ? "Disable Log" : "Enable Log";
            }//foreach
        }

        /// <summary>
        /// Example: with the log form visible (Checked true) the button reads "Hide Log", otherwise
        /// "Show Log".
        /// </summary>
        private void MenuShortcuts_ShowCmodLogMenuItemCheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
            foreach (Tuple<Control, ToolStripMenuItem> tuple in m_MenuShortcutMap.Where(
                (_tuple) => _tuple.Item2 == toolStripMenuItem))
            {
                tuple.Item1.Text = toolStripMenuItem.Checked ? "Hide Log" : "Show Log";
            }//foreach
        }

        /// <summary>
        /// Reacts only to the item that became checked. Single requires exactly one pair for that
        /// item, so mapping it to a second control would make this throw.
        /// </summary>
        private void MenuShortcuts_CmodTypeMenuItemCheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
            if (!toolStripMenuItem.Checked) return;

            TelneVo.Library.GUI.ComboBox comboBox = (TelneVo.Library.GUI.ComboBox)m_MenuShortcutMap.Single(
                (_tuple) => _tuple.Item2 == toolStripMenuItem).Item1;
            comboBox.SelectedItem = toolStripMenuItem.Text;
        }

        private void MenuShortcuts_CmodTypeComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Button text is buttonText when meaningful, otherwise the menu item's text. The button
        /// starts with the item's enabled state and follows it, and its Click is relayed to the
        /// item through m_MenuShortcutMap. Every button gets TabIndex 1.
        /// </summary>
        private Button MenuShortcuts_CreateButton(
            MenuShortcutGroup group,
            ToolStripMenuItem menuItem,
            string buttonText = null)
        {
            MenuShortcutButton button = new MenuShortcutButton(
                    buttonText.IsMeaningful() ? buttonText : menuItem.Text);
            button.SetMaximDefaultFont();
            button.Enabled = menuItem.Enabled;
            button.AutoSize = true;
            button.Dock = DockStyle.Fill;
            button.Margin = Padding.Empty;
            button.TabIndex = 1;
            button.TabStop = true;

            m_MenuShortcut.AddGroupControl(group, button);

            MenuShortcuts_AddShortcut(group, button, menuItem);

            button.Click += MenuShortcuts_ShortcutClick;
            menuItem.EnabledChanged += MenuShortcuts_MenuItemEnabledChanged;

            return button;
        }

        private void MenuShortcuts_AddShortcut(
            MenuShortcutGroup group,
            Control control,
            ToolStripMenuItem toolStripMenuItem)
        {
            Tuple<Control, ToolStripMenuItem> shortcut =
                new Tuple<Control, ToolStripMenuItem>(control, toolStripMenuItem);
            m_MenuShortcutMap.Add(shortcut);
        }

        /// <summary>
        /// Moves focus off the shortcut control, then performs the click of every menu item mapped
        /// to it. Each item's Available flag is restored afterwards.
        /// </summary>
        private void MenuShortcuts_ShortcutClick(object sender, EventArgs e)
        {
            Control control = (Control)sender;
            IEnumerable<Tuple<Control, ToolStripMenuItem>> tuples =
                m_MenuShortcutMap.Where((_tuple) => _tuple.Item1 == control);

            control.MoveFocusToParent();
            foreach (Tuple<Control, ToolStripMenuItem> tuple in tuples)
            {
                // A hidden item (the log items) ignores PerformClick, so it is made available for
                // the click.
                bool available = tuple.Item2.Available;
                tuple.Item2.Available = true;
                tuple.Item2.PerformClick();
                tuple.Item2.Available = available;
            }//foreach
        }

        /// <summary>
        /// Copies the menu item's new text to every mapped control.
        /// </summary>
        private void MenuShortcuts_MenuItemTextChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
            foreach (Tuple<Control, ToolStripMenuItem> tuple in m_MenuShortcutMap.Where(
                (_tuple) => _tuple.Item2 == toolStripMenuItem))
            {
                tuple.Item1.Text = toolStripMenuItem.Text;
            }//foreach
        }

        /// <summary>
        /// Copies the menu item's Enabled to every mapped control. This is how the Device buttons
        /// follow the connection state.
        /// </summary>
        private void MenuShortcuts_MenuItemEnabledChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
            foreach (Tuple<Control, ToolStripMenuItem> tuple in m_MenuShortcutMap.Where(
                (_tuple) => _tuple.Item2 == toolStripMenuItem))
            {
                tuple.Item1.Enabled = toolStripMenuItem.Enabled;
            }//foreach
        }

        /// <summary>
        /// Copies the menu item's Visible to every mapped control.
        /// </summary>
        private void MenuShortcuts_MenuItemVisibleChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
            foreach (Tuple<Control, ToolStripMenuItem> tuple in m_MenuShortcutMap.Where(
                (_tuple) => _tuple.Item2 == toolStripMenuItem))
            {
                tuple.Item1.Visible = toolStripMenuItem.Visible;
            }//foreach
        }

        /// <summary>
        /// The cast assumes every control mapped to the item is a MaximCheckBox, which holds for
        /// the legacy library item, the only one subscribed here.
        /// </summary>
        private void MenuShortcuts_MenuItemCheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
            foreach (Tuple<Control, ToolStripMenuItem> tuple in m_MenuShortcutMap.Where(
                (_tuple) => _tuple.Item2 == toolStripMenuItem))
            {
                ((MaximCheckBox)tuple.Item1).Checked = toolStripMenuItem.Checked;
            }//foreach
        }
        #endregion

        #region Additional System Menu

        /// <summary>
        /// Window message for system menu commands. WndProc compares it with m.Msg.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;

        /// <summary>
        /// Flags for AppendMenu: a plain text item or a separator.
        /// </summary>
        private const int MF_STRING = 0x00000000;
        private const int MF_SEPARATOR = 0x00000800;

        /// <summary>
        /// Command ids of the appended system menu items, matched by WndProc against WParam.
        /// </summary>
        private const int SYSMENU_SHOW_MENU_SHORTCUTS_ID = 1;
        private const int SYSMENU_JOB_MANAGER_ID = 2;
        private const int SYSMENU_INFO_ID = 3;

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool AppendMenu(IntPtr hMenu, int uFlags, int uIDNewItem, string lpNewItem);
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool InsertMenu(IntPtr hMenu, int uPosition, int uFlags, int uIDNewItem, string lpNewItem);

        /// <summary>
        /// Runs the base first so Handle is valid, then appends two groups to the window's system
        /// menu: the shortcut toggle, then the job manager and information items. Each group is
        /// preceded by a separator.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            try
            {
            IntPtr hSysMenu = GetSystemMenu(this.Handle, false);
            AppendMenu(hSysMenu, MF_SEPARATOR, 0, string.Empty);
            AppendMenu(hSysMenu, MF_STRING, SYSMENU_SHOW_MENU_SHORTCUTS_ID, "Show/Hide Menu Shortcuts");
            AppendMenu(hSysMenu, MF_SEPARATOR, 0, string.Empty);
            AppendMenu(hSysMenu, MF_STRING, SYSMENU_JOB_MANAGER_ID, "Job Manager...");
            AppendMenu(hSysMenu, MF_STRING, SYSMENU_INFO_ID, "Information...");
            }
            catch (Exception exc) when (exc is DllNotFoundException || exc is EntryPointNotFoundException)
            {
                // No user32 system menu (e.g. under Mono): the window goes on without these items.
            }//try-catch
        }

        /// <summary>
        /// Handles the three appended system menu ids directly and returns without calling the
        /// base. Every other message, including other system commands, goes to base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SYSCOMMAND && m.HWnd == this.Handle)
            {
                switch ((int)m.WParam)
                {
                    // The File items are hidden, and a hidden item ignores PerformClick.
                    case SYSMENU_SHOW_MENU_SHORTCUTS_ID:
                        MainForm_ShowMenuShortcutsMenuItemClick(m_ShowMenuShortcutsToolStripMenuItem, EventArgs.Empty);
                        return;
                    case SYSMENU_JOB_MANAGER_ID:
                        MainForm_JobManagerMenuItemClick(m_JobManagerToolStripMenuItem, EventArgs.Empty);
                        return;
                    case SYSMENU_INFO_ID:
                        // Opens the information dialog modally each time.
                        new InfoForm().ShowDialog(this);
                        return;
                }//switch

            }//if

            base.WndProc(ref m);
        }
        #endregion

        #region Menu Tool Strip
        /// <summary>
        /// Order: File menu, Options (log items), Tools hidden, Admin, then the shortcut bar is
        /// built and its visibility applied. MainForm_Load calls this before the startup worker,
        /// and the Admin part runs again afterwards once device data exists.
        /// </summary>
        private void MenuToolStrip_Initialize()
        {
            MenuToolStrip_InitiazlieFileMenu();
            MenuToolStrip_InitializeOptionMenu();
            MenuToolStrip_InitializeToolMenu();
            MenuToolStrip_InitializeAdminMenu();

            MenuShortcuts_Initialize();
            MenuToolStrip_HandleShowMenuShortcutsMenuItemCheckedChanged();
        }

        /// <summary>
        /// Adds "CMod &lt;text&gt;..." to the Options menu, preceded by a separator when the menu
        /// already has entries. The matching shortcut button shows just the bare text.
        /// </summary>
        private void MenuToolStrip_AddCmodToolMenuItem(string text, object tag, EventHandler openHandler)
        {
            if (m_OptionsToolStripMenuItem.DropDownItems.Count > 0)
            {
                // Add separator
                m_OptionsToolStripMenuItem.DropDownItems.Add(
                    new ToolStripSeparator());
            }//if

            // Add menu item
            ToolStripMenuItem toolStripMenuItem =
                new ToolStripMenuItem();
            toolStripMenuItem.Text = "CMod " + text + "...";
            toolStripMenuItem.Tag = tag;
            toolStripMenuItem.Click += openHandler;
            m_OptionsToolStripMenuItem.DropDownItems.Add(toolStripMenuItem);

            MenuShortcuts_CreateCmodToolShortcut(toolStripMenuItem, text);
        }

        /// <summary>
        /// Adds "&lt;text&gt;..." to the Tools menu and shows the menu. The Tools menu, including
        /// its designer items, is hidden at start and becomes visible only once a tool client adds
        /// an item here.
        /// </summary>
        private void MenuToolStrip_AddToolMenuItem(string text, object tag, EventHandler openHandler)
        {
            // Add menu item
            ToolStripMenuItem toolStripMenuItem =
                new ToolStripMenuItem();
            toolStripMenuItem.Text = text + "...";
            toolStripMenuItem.Tag = tag;
            toolStripMenuItem.Click += openHandler;
            m_ToolsToolStripMenuItem.Visible = true;
            m_ToolsToolStripMenuItem.DropDownItems.Add(toolStripMenuItem);

            MenuShortcuts_CreateToolShortcut(toolStripMenuItem, text);
        }

        /// <summary>
        /// Takes the saved ShowMenuShortcuts option as the check state and applies it.
        /// </summary>
        private void MenuToolStrip_InitiazlieFileMenu()
        {
            m_ShowMenuShortcutsToolStripMenuItem.Checked = 
                AppData.UserConfigs.ProgramOpts.ShowMenuShortcuts;
            MenuToolStrip_HandleShowMenuShortcutsMenuItemCheckedChanged();
        }

        /// <summary>
        /// Applies the check state to the bar and writes it back to ProgramOpts, so each toggle is
        /// saved.
        /// </summary>
        private void MenuToolStrip_HandleShowMenuShortcutsMenuItemCheckedChanged()
        {
            SuspendLayout();
            m_MenuShortcut.Visible = m_ShowMenuShortcutsToolStripMenuItem.Checked;
            AppData.UserConfigs.ProgramOpts.ShowMenuShortcuts = 
                m_ShowMenuShortcutsToolStripMenuItem.Checked;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Option menu setup currently consists of the log items only.
        /// </summary>
        private void MenuToolStrip_InitializeOptionMenu()
        {
            MenuToolStrip_InitializeCmodCommLogMenu();
        }

        /// <summary>
        /// The initial state comes from the same update used after every change.
        /// </summary>
        private void MenuToolStrip_InitializeCmodCommLogMenu()
        {
            MenuToolStrip_UpdateCmodCommLogMenuItems();
        }

        /// <summary>
        /// Rebuilds the type menu with one item per CMOD value. The tag is the enum name, and
        /// AUTODETECT is labelled "(Auto Detect)". FTDIMPSSE is checked, then every item is
        /// disabled, so the type cannot be picked by hand.
        /// </summary>
        private void MenuToolStrip_InitializeCmodTypeMenu()
        {
            m_CmodTypeToolStripMenuItem.DropDownItems.Clear();
            foreach (CMOD cmodtype in Enum.GetValues(typeof(CMOD)))
            {
                ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
                toolStripMenuItem.Tag = Enum.GetName(typeof(CMOD), cmodtype);
                toolStripMenuItem.Text = cmodtype == CMOD.AUTODETECT
                    ? "(Auto Detect)" : (string)toolStripMenuItem.Tag;
                toolStripMenuItem.Click += MenuToolStrip_CmodTypeMenuItemClick;

                m_CmodTypeToolStripMenuItem.DropDownItems.Add(toolStripMenuItem);
            }//foreach
            MenuToolStrip_SelectCmodType(CMOD.FTDIMPSSE);
            foreach (ToolStripMenuItem toolStripMenuItem in
                m_CmodTypeToolStripMenuItem.DropDownItems)
            {
                toolStripMenuItem.Enabled = false;
            }//foreach
        }//private void MenuToolStrip_InitializeCmodTypeMenu()

        /// <summary>
        /// With SupportLegacyCmodCommDll set, the item reads "Use Fast Library" and restores the
        /// saved option. Otherwise it reads "Use Legacy Library" and starts unchecked. Visibility,
        /// enabled state and CMod type are then applied without saving.
        /// </summary>
        private void MenuToolStrip_InitializeUseCmodLegacyLibMenu()
        {
            if (AppData.UserConfigs.ProgramConsts.SupportLegacyCmodCommDll)
            {
                m_UseCmodLegacyLibToolStripMenuItem.Text = "Use Fast Library";
                m_UseCmodLegacyLibToolStripMenuItem.Checked =
                    AppData.UserConfigs.ProgramOpts.UseLegacyCmodCommDll;
            }
            else
            {
                m_UseCmodLegacyLibToolStripMenuItem.Text = "Use Legacy Library";
                m_UseCmodLegacyLibToolStripMenuItem.Checked = false;
            }//if-else

            m_UseCmodLegacyLibToolStripMenuItem.Visible =
                MenuToolStrip_IsUseCmodLegacyLibMenuItemVisible();

            MenuToolStrip_UpdateCmodLegacyLibCheckUI();
            MenuToolStrip_HandleUseCmodLegacyLibCheckedChanged(false);
        }//private void MenuToolStrip_InitializeUseCmodLegacyLibMenu()
        
        /// <summary>
        /// The item is visible in EngMode or CmodToolMode. Otherwise ShowLegacyCmodCommDllCheckBox
        /// decides.
        /// </summary>
        private bool MenuToolStrip_IsUseCmodLegacyLibMenuItemVisible()
        {
            if (AppData.UserConfigs.ExecParams.EngMode ||
                AppData.UserConfigs.ExecParams.CmodToolMode)
            {
                return true;
            }//if
            return AppData.UserConfigs.ProgramConsts.ShowLegacyCmodCommDllCheckBox;
        }

        /// <summary>
        /// The item's Tag holds the enum name, which is parsed back and selected.
        /// </summary>
        private void MenuToolStrip_CmodTypeMenuItemClick(object sender, EventArgs e)
        {
            string cmodType = (string)((ToolStripMenuItem)sender).Tag;
            CMOD cmod = (CMOD)Enum.Parse(typeof(CMOD), cmodType);
            MenuToolStrip_SelectCmodType(cmod);
        }

        /// <summary>
        /// Works like a radio group: the item whose tag matches the name, ignoring case, is checked
        /// and every other item unchecked.
        /// </summary>
        private void MenuToolStrip_SelectCmodType(CMOD cmod)
        {
            string cmodType = Enum.GetName(typeof(CMOD), cmod);
            foreach (ToolStripMenuItem toolStripMenuItem in
                m_CmodTypeToolStripMenuItem.DropDownItems)
            {
                toolStripMenuItem.Checked =
                    cmodType.InsensitivelyEquals((string)toolStripMenuItem.Tag);
            }//foreach
        }

        /// <summary>
        /// Picks the first item whose display text matches, ignoring case. With no match nothing
        /// changes.
        /// </summary>
        private void MenuToolStrip_SelectCmodType(string menuText)
        {
            foreach (ToolStripMenuItem item in m_CmodTypeToolStripMenuItem.DropDownItems)
            {
                if (menuText.InsensitivelyEquals(item.Text))
                {
                    string cmodType = (string)item.Tag;
                    CMOD cmod = (CMOD)Enum.Parse(typeof(CMOD), cmodType);
                    MenuToolStrip_SelectCmodType(cmod);
                    break;
                }//if

            }//foreach
        }

        /// <summary>
        /// Returns the tag of the first checked type item. An empty type menu gives the literal
        /// "FTDIMPSSE". A menu with items but none checked gives null, which Enum.Parse in the
        /// connect methods rejects.
        /// </summary>
        private string MenuToolStrip_GetSelectedCmodType()
        {
            foreach (ToolStripMenuItem toolStripMenuItem in
                m_CmodTypeToolStripMenuItem.DropDownItems)
            {
                if (toolStripMenuItem.Checked)
                {
                    return (string)toolStripMenuItem.Tag;
                }//if
            }//foreach
            if (m_CmodTypeToolStripMenuItem.DropDownItems.Count == 0)
            {
                return "FTDIMPSSE"; // Dummy
            }//if
            return null;
        }

        /// <summary>
        /// A checked legacy item selects AUTODETECT, otherwise FTDIMPSSE. With an empty type menu
        /// the selection changes nothing. The option is saved only when save is true.
        /// </summary>
        private void MenuToolStrip_HandleUseCmodLegacyLibCheckedChanged(bool save)
        {
            MenuToolStrip_SelectCmodType(m_UseCmodLegacyLibToolStripMenuItem.Checked
                ? CMOD.AUTODETECT : CMOD.FTDIMPSSE);

            if (save)
            {
                AppData.UserConfigs.ProgramOpts.UseLegacyCmodCommDll =
                    m_UseCmodLegacyLibToolStripMenuItem.Checked;
            }//if
        }

        /// <summary>
        /// While connected the legacy option is disabled. Disconnected, it is enabled in EngMode or
        /// CmodToolMode, and otherwise only when SupportLegacyCmodCommDll is set.
        /// </summary>
        private void MenuToolStrip_UpdateCmodLegacyLibCheckUI()
        {
            if (AppData.IsCmodConnected)
            {
                m_UseCmodLegacyLibToolStripMenuItem.Enabled = false;
            }
            else
            {
                if (AppData.UserConfigs.ExecParams.EngMode ||
                    AppData.UserConfigs.ExecParams.CmodToolMode)
                {
                    m_UseCmodLegacyLibToolStripMenuItem.Enabled = true;
                }
                else
                {
                    m_UseCmodLegacyLibToolStripMenuItem.Enabled =
                        AppData.UserConfigs.ProgramConsts.SupportLegacyCmodCommDll;
                }//if-else
            }//if-else
        }

        /// <summary>
        /// "Show Log" is checked while the log form is visible. With logging off it is disabled and
        /// "Enable Log" is unchecked; with logging on both are enabled and checked.
        /// </summary>
        private void MenuToolStrip_UpdateCmodCommLogMenuItems()
        {
            if (m_CmodCommLogForm != null && m_CmodCommLogForm.Visible)
            {
                m_ShowCmodLogToolStripMenuItem.Checked = true;
            }
            else
            {
                m_ShowCmodLogToolStripMenuItem.Checked = false;
            }//if-else

            if (!AppData.UserConfigs.ProgramOpts.UseCmodCommLogger)
            {
                m_ShowCmodLogToolStripMenuItem.Enabled = false;
                m_EnableCmodLogToolStripMenuItem.Checked = false;
            }
            else
            {
                m_ShowCmodLogToolStripMenuItem.Enabled = true;
                m_EnableCmodLogToolStripMenuItem.Checked = true;
            }//if-else
        }

        /// <summary>
        /// Hides the whole Tools menu until MenuToolStrip_AddToolMenuItem shows it.
        /// </summary>
        private void MenuToolStrip_InitializeToolMenu()
        {
            m_ToolsToolStripMenuItem.Visible = false;
        }

        /// <summary>
        /// The Admin menu appears only in EngMode. The C++ code item is enabled only when device
        /// data exists. The first call at startup sees no slaves yet, and the second call after the
        /// worker reflects the loaded data.
        /// </summary>
        private void MenuToolStrip_InitializeAdminMenu()
        {
            m_AdminToolStripMenuItem.Visible = AppData.UserConfigs.ExecParams.EngMode;
            m_CPPCodeToolStripMenuItem.Enabled = !AppData.ProgramData.Device.IsEmpty;
        }
        #endregion
    }
}
