/*
 * Gathers facts about the running program and offers helpers around it. The constructor reads the
 * product name, version, start folder, user name and command line once, and most members only hand
 * those values back. CheckEndApp compares today's date with an end value and can lock or end the
 * program. StartAutomatically and IsAutomaticallyStarted write and read this program's entry under
 * the current user's Run registry key, and IsAlreadyStarted, KillPreviousApp and DisplayApp deal
 * with other running copies. GetParam, StartWait and Restart work together through the /wait
 * argument.
 */
using System;
using System.Windows.Forms;

namespace Telmetec.App
{
    public class cls_APP
    {
        // https://msdn.microsoft.com/en-us/library/windows/desktop/ms633548(v=vs.85).aspx
        private const int SW_SHOWMAXIMIZED = 3;

        #region ### Private Variables ###

        /// <summary>
        /// _sEndApp holds the end value that CheckEndApp compares with today's date, and _sUid is
        /// the upper-case user name with its role words removed by the constructor.
        /// </summary>
        private string _sEndApp = "", _sAppName = "", _sExe = "", _sUserName = "", _sUid = "";
        private string _sProductVersion = Application.ProductVersion;
        private string _sVersion = "";
        /// <summary>
        /// These initialisers read the version resource of the executing assembly's file, and they
        /// run before the constructor body.
        /// </summary>
        private string _sAssemblyFile = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion;
        private string _sCopyright = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).LegalCopyright;
        private string _sTrademark = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).LegalTrademarks;
        private string _sCompany = Application.CompanyName;
        private string _sDescription = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileDescription;
        private string _sFramework = System.Runtime.InteropServices.RuntimeEnvironment.GetSystemVersion();
        private bool _bAbortApp;
        /// <summary>
        /// Its Id is how IsAlreadyStarted and DisplayApp tell this copy from the others.
        /// </summary>
        private System.Diagnostics.Process _CurrentProcess = System.Diagnostics.Process.GetCurrentProcess();
        private System.IO.FileInfo _fiExe;
        /// <summary>
        /// One-based number of the screen that UseScreen last set. It is also 1 after UseScreen
        /// falls back to the primary screen.
        /// </summary>
        private int _CurrentScreen = 1;
        private string _sPathApp = "";
        /// <summary>
        /// Named folders relative to _sPathApp, filled by AddPath and read by Path.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> _sPathOther;
        /// <summary>
        /// Arguments taken once in the constructor. Index 0 is the program itself, so ParamsLine
        /// starts at 1.
        /// </summary>
        private string[] _sArgs;
        /// <summary>
        /// Set only by CheckEndApp, and it stays false while no end value has been checked.
        /// </summary>
        private bool _bLockedApp = false;
        private const string _sRegKey_Run = @"Software\Microsoft\Windows\CurrentVersion\Run";
        /// <summary>
        /// Opened anew by StartAutomatically and IsAutomaticallyStarted, and closed by them before
        /// they return.
        /// </summary>
        private Microsoft.Win32.RegistryKey _regKey;
        #endregion

        #region ### Constructor ###

        /// <summary>
        /// A missing name falls back to the assembly's ProductName, and a missing version to
        /// Application.ProductVersion. With This_AbortApp true the end value is checked at once, so
        /// an expired program can exit before the rest is set up. Otherwise the end value is only
        /// stored for a later CheckEndApp call.
        /// </summary>
        public cls_APP(string This_Name = null, string This_Version = null, string This_EndApp = "", bool This_AbortApp = false)
        {
            _sAppName = This_Name;

            if (string.IsNullOrEmpty(_sAppName))
            {
                _sAppName = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).ProductName;
            }

            if (string.IsNullOrEmpty(This_Version))
            {
                _sVersion = _sProductVersion;
            }
            else
            {
                _sVersion = This_Version;
            }

            if (This_AbortApp)
            {
                CheckEndApp(This_EndApp, This_AbortApp);
            }
            else
            {
                _sEndApp = This_EndApp;
                _bAbortApp = This_AbortApp;
            }

            // The full path of the executing assembly, used for the Run registry value, the
            // single-copy checks and Restart.
            _sExe = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileName;
            _fiExe = new System.IO.FileInfo(_sExe);

            // Turns a build output folder into the project folder. The path is lower-cased,
            // \bin\debug and \bin\release are removed wherever they appear, and then a trailing
            // backslash and a trailing \bin are cut. For example, c:\Proj\Bin\Debug becomes
            // c:\proj. Only backslash separators are matched.
            _sPathApp = System.Windows.Forms.Application.StartupPath;
            _sPathApp = _sPathApp.ToLower().Replace(@"\bin\debug", "");
            _sPathApp = _sPathApp.ToLower().Replace(@"\bin\release", "");

            if (_sPathApp.EndsWith(@"\"))
            {
                _sPathApp = _sPathApp.Substring(0, _sPathApp.Length - @"\".Length);
            }

            if (_sPathApp.ToLower().EndsWith(@"\bin"))
            {
                _sPathApp = _sPathApp.Substring(0, _sPathApp.Length - @"\bin".Length);
            }

            _sPathOther = new System.Collections.Generic.Dictionary<string, string>();

            // Extract UID no admin
            _sUserName = Environment.GetEnvironmentVariable("USERNAME").ToUpper();
            // The order matters: SUPER is removed before SUP, so ABCSUPER gives ABC and not ABCER.
            // ABCADMIN also gives ABC.
            _sUid = _sUserName.Replace("ADMIN", "");
            _sUid = _sUid.Replace("SUPER", "");
            _sUid = _sUid.Replace("SUP", "");

            // Snapshot read by GetParam, ParamsLine and the Args lists, whereas CommandLine reads
            // the arguments again.
            _sArgs = Environment.GetCommandLineArgs();


        }

        #endregion

        #region ### Public Methods ###


        /// <summary>
        /// Blocks the calling thread, so on the UI thread the forms stop repainting meanwhile.
        /// </summary>
        public void Sleep(int MilliSeconds)
        {
            System.Threading.Thread.Sleep(MilliSeconds);
        }

        public void MouseNormal()
        {
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Passing false does the same as MouseNormal.
        /// </summary>
        public void MouseBuzy(bool this_Buzy = true)
        {
            if (this_Buzy == true)
            {
                Cursor.Current = Cursors.WaitCursor;
            }
            else
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The end value is a year (yyyy), a year and month (yyyyMM) or a full date (yyyyMMdd).
        /// Today's date is written with the same number of digits and the two strings are compared,
        /// so the lock starts only after the named period, and the last year, month or day itself
        /// still runs. Any other length that parses as an integer is compared with 99999999, and a
        /// non-numeric one of another length is not checked. An empty value returns at once and
        /// leaves the stored state as it was.
        /// </summary>
        public void CheckEndApp(string This_EndApp = "", bool This_AbortApp = true)
        {
            // This_EndApp = "" : No checkdate
            // This_EndApp = YYYYMMDD    : Contenu conforme + date fin passee = période expirée

            if (string.IsNullOrEmpty(This_EndApp))
            {
                return;
            }

            _sEndApp = This_EndApp;
            _bAbortApp = This_AbortApp;

            string sDS = "";
            _bLockedApp = false;

            if (!string.IsNullOrEmpty(This_EndApp))
            {

                switch (_sEndApp.Length)
                {
                    case (4):
                        sDS = DateTime.Now.Year.ToString("0000");
                        break;

                    case (6):
                        sDS = DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00");
                        break;

                    case (8):
                        sDS = DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00");
                        break;

                    default:
                        {
                            int iTest;
                            if (int.TryParse(_sEndApp, out iTest) == true)
                            {
                                // when expired : 99999999 (@ join efficiency), since expiration date must integer number
                                sDS = "99999999";
                            }
                            else
                            {
                                // when not expired : "" (no check)
                                sDS = "";
                            }

                        }
                        break;
                }

                // sDS is COURRANT date sys
                if (!string.IsNullOrEmpty(sDS))
                {
                    // if DATE > ENDAPP then _bLocked is True (window opens with message)
                    _bLockedApp = string.Compare(sDS, _sEndApp, true) > 0;
                }
            }

            // if no checkdate in arguments 
            if (!string.IsNullOrEmpty(_sEndApp))
            {
                // if algorithm if no _bLocked -> app used
                if (_bLockedApp)
                {
                    // The message appears whenever the lock is set. When This_AbortApp is false
                    // the program goes on, and the state stays readable through IsLockedApp.
                    MessageBox.Show("Program expired", _sAppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // if end app is asked with arguments, then we quit (see FormMain_Load)
                    if (This_AbortApp == true)
                    {
                        // Ends the whole process at once with exit code 0.
                        Environment.Exit(0);
                    }
                }
            }
        }


        /// <summary>
        /// Starts whatever the command names. A failure to start gives only false, with no message.
        /// </summary>
        public bool Shell(string this_Command)
        {
            try
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = this_Command;
                p.Start();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Shows the wait cursor while starting and restores it on both paths. On success the
        /// started Process is returned. On failure null is returned, and the message is shown when
        /// this_ShowException is true.
        /// </summary>
        public System.Diagnostics.Process RunCommand(string this_Command, string this_Arguments = "",
                    string this_WorkingDir = "", System.Diagnostics.ProcessWindowStyle this_Window = System.Diagnostics.ProcessWindowStyle.Normal,
                                bool this_ShowException = true, bool this_UseShell = true)
        {

            System.Diagnostics.Process runCommand = null;
            try
            {
                MouseBuzy();

                System.Diagnostics.ProcessStartInfo processInfo = new System.Diagnostics.ProcessStartInfo();
                processInfo.FileName = this_Command;
                processInfo.Arguments = this_Arguments;
                processInfo.WorkingDirectory = this_WorkingDir;
                processInfo.WindowStyle = this_Window;
                processInfo.UseShellExecute = this_UseShell;
                // Mono 6 no longer hands an address (no file) to the desktop's opener itself: it is handed here.
                if (this_UseShell && Environment.OSVersion.Platform == PlatformID.Unix && !System.IO.File.Exists(this_Command))
                {
                    // The command is quoted so an address with spaces stays one argument, and any
                    // arguments follow it.
                    processInfo.FileName = "xdg-open";
                    processInfo.Arguments = "\"" + this_Command + "\" " + this_Arguments;
                }

                runCommand = System.Diagnostics.Process.Start(processInfo);

                MouseNormal();
                return runCommand;
            }
            catch (Exception ex)
            {

                Cursor.Current = Cursors.Default;

                if (this_ShowException == true)
                {
                    MessageBox.Show(ex.Message, _sAppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                runCommand = null;
                return runCommand;

            }

        }

        /// <summary>
        /// An empty name gives the application folder, and a name registered with AddPath gives
        /// that folder joined to it. Any other name gives null. A rooted path stored by AddPath
        /// comes back as is, since Path.Combine keeps a rooted second part.
        /// </summary>
        public string Path(string this_Name = "")
        {

            if (string.IsNullOrEmpty(this_Name))
            {
                return _sPathApp;
            }
            else
            {
                if (_sPathOther.ContainsKey(this_Name))
                {
                    return System.IO.Path.Combine(_sPathApp, _sPathOther[this_Name]);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Adding a name again replaces its folder. With this_CreateDir the folder and any missing
        /// parents are made under the application folder, and an existing folder is left alone.
        /// </summary>
        public void AddPath(string this_Name, string this_Path, bool this_CreateDir = false)
        {
            if (_sPathOther.ContainsKey(this_Name))
            {
                _sPathOther[this_Name] = this_Path;
            }
            else
            {
                _sPathOther.Add(this_Name, this_Path);
            }

            if (this_CreateDir == true)
            {
                System.IO.Directory.CreateDirectory(System.IO.Path.Combine(_sPathApp, this_Path));
            }
        }

        /// <summary>
        /// Starts the specified application automatically when user logon.
        /// </summary>
        /// <param name="This_Param">The parameter.</param>
        /// <param name="This_Start">True to start, False to remove automatic start</param>
        /// <returns></returns>
        public bool StartAutomatically(bool This_Start, string This_Param = "")
        {
            // Starting writes a value named after the program, holding the executable path, quoted
            // and followed by This_Param when one is given. Stopping deletes that value. Registry
            // errors are thrown again as plain exceptions with the same message.
            String sRegValue = "";

            string sQt = "\"";

            try
            {
                // The Run key is made when missing (a new user's registry, as Mono's).
                _regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(_sRegKey_Run);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            if (This_Start == true)
            {
                // Nothing is written when the executable's file can't be found.
                if (System.IO.File.Exists(_sExe) == false)
                {
                    return false;
                }

                try
                {
                    // put result exe without quote mark
                    // sStartUpValue needs double quote mark
                    sRegValue = _sExe;
                    if (string.IsNullOrEmpty(This_Param) == false)
                    {
                        // The quoted form with the parameter goes to the registry only; _sExe
                        // stays the bare path that Exe, IsAutomaticallyStarted and Restart use.
                        sRegValue = sQt + _sExe + sQt + " " + This_Param;
                    }

                    // The value name is the program name, so programs with the same name share one
                    // entry.
                    _regKey.SetValue(_sAppName, sRegValue);
                    sRegValue = _regKey.GetValue(_sAppName).ToString();

                    _regKey.Flush();
                    _regKey.Close();

                    return true;
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
                finally
                {
                    _regKey.Close();
                }
            }
            else
            {
                try
                {
                    // When no Run value exists, GetValue gives "" and there is nothing to remove.
                    sRegValue = _regKey.GetValue(_sAppName, "").ToString();

                    if (string.IsNullOrEmpty(sRegValue) == false)
                    {
                        // Stopping gives true both when a value was removed and when none was
                        // there.
                        _regKey.DeleteValue(_sAppName);
                        _regKey.Flush();
                        _regKey.Close();
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
                finally
                {
                    _regKey.Close();
                }
            }


        }

        /// <summary>
        /// Uses the screen.
        /// </summary>
        /// <param name="This_Form">The this_ form.</param>
        /// <param name="This_Screen">-1: Primary // 0,1,, To nth</param>
        /// <param name="This_Maximize"></param>
        /// <returns></returns>
        public bool UseScreen(Form this_Form, int this_Screen, bool this_Maximize = false, int this_Top = 0,
                                int this_Left = 0)
        {

            //https://msdn.microsoft.com/fr-fr/library/system.windows.forms.screen.bounds(v=vs.110).aspx

            try
            {
                System.Windows.Forms.Screen[] tmpScreen = Screen.AllScreens;

                // this_Screen is one-based: 1 means AllScreens[0], and 0 gives -1 and picks the
                // primary screen. A number past the last screen, or below 0, makes the index
                // throw. The catch then centres the form on the primary screen and returns false.
                int iScreen = this_Screen - 1;


                if (iScreen == -1)
                {
                    if (this_Maximize == true)
                    {
                        this_Form.Width = Screen.PrimaryScreen.WorkingArea.Width;
                        this_Form.Height = Screen.PrimaryScreen.WorkingArea.Height;
                    }

                    // Centred in the working area: with a working area at top 0 that is 1040 high
                    // and a form 600 high, Top is 220.
                    this_Form.Top = Screen.PrimaryScreen.WorkingArea.Top + (Screen.PrimaryScreen.WorkingArea.Height - this_Form.Height) / 2;
                    this_Form.Left = Screen.PrimaryScreen.WorkingArea.Left + (Screen.PrimaryScreen.WorkingArea.Width - this_Form.Width) / 2;
                }
                else
                {
                    if (this_Maximize == true)
                    {
                        this_Form.Width = tmpScreen[iScreen].WorkingArea.Width;
                        this_Form.Height = tmpScreen[iScreen].WorkingArea.Height;
                    }

                    if (tmpScreen[iScreen].Bounds.X >= 0)
                    {
                        // For example, a screen at Bounds.X 1920 with a working area 1920 wide and
                        // a form 800 wide gives Left 1920 + 560 = 2480.
                        this_Form.Left = tmpScreen[iScreen].Bounds.X + (tmpScreen[iScreen].WorkingArea.Width - this_Form.Width) / 2;
                    }
                    else
                    {
                        // Screens lying left of the primary one have a negative X; the form is
                        // centred in that screen's working area all the same.
                        this_Form.Left = tmpScreen[iScreen].Bounds.X + (tmpScreen[iScreen].WorkingArea.Width - this_Form.Width) / 2;
                    }

                    // Top is measured from the screen's bounds, while the height it uses is that
                    // of the working area.
                    this_Form.Top = tmpScreen[iScreen].Bounds.Y + (tmpScreen[iScreen].WorkingArea.Height - this_Form.Height) / 2;
                }

                // The offsets move the form from its centred place, and 0 leaves it there.
                if (this_Top != 0)
                {
                    this_Form.Top += this_Top;
                }

                if (this_Left != 0)
                {
                    this_Form.Left += this_Left;
                }

                _CurrentScreen = this_Screen;

                return true;
            }
            catch (Exception)
            {

                // Same placement as the primary-screen branch, reached on any error.
                if (this_Maximize == true)
                {
                    this_Form.Width = Screen.PrimaryScreen.WorkingArea.Width;
                    this_Form.Height = Screen.PrimaryScreen.WorkingArea.Height;
                }

                this_Form.Top = Screen.PrimaryScreen.WorkingArea.Top + (Screen.PrimaryScreen.WorkingArea.Height - this_Form.Height) / 2;
                this_Form.Left = Screen.PrimaryScreen.WorkingArea.Left + (Screen.PrimaryScreen.WorkingArea.Width - this_Form.Width) / 2;

                _CurrentScreen = 1;

                return false;
            }
        }

        /// <summary>
        /// Centres this_Form over the parent's client size, measured from the parent's outer
        /// top-left corner. Any error leaves the form where it was.
        /// </summary>
        public void CenterForm(Form this_Form, Form this_Parent)
        {
            try
            {
                this_Form.Top = this_Parent.Top + (this_Parent.ClientRectangle.Height - this_Form.Height) / 2;
                this_Form.Left = this_Parent.Left + (this_Parent.ClientRectangle.Width - this_Form.Width) / 2;
            }
            catch (Exception)
            {

            }
        }

        public bool IsAutomaticallyStarted()
        {
            /// Returns true if the current app is set to start when user logs on.
            String sRegValue;
            string sQt = "\"";
            int iQt = 0;

            try
            {
                // Opened read-only. A missing key or value throws, and the catch gives false.
                _regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(_sRegKey_Run, false);
                sRegValue = _regKey.GetValue(_sAppName).ToString();
                if (string.IsNullOrEmpty(sRegValue))
                {
                    return false;
                }

                // SETTINGS SAVE EURING SETTINGS (SETUP OF SETTINGS WITH START AUTOMATICALLY)
                // ON MUST REMOVE " AT THE START OF EXE NAME KEY

                // remove start quote mark
                if (sRegValue.Substring(0, 1) == sQt)
                {
                    // For a quoted value, the text between the first and second quotes is kept,
                    // which drops any parameter after it. An unquoted value is compared whole,
                    // which matches what StartAutomatically writes without a parameter.
                    iQt = sRegValue.IndexOf(sQt, 1);
                    if (iQt > -1)
                    {
                        sRegValue = sRegValue.Substring(1, iQt - 1);
                    }
                }

                // Compared with this executable's path, ignoring case.
                return (string.Compare(sRegValue, _sExe, true) == 0);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (_regKey != null) { _regKey.Close(); }
            }
        }

        /// <summary>
        /// On Windows, more than one process with this process's name means another copy is
        /// running. Any error gives false.
        /// </summary>
        public bool IsAlreadyStarted()
        {
            /// Returns true if able to find another process with the same name.
            try
            {
                // Under Mono the other copies are listed under the runtime's name: they are found by
                // the program's file in their command line.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    // Every process except this one is checked through IsCommandLineOf.
                    return System.Linq.Enumerable.Any(System.Diagnostics.Process.GetProcesses(), p => p.Id != _CurrentProcess.Id && IsCommandLineOf(p.Id));
                }
                return ((System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName).Length > 1));
            }
            catch (Exception)
            {
                return false;
            }
        }

        private bool IsCommandLineOf(int this_Id)
        {
            try
            {
                // The file the runtime runs: the first argument after it that is not an option.
                string sFile = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Skip(System.IO.File.ReadAllText("/proc/" + this_Id + "/cmdline").Split('\0'), 1), s => !s.StartsWith("-"));
                // Take a command line of mono, --debug and a path ending in App.exe: mono is
                // skipped as the runtime and --debug as an option. App.exe is then compared with
                // this program's file name, ignoring case.
                return string.Compare(System.IO.Path.GetFileName(sFile), _fiExe.Name, true) == 0;
            }
            catch (Exception)
            {
                // The process ended, or its command line can't be read.
                return false;
            }
        }

        /// <summary>
        /// Kills every other process with this process's name, and a process that can't be killed
        /// is skipped silently.
        /// </summary>
        public void KillPreviousApp()
        {
            System.Diagnostics.Process[] p = null;
            System.Diagnostics.Process pCur = System.Diagnostics.Process.GetCurrentProcess();

            p = System.Diagnostics.Process.GetProcessesByName(pCur.ProcessName);

            for (int i = p.Length - 1; i >= 0; i--)
            {
                if (p[i].Id != pCur.Id)
                {
                    try
                    {
                        p[i].Kill();
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }

        public void DisplayApp()
        {

            /// If another instance of the app is already running,
            /// bring it to the foreground.
            try
            {
                if (IsAlreadyStarted() == true)
                {
                    // The other instance's main window is shown, not this process's own.
                    foreach (System.Diagnostics.Process p in System.Diagnostics.Process.GetProcessesByName(_CurrentProcess.ProcessName))
                    {
                        if (p.Id != _CurrentProcess.Id)
                        {
                            // Each other copy's main window is shown maximized, then brought to
                            // the front. Errors are ignored.
                            ShowWindow(p.MainWindowHandle, SW_SHOWMAXIMIZED);
                            SetForegroundWindow(p.MainWindowHandle);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// /  /ParamName=... : ParamName for .Net, %ParamName% for ST
        /// </summary>
        /// <param name="This_ParamName"></param>
        /// <returns></returns>
        public string GetParam(string this_ParamName)
        {
            // The first argument that begins with the name, ignoring case, is taken, and the name
            // plus one separator character is cut off: for /wait, the argument /WAIT=5 gives 5. A
            // bare /wait gives an empty string, and no match gives null. Index 0, the program
            // path, is searched too.
            string sReturn = null;

            try
            {
                this_ParamName = this_ParamName.ToUpper();
                for (int i = 0; i < _sArgs.Length; i++)
                {
                    // we wait arg which starts with this_ParamName
                    if (_sArgs[i].ToUpper().StartsWith(this_ParamName))
                    {
                        sReturn = _sArgs[i];
                        break;
                    }
                }

                // not parameter found
                if (sReturn != null)
                {
                    try
                    {
                        sReturn = sReturn.Substring(this_ParamName.Length + 1);
                    }
                    catch (Exception)
                    {
                        sReturn = "";
                    }
                }


            }
            catch (Exception)
            {
                sReturn = null;
            }

            return sReturn;
        }

        /// <summary>
        /// Win32 calls that DisplayApp uses on other processes' window handles.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// Returns None at once when the command line has no /wait argument. It also returns None
        /// when the value is empty or blank and no this_ForceWait is given, because a positive
        /// this_ForceWait replaces the value. Otherwise a cls_WaitBox is built on this_Form and its
        /// DialogResult is returned. An error while building it leaves None.
        /// </summary>
        public DialogResult StartWait(Form this_Form, int this_ForceWait = 0, bool this_Close = true)
        {

            DialogResult sReturn = DialogResult.None;

            /// when /wait=5, a progress bar is displayed for 5 seconds
            /// mainly use for start screen after user logon.
            /// 
            string sWait = GetParam("/wait");

            if (sWait == null)
            {
                return sReturn;
            }

            if (this_ForceWait > 0)
            {
                // overide string
                sWait = this_ForceWait.ToString();
            }

            // string not format, just pass it
            if (string.IsNullOrWhiteSpace(sWait) == false)
            {
                try
                {
                    Telmetec.WaitBox.cls_WaitBox frmProgress = new Telmetec.WaitBox.cls_WaitBox(this_Form.Font, Globals.My.App.Name, 5, this_Form, this_Close);
                    sReturn = frmProgress.DialogResult;

                }
                catch (Exception ex)
                {
                    string sEx = ex.Message;
                }
            }

            return sReturn;
        }

        public void DoEvents()
        {
            Application.DoEvents();
        }

        /// <summary>
        /// The new copy is started first, with /wait=5 for its StartWait to find through GetParam.
        /// Only then do this copy's message loops exit.
        /// </summary>
        public void Restart()
        {
            RunCommand(_sExe, "/wait=5");
            Application.Exit();
        }

        #endregion

        #region ### Public Properties ###

        /// <summary>
        /// Settable, so a caller can replace the value worked out in the constructor.
        /// </summary>
        public string Uid
        {
            get
            {
                return _sUid;
            }
            set
            {
                _sUid = value;
            }
        }

        public string UserName
        {
            get
            {
                return _sUserName;
            }
        }

        /// <summary>
        /// Read afresh from the environment, unlike Args, which copies the arguments taken in the
        /// constructor.
        /// </summary>
        public string[] CommandLine
        {
            get
            {
                return Environment.GetCommandLineArgs();
            }
        }

        /// <summary>
        /// The arguments after the program path, joined by single spaces: program, /a, /b gives "/a
        /// /b". With nothing after the program path, Substring(1) on the empty string throws and
        /// null is returned.
        /// </summary>
        public string ParamsLine
        {
            get
            {
                try
                {
                    string sOut = "";
                    for (Int32 i = 1; i <= _sArgs.Length - 1; i++)
                    {
                        sOut += " " + _sArgs[i];
                    }

                    return sOut.Substring(1);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// A new list on each read, so changing it leaves the stored arguments untouched.
        /// </summary>
        public System.Collections.Generic.List<string> Args
        {
            get
            {
                return new System.Collections.Generic.List<string>(_sArgs);
            }
        }

        public System.Collections.Generic.List<string> ArgsUpper
        {
            get
            {
                System.Collections.Generic.List<string> sReturn = new System.Collections.Generic.List<string>();
                foreach (string s in _sArgs)
                {
                    sReturn.Add(s.ToUpper());
                }

                return sReturn;
            }
        }

        public int CurrentScreen
        {
            get
            {
                return _CurrentScreen;
            }
        }
        public System.Collections.Generic.List<string> ArgsLower
        {
            get
            {
                System.Collections.Generic.List<string> sReturn = new System.Collections.Generic.List<string>();
                foreach (string s in _sArgs)
                {
                    sReturn.Add(s.ToLower());
                }

                return sReturn;
            }
        }

        /// <summary>
        /// Result of the last CheckEndApp call that had an end value.
        /// </summary>
        public bool IsLockedApp
        {
            get
            {
                return _bLockedApp;
            }
        }

        public string Name
        {
            get
            {
                return _sAppName;
            }
        }

        public string Exe
        {
            get
            {
                return _sExe;
            }
        }

        public string EndDate
        {
            get
            {
                return _sEndApp;
            }
        }

        public string ProductVersion
        {
            get
            {
                return _sProductVersion;
            }
        }

        public string AssemblyFile
        {
            get
            {
                return _sAssemblyFile;
            }
        }

        public string Version
        {
            get
            {
                return _sVersion;
            }
        }

        public string Copyright
        {
            get
            {
                return _sCopyright;
            }
        }

        public string Trademark
        {
            get
            {
                return _sTrademark;
            }
        }

        public string Company
        {
            get
            {
                return _sCompany;
            }
        }

        public string Description
        {
            get
            {
                return _sDescription;
            }
        }

        public string Framework
        {
            get
            {
                return _sFramework;
            }
        }

        /// <summary>
        /// Its Name is what IsCommandLineOf compares against.
        /// </summary>
        public System.IO.FileInfo FileInfoExe
        {
            get
            {
                return _fiExe;
            }
        }


        #endregion

    } // cls_APP

} // namespace Telmetec.App
