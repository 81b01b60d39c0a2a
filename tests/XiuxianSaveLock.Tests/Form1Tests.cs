/*
 * Drives the helper's main window as the program builds it: each test works in a fresh folder
 * holding config.ini and a save folder, creates Form1 there and calls its handlers. Nothing here
 * reaches a MessageBox. Run under Mono with MONO_IOMAP=all, Xvfb and the user32 stand-in (make test).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XiuxianSaveLock.Tests
{
    public class Form1Tests : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_KEYUP = 0x0101;

        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string saves;

        public Form1Tests()
        {
            saves = Path.Combine(dir, "saves");
            Directory.CreateDirectory(Path.Combine(saves, "sub"));
            File.WriteAllText(Path.Combine(saves, "a.dat"), "a");
            File.WriteAllText(Path.Combine(saves, "b.dat"), "b");
            File.WriteAllText(Path.Combine(saves, "notes.txt"), "n");
            File.WriteAllText(Path.Combine(saves, "sub", "c.dat"), "c");
            File.WriteAllText(Path.Combine(dir, "config.ini"),
                "[config]\nversion=2.5\ngamePath=/no/game.exe\nsavePath=" + saves +
                "\n\n[hotkey]\nstart=F6\nclickOnOff=F7\nsaveLockOnOff=F8\n");
            Environment.CurrentDirectory = dir;
            // As in the program, the form's thread gets WinForms' own context, not xunit's.
            SynchronizationContext.SetSynchronizationContext(null);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, Private).Invoke(target, args);
        }

        private static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Private).GetValue(target);
        }

        /// <summary>
        /// Hands one key message to the form's KeyboardHook procedure, as Windows does, then runs
        /// what it posted to this thread.
        /// </summary>
        private static void Press(Form1 form, Keys key, int message = WM_KEYDOWN)
        {
            IntPtr data = Marshal.AllocHGlobal(24);
            Marshal.WriteInt32(data, (int)key);
            Call(Get<KeyboardHook>(form, "keyHook"), "KeyboardHookProc", 0, (IntPtr)message, data);
            Marshal.FreeHGlobal(data);
            Application.DoEvents();
        }

        [DllImport("libc")]
        private static extern int dup(int fd);

        [DllImport("libc")]
        private static extern int dup2(int fd, int fd2);

        /// <summary>
        /// What the user32 stand-in writes to stderr for each key and mouse event while action runs.
        /// </summary>
        private string SentInput(Action action)
        {
            string log = Path.Combine(dir, "input.log");
            int saved = dup(2);
            using (var file = File.Create(log))
            {
                dup2((int)file.SafeFileHandle.DangerousGetHandle(), 2);
                action();
                dup2(saved, 2);
            }
            return File.ReadAllText(log);
        }

        private bool ReadOnly(string name)
        {
            return File.GetAttributes(Path.Combine(saves, name)).HasFlag(FileAttributes.ReadOnly);
        }

        [Fact]
        public void Start_ShowsVersionAndPathsFromConfig()
        {
            using (var form = new Form1())
            {
                Assert.Equal("修仙助手 V2.5  by 青木", form.Text);
                Assert.Equal("/no/game.exe", Get<TextBox>(form, "tb_gamePath").Text);
                Assert.Equal(saves, Get<TextBox>(form, "tb_savePath").Text);
            }
        }

        [Fact]
        public void LockButton_TogglesOnlyTopLevelDatFiles()
        {
            using (var form = new Form1())
            {
                var button = Get<Button>(form, "btn_lockSave");

                Call(form, "btn_lockSave_Click", button, EventArgs.Empty);
                Assert.True(ReadOnly("a.dat") && ReadOnly("b.dat"));
                Assert.False(ReadOnly("notes.txt") || ReadOnly(Path.Combine("sub", "c.dat")));
                Assert.Equal("存档已锁", button.Text);
                Assert.Equal(Color.Green, button.BackColor);

                Call(form, "btn_lockSave_Click", button, EventArgs.Empty);
                Assert.False(ReadOnly("a.dat") || ReadOnly("b.dat"));
                Assert.Equal("存档未锁", button.Text);
                Assert.Equal(Color.Red, button.BackColor);
            }
        }

        [Fact]
        public void Backup_CopiesTopLevelFilesIntoTimestampedFolder()
        {
            using (var form = new Form1())
            {
                Call(form, "btn_backupSave_Click", null, EventArgs.Empty);
            }

            var backup = new DirectoryInfo(saves).GetDirectories("备份-*").Single();
            Assert.Matches(@"^备份-\d{8}_\d{6}$", backup.Name);
            Assert.Equal(new[] { "a.dat", "b.dat", "notes.txt" }, backup.GetFiles().Select(f => f.Name).OrderBy(n => n));
            Assert.Empty(backup.GetDirectories());
            Assert.Equal("a", File.ReadAllText(Path.Combine(backup.FullName, "a.dat")));
        }

        [Fact]
        public void Config_ReadsHotkeysAndWritesOneValueBack()
        {
            string path = Path.Combine(dir, "config.ini");
            var config = new ConfigHelper(path);
            Assert.Equal(new Dictionary<int, string>
            {
                [(int)Keys.F6] = "start",
                [(int)Keys.F7] = "clickOnOff",
                [(int)Keys.F8] = "saveLockOnOff",
            }, config.HotKeyDic);

            config.UpdateConfig("savePath", "/new/saves");

            var reread = new ConfigHelper(path);
            Assert.Equal("/new/saves", reread.SavePath);
            Assert.Equal("/no/game.exe", reread.GamePath);
            Assert.Equal("2.5", reread.Version);
            Assert.Equal(3, reread.HotKeyDic.Count);
        }

        [Fact]
        public void SaveLockHotkey_LocksAndUnlocksOnKeyDownOnly()
        {
            using (var form = new Form1())
            {
                Press(form, Keys.F8);
                Assert.True(ReadOnly("a.dat"));
                Assert.Equal("存档已锁", Get<Button>(form, "btn_lockSave").Text);

                Press(form, Keys.F8, WM_KEYUP);
                Press(form, Keys.F9);
                Assert.True(ReadOnly("a.dat"));

                Press(form, Keys.F8);
                Assert.False(ReadOnly("a.dat"));
                Assert.Equal("存档未锁", Get<Button>(form, "btn_lockSave").Text);
            }
        }

        [Fact]
        public void ClickHotkeyAndButton_TurnClickerOnAndOff()
        {
            using (var form = new Form1())
            {
                var button = Get<Button>(form, "btn_clicking");

                // OnClick raises Click, as a user's click does, so the designer's wiring is used.
                string sent = SentInput(() =>
                {
                    Call(button, "OnClick", EventArgs.Empty);
                    Thread.Sleep(200);
                    Call(button, "OnClick", EventArgs.Empty);
                    Thread.Sleep(100);
                });
                Assert.Contains("mouse_event flags=0x02", sent);
                Assert.Equal("连点：否", button.Text);

                Press(form, Keys.F7);
                Assert.True(Get<bool>(form, "clickingOn"));
                Assert.Equal("连点：是", button.Text);
                Assert.Equal(Color.Green, button.BackColor);

                Press(form, Keys.F7);
                Assert.False(Get<bool>(form, "clickingOn"));
                Assert.Equal("连点：否", button.Text);
                Assert.Equal(Color.Red, button.BackColor);
            }
        }

        [Fact]
        public void PyButton_OpensCodeWindowThatFollowsAndClosesAgain()
        {
            using (var form = new Form1())
            {
                Call(form, "btn_py_Click", null, EventArgs.Empty);
                var py = Get<PyCodeForm>(form, "pyForm");
                Assert.True(py.Visible);
                Assert.Equal(new Point(form.Location.X + form.Width, form.Top), py.Location);

                var tabs = py.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().ToList();
                Assert.Equal(new[] { "allList", "FirstList", "SecondList", "guixiuList", "xuyaoList", "bjzyList", "pzmgList", "tbzyList" },
                    tabs.Select(t => t.Text));
                Assert.Equal(PyCode.allList.Count, ((ListView)tabs[0].Controls[0]).Items.Count);
                var rows = ((ListView)tabs[6].Controls[0]).Items.Cast<ListViewItem>().ToList();
                Assert.Equal(PyCode.pzmgList.Count, rows.Count);
                Assert.Equal("v.0.9.3最终版", rows[8].SubItems[0].Text);
                Assert.Equal("护肝宝箱×3", rows[8].SubItems[1].Text);

                form.Location = new Point(30, 40);
                Assert.Equal(new Point(30 + form.Width, 40), py.Location);

                Call(form, "btn_py_Click", null, EventArgs.Empty);
                Assert.True(py.IsDisposed);
            }
        }

        [Fact]
        public void TopCheckbox_KeepsHelperOnTop()
        {
            using (var form = new Form1())
            {
                // A click sets CheckState; Mono raises CheckStateChanged for that, not for Checked.
                var box = Get<CheckBox>(form, "cb_zhushouTop");
                box.CheckState = CheckState.Checked;
                Assert.True(form.TopMost);
                box.CheckState = CheckState.Unchecked;
                Assert.False(form.TopMost);
            }
        }

        [Fact]
        public void Closing_StopsClickerAndReleasesHooks()
        {
            var form = new Form1();
            form.Show();
            Press(form, Keys.F7);

            form.Close();

            Assert.False(Get<bool>(form, "clickingOn"));
            var handle = (GCHandle)typeof(Form1).GetField("GCSafetyHandle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.False(handle.IsAllocated);
        }
    }
}
