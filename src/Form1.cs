/*
 * Runs the helper's main window. Paths for the game executable and the save folder come from
 * config.ini through ConfigHelper, show in read-only text boxes, and feed the lock, backup,
 * open-folder and launch handlers. Launching starts the game and waits for its main window, then
 * registers a WinEvent hook whose callback moves this form above the game's top-right corner
 * whenever the game window moves; Form1_Move in turn drags the code window along. Key presses from
 * a KeyboardHook reach Form1_KeyDown, which maps them through config.HotKeyDic to the same actions
 * as the buttons. The click loop runs on its own thread and polls the shared clickingOn flag.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace XiuxianSaveLock
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Native input call used by LeftClickMouse; it sends a synthetic mouse event to whatever
        /// window is under the cursor, not to this form.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern void mouse_event(uint dwFlags, uint dx, uint dy, uint cButtons, uint dwExtraInfo);

        private const int MOUSEEVENTF_LEFTDOWN = 0x02; //模拟鼠标左键按下
        private const int MOUSEEVENTF_LEFTUP = 0x04; //模拟鼠标左键抬起

        /// <summary>
        /// Native key call used by PressEnterKey and ReleaseEnterKey; a key-down with no matching
        /// key-up would leave the key held.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);

        public const int KEYEVENTF_EXTENDEDKEY = 1; //扩展键
        public const int KEYEVENTF_KEYUP = 2; //键盘抬起
        public const int VK_RETURN = 0x0D; //ENTER键

        /// <summary>
        /// 工具窗口屏幕偏移
        /// </summary>
        private int topOffset;

        /// <summary>
        /// Shared with SettingForm through btn_setting_Click, so changes made there and here act on
        /// the same object.
        /// </summary>
        private ConfigHelper config;

        /// <summary>
        /// Raises KeyDownEvent for keys pressed anywhere, which is what lets the hotkeys in
        /// Form1_KeyDown work while the game has focus.
        /// </summary>
        private KeyboardHook keyHook;
        private SettingForm setForm;
        private PyCodeForm pyForm;

        /// <summary>
        /// 当前锁存档状态
        /// </summary>
        private bool saveLocked;

        /// <summary>
        /// 当前连点状态
        /// </summary>
        private bool clickingOn = false;

        /// <summary>
        /// 游戏进程
        /// </summary>
        private System.Diagnostics.Process gameProcess;

        /// <summary>
        /// Tracks whether pyForm was opened by btn_py_Click, so the next click closes it instead of
        /// opening a second one.
        /// </summary>
        private bool pyFormOpen;


        /// <summary>
        /// Last known bounds of the game's main window, refreshed at launch and on every location
        /// change.
        /// </summary>
        private RECT rect;

        protected Hook.WinEventDelegate WinEventDelegate; // Must prevent GC of the delegate.

        // keep these GCHandles  as a static variable to prevent garbage collector
        // from relocating delegates
        private static GCHandle GCSafetyHandle;

        /// <summary>
        /// Handle returned by Hook.WinEventHookOne in btn_startGame_Click and passed to
        /// Hook.WinEventUnhook at the next launch and on closing; it stays zero until a game window
        /// is found.
        /// </summary>
        private IntPtr hWinEventHook;

        public Form1()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            SetProperty();

            // The delegate is stored in a field and pinned by a GCHandle, so native code can still
            // call it after this constructor returns; the handle is freed only in
            // Form1_FormClosing.
            WinEventDelegate = WinEventCallback;
            GCSafetyHandle = GCHandle.Alloc(WinEventDelegate);
        }

        /// <summary>
        /// 设置页码初始属性
        /// </summary>
        private void SetProperty()
        {
            // Without config.ini the method returns early, leaving config and keyHook unset for
            // the rest of the session.
            if (!File.Exists(Environment.CurrentDirectory + "\\config.ini"))
            {
                MessageBox.Show(this, "错误！配置文件: config.ini 丢失！");
                return;
            }

            config = new ConfigHelper(Environment.CurrentDirectory + "\\config.ini");

            tb_gamePath.Text = config.GamePath;
            tb_savePath.Text = config.SavePath;
            topOffset = Height;

            // The title gets " V" plus the version read from config.ini, so that value must be set
            // in the file.
            Text = Text + " V" + config.Version + "  by 青木";
            
            keyHook = new KeyboardHook();
            keyHook.KeyDownEvent += Form1_KeyDown;
            keyHook.Start();
        }

        /// <summary>
        /// 设置游戏路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_setGame_Click(object sender, EventArgs e)
        {
            using (var openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "EXE Files (*.exe)|*.exe";
                
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The chosen path goes both to the file through UpdateConfig and into
                    // config.GamePath, so btn_startGame_Click sees it at once without rereading
                    // config.ini.
                    config.UpdateConfig("gamePath", openFileDialog.FileName);
                    config.GamePath = openFileDialog.FileName;
                    tb_gamePath.Text = config.GamePath;
                }
            }
        }

        /// <summary>
        /// 设置存档路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_setSave_Click(object sender, EventArgs e)
        {
            var dialog = new FolderSelectDialog();
            if (dialog.ShowDialog(Handle))
            {
                config.UpdateConfig("savePath", dialog.FileName);
                config.SavePath = dialog.FileName;
                tb_savePath.Text = config.SavePath;
            }
        }

        /// <summary>
        /// 锁/解锁存档
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_lockSave_Click(object sender, EventArgs e)
        {
            // tb_savePath is read-only, so this only reloads the value already set from config.ini
            // or from the folder dialog.
            config.SavePath = tb_savePath.Text;

            if (saveLocked)
            {
                UnLockSave();
            }
            else
            {
                LockSave();
            }
        }

        //存档为dat文件，遍历文件修改权限，使文件只读
        private void LockSave()
        {
            // saveLocked and the button colour change only when CheckSave passes, so a failed
            // check leaves both as they were.
            if (CheckSave())
            {
                DirectoryInfo di = new DirectoryInfo(config.SavePath);

                // Only files directly in the folder are touched, not subfolders such as backups.
                // SetAttributes replaces the whole attribute set, so flags like Hidden or Archive
                // are dropped here.
                foreach (FileInfo item in di.GetFiles("*.dat"))
                {
                    //设置文件的权限   System.IO.FileAttributes.Normal 是无参数
                    File.SetAttributes(item.FullName, FileAttributes.ReadOnly);
                }

                saveLocked = true;
                btn_lockSave.BackColor = Color.Green;
                btn_lockSave.Text = "存档已锁";
            }
        }

        //存档为dat文件，遍历文件修改权限，使文件可写
        private void UnLockSave()
        {
            if (CheckSave())
            {
                DirectoryInfo di = new DirectoryInfo(config.SavePath);

                // Normal clears every attribute, including ReadOnly, so the game can write the
                // files again.
                foreach (FileInfo item in di.GetFiles("*.dat"))
                {
                    //设置文件的权限   System.IO.FileAttributes.Normal 是无参数
                    File.SetAttributes(item.FullName, FileAttributes.Normal);
                }

                saveLocked = false;
                btn_lockSave.BackColor = Color.Red;
                btn_lockSave.Text = "存档未锁";
            }
        }

        //检查存档文件夹是否存在.dat（存档）
        private bool CheckSave()
        {
            // Returns true only when the folder exists and holds at least one .dat file at its top
            // level; each failure shows its own message first.
            if (!Directory.Exists(config.SavePath))
            {
                MessageBox.Show(this, "存档文件夹不存在！请检查！", "错误！");
                return false;
            }

            DirectoryInfo di = new DirectoryInfo(config.SavePath);
            if (di.GetFiles("*.dat").Count() == 0)
            {
                MessageBox.Show(this, "存档文件夹内没有存档！请检查！", "错误！");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 打开存档文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_openSave_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(config.SavePath))
            {
                MessageBox.Show(this, "存档文件夹不存在！请检查！", "错误！");
                return;
            }

            // Process.Start on a folder path opens it in the Windows shell. It uses the text box,
            // which holds the same path as config.SavePath.
            Process.Start(tb_savePath.Text);
        }

        /// <summary>
        /// 备份存档文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_backupSave_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(config.SavePath))
            {
                MessageBox.Show(this, "存档文件夹不存在！请检查！", "错误！");
                return;
            }

            // The backup folder is created inside the save folder, named with the time down to the
            // second in the format yyyyMMdd_HHmmss.
            string backDir = config.SavePath + "\\备份-" + DateTime.Now.ToString("yyyyMMdd_HHmmss");
            // copySubDirs is false, so earlier backup folders inside the save folder are not
            // copied into the new one. Two backups in the same second hit the same folder, and the
            // first CopyTo then throws because overwrite is false.
            DirectoryCopy(config.SavePath, backDir, false);
        }

        //拷贝存档
        private static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);
            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException("Source directory does not exist or could not be found: " + sourceDirName);
            }

            // The subfolder list is read before the destination is created, so a destination
            // inside the source never appears in its own copy.
            DirectoryInfo[] dirs = dir.GetDirectories();
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                string tempPath = Path.Combine(destDirName, file.Name);
                // overwrite is false, so any file that already exists in the destination raises an
                // IOException and ends the copy part-way.
                file.CopyTo(tempPath, false);
            }

            if (copySubDirs)
            {
                foreach (DirectoryInfo subDir in dirs)
                {
                    string tempPath = Path.Combine(destDirName, subDir.Name);
                    DirectoryCopy(subDir.FullName, tempPath, copySubDirs);
                }
            }
        }

        private void TurnClickOn()
        {
            btn_clicking.Text = "连点：是";
            btn_clicking.BackColor = Color.Green;
            clickingOn = true;
            // The worker is a foreground thread, so the process keeps running until clickingOn
            // turns false; Form1_FormClosing clears the flag for that reason.
            var t = new Thread(() =>
            {
                while (clickingOn)
                {
                    // Each pass presses Enter, clicks at the cursor and releases Enter, then
                    // sleeps 20 ms, so it runs at most about 50 times a second.
                    PressEnterKey();
                    LeftClickMouse();
                    ReleaseEnterKey();

                    Thread.Sleep(20);
                }
            });

            t.Start();
        }

        private void TurnClickOff()
        {
            btn_clicking.Text = "连点：否";
            btn_clicking.BackColor = Color.Red;

            // Only the flag is cleared; the worker stops after finishing its current pass, within
            // about one 20 ms sleep.
            clickingOn = false;
        }

        /// <summary>
        /// 连点器开关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_clicking_Click(object sender, EventArgs e)
        {
            if (clickingOn)
            {
                TurnClickOff();
            }
            else
            {
                TurnClickOn();
            }
        }

        //模拟鼠标左键
        public void LeftClickMouse()
        {
            // Without a move flag mouse_event ignores dx and dy, so the click always lands at the
            // current cursor position wherever it is.
            uint X = (uint)Cursor.Position.X;               //获取当前鼠标坐标
            uint Y = (uint)Cursor.Position.Y;

            mouse_event(MOUSEEVENTF_LEFTDOWN, X, Y, 0, 0);   // 鼠标按下操作
            mouse_event(MOUSEEVENTF_LEFTUP, X, Y, 0, 0);     // 鼠标抬起操作
        }

        //模拟回车键
        public void PressEnterKey()
        {
            // Flags 0 means key-down; ReleaseEnterKey sends the matching KEYEVENTF_KEYUP.
            keybd_event(VK_RETURN, 0, 0, 0);    // 按下
        }

        //松开回车键
        public void ReleaseEnterKey()
        {
            keybd_event(VK_RETURN, 0, KEYEVENTF_KEYUP, 0);    // 松开
        }

        /// <summary>
        /// 启动游戏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_startGame_Click(object sender, EventArgs e)
        {
            //检查游戏路径
            if (!File.Exists(config.GamePath))
            {
                MessageBox.Show(this, "游戏路径错误！请检查！", "错误！");
                return;
            }

            //检查存档
            if (!Directory.Exists(config.SavePath))
            {
                MessageBox.Show(this, "存档文件夹不存在！请检查！", "错误！");
                return;
            }

            DirectoryInfo di = new DirectoryInfo(config.SavePath);
            if (di.GetFiles("*.dat").Count() == 0)
            {
                MessageBox.Show(this, "存档文件夹内没有存档！请检查！", "错误！");
                return;
            }


            // The same checks as CheckSave run inline first, so the game only starts when the save
            // folder holds at least one .dat file. A launch before this one leaves its process
            // object and win-event hook, which are released here.
            CloseGame();
            Hook.WinEventUnhook(hWinEventHook);
            hWinEventHook = IntPtr.Zero;
            gameProcess = new System.Diagnostics.Process();
            gameProcess.StartInfo.FileName = config.GamePath;

            if (!gameProcess.Start())
            {
                return;
            }

            // If we lost the reference, it means we closed it
            if (gameProcess == null || gameProcess.HasExited)
            {
                gameProcess.Dispose();
                gameProcess = null;

                return;
            }

            Stopwatch watch = new Stopwatch();
            watch.Start();
            // Polls every 100 ms on the UI thread, which keeps the helper unresponsive until the
            // window appears or about 5 seconds pass, roughly 50 polls.
            while (gameProcess.MainWindowHandle == IntPtr.Zero)
            {
                Thread.Sleep(100);
                gameProcess.Refresh();

                // Check in case the application exits without creating a Window
                if (watch.Elapsed.TotalSeconds > 5)
                {
                    // On timeout a borderless half-transparent form is shown only so its Load
                    // handler, f_Load, can show the failure message and close it.
                    var form = new Form() { FormBorderStyle = FormBorderStyle.None, Opacity = .5 };
                    form.Load += f_Load;
                    Activate();
                    form.Show();
                    break;
                }
            }
            watch.Stop();
            watch = null;
            if (gameProcess.MainWindowHandle != IntPtr.Zero)
            {
                uint threadID = Hook.GetWindowThread(gameProcess.MainWindowHandle);

                // The hook is limited to the game's process and its window thread, so
                // WinEventCallback receives location changes from the game only.
                hWinEventHook = Hook.WinEventHookOne(Hook.SWEH_Events.EVENT_OBJECT_LOCATIONCHANGE, WinEventDelegate,
                    (uint)gameProcess.Id, threadID);

                rect = Hook.GetWindowRect(gameProcess.MainWindowHandle);
                // Aligns this form's right edge with the game's right edge and its bottom with the
                // game's top. For example, with Right 1600, Top 300, Width 1191 and Height 190 the
                // form goes to (409, 110).
                Location = new Point(rect.Right - Width, rect.Top - Height);
            }
        }

        void f_Load(object sender, EventArgs e)
        {
            MessageBox.Show("助手吸附游戏失败！请尝试再次启动游戏或者自己拖拽使用");
            ((Form)sender).Close();
        }

        /// <summary>
        /// 打开代码窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_py_Click(object sender, EventArgs e)
        {
            // A second click closes the open code window; otherwise a new PyCodeForm is created
            // and placed against this form's right edge, top-aligned.
            if (pyFormOpen)
            {
                pyForm.Close();
                pyFormOpen = false; 
                return;
            }

            pyForm = new PyCodeForm();
            pyForm.Show();
            pyForm.Location = new Point(Location.X + Width, Top);
            pyFormOpen = true;
        }

        private void cb_gameTop_CheckStateChanged(object sender, EventArgs e)
        {
        }

        private void cb_zhushouTop_CheckStateChanged(object sender, EventArgs e)
        {
            // TopMost follows the checkbox. Setting Checked to the value it already has raises no
            // second CheckStateChanged.
            if (!cb_zhushouTop.Checked)
            {
                TopMost = false;
                cb_zhushouTop.Checked = false;
                return;
            }

            TopMost = true;
            cb_zhushouTop.Checked = true;
        }

        protected void WinEventCallback(IntPtr hWinEventHook, Hook.SWEH_Events eventType, IntPtr hWnd,
          Hook.SWEH_ObjectId idObject, long idChild, uint dwEventThread, uint dwmsEventTime)
        {
            // Filters on three tests: the game's main window, a location change, and the window
            // itself rather than one of its child objects. It then repositions with the same
            // formula as at launch, which also fires Form1_Move.
            if (hWnd == gameProcess.MainWindowHandle)
            {
                if (eventType == Hook.SWEH_Events.EVENT_OBJECT_LOCATIONCHANGE)
                {
                    if ((long)idObject == Hook.SWEH_CHILDID_SELF)
                    {
                        rect = Hook.GetWindowRect(hWnd);
                        Location = new Point(rect.Right - Width, rect.Top - Height);
                    }
                }
            }
        }

        /// <summary>
        /// Dispose only releases this program's Process object; the game process itself keeps
        /// running.
        /// </summary>
        private void CloseGame()
        {
            if (gameProcess != null)
            {
                gameProcess.Dispose();
                gameProcess = null;
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The flag is cleared first so the foreground click thread ends; the GCHandle is freed
            // before unhooking, and the hook handle may still be zero if no game window was found.
            clickingOn = false;

            CloseGame();
            GCSafetyHandle.Free();
            Hook.WinEventUnhook(hWinEventHook);
        }

        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            // HotKeyDic maps key codes to action names. "start" goes through PerformClick so it
            // runs the same checks as the button, the two toggles flip the current state, and any
            // other name is ignored.
            if (config.HotKeyDic.ContainsKey(e.KeyValue))
            {
                var func = config.HotKeyDic[e.KeyValue];
                switch (func)
                {
                    case "start":
                        btn_startGame.PerformClick();
                        break;

                    case "clickOnOff":
                        if (clickingOn)
                        {
                            TurnClickOff();
                        }
                        else
                        {
                            TurnClickOn();
                        }
                        break;

                    case "saveLockOnOff":
                        if (saveLocked)
                        {
                            UnLockSave();
                        }
                        else
                        {
                            LockSave();
                        }
                        break;
                    default:
                        break;
                }    
            }
        }


        private void btn_setting_Click(object sender, EventArgs e)
        {
            // A new SettingForm is made on each click, sharing the same config object, and placed
            // over this form.
            setForm = new SettingForm(config);
            setForm.Show();
            setForm.IsSetting = true;
            setForm.Location = Location;
        }

        private void btn_webSearchOnOff_Click(object sender, EventArgs e)
        {
        }

        private void Form1_Move(object sender, EventArgs e)
        {
            // Keeps the code window glued to this form's right edge whenever this form moves,
            // including the moves made by WinEventCallback.
            if (pyForm != null)
            {
                pyForm.Location = new Point(Location.X + Width, Top);
            }
        }
    }
}
