/*
 * Runs the launcher's jobs end to end through its forms, reaching private fields and event
 * handlers by reflection. Every body that touches a form goes through OnUiThread, which queues it
 * on one shared background STA thread and blocks the calling test thread until it ends, rethrowing
 * any failure there. The constructor and Dispose both remove user.dat, the game log, the INI file
 * and the update folder, so leftovers from one test cannot reach the next. Update tests answer the
 * configured UpdateUrl with an HttpListener mapping request paths to bodies, and ShowUntilReady
 * pumps messages until the title shows start-up has finished.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RFLauncher.Tests
{
    /// <summary>
    /// The launcher's jobs, through its forms as frmMain joins them. The console runner runs from
    /// the test output folder, so Application.StartupPath is the launcher's folder: user.dat, the
    /// art, the game client stand-in (setting GameClient) and the update target are all there.
    /// Nothing listens on the test's UpdateUrl unless a test serves it.
    /// </summary>
    public class LauncherTests : IDisposable
    {
        /// <summary>
        /// The saved-account file, removed around each test so accounts saved by one test do not
        /// appear in another.
        /// </summary>
        private static readonly string UserData = Path.Combine(Application.StartupPath, "system", "Launcher", "login", "user.dat");
        /// <summary>
        /// The Login test polls this file for three lines: the two arguments and the working folder
        /// of the started client.
        /// </summary>
        private static readonly string GameLog = Path.Combine(Application.StartupPath, "game-client.log");
        /// <summary>
        /// Every served path starts with update-test/, so an update writes only below this folder.
        /// </summary>
        private static readonly string UpdateFolder = Path.Combine(Application.StartupPath, "update-test");
        /// <summary>
        /// Resolved against the current directory, unlike the other paths, which use
        /// Application.StartupPath.
        /// </summary>
        private static readonly string IniFile = Path.Combine(Environment.CurrentDirectory, "R3Engine.ini");

        public LauncherTests()
        {
            // xUnit creates an instance per test, so clearing here also removes what a run that
            // stopped before its own Dispose left behind.
            Dispose();
        }

        public void Dispose()
        {
            File.Delete(UserData);
            File.Delete(GameLog);
            File.Delete(IniFile);
            // Directory.Delete throws on a missing folder, hence the check; the recursive flag
            // also removes sub/added.txt.
            if (Directory.Exists(UpdateFolder))
                Directory.Delete(UpdateFolder, true);
        }

        [Fact]
        public void Start_ReachesReadyStateOffline()
        {
            OnUiThread(() =>
            {
                var titles = new List<string>();
                var form = new frmMain();
                // The offline title is shown only for a while: by the time ShowUntilReady returns
                // the title is "RF Launcher", so each title is recorded as it changes.
                form.TextChanged += (s, e) => titles.Add(form.Text);

                ShowUntilReady(form);

                Assert.True(Get<PictureBox>(form, "picBoxLogin").Enabled);
                // Nothing listens on UpdateUrl here, so start-up must pass through the offline
                // title and still reach the ready state.
                Assert.Contains("RF Launcher - Modo offline", titles);
                // The username box has the focus from the start: no placeholder that typing would append to
                Assert.True(Get<TextBox>(form, "txtboxUsername").Focused);
                Assert.Equal("", Get<TextBox>(form, "txtboxUsername").Text);
                // The password box holds placeholder text while the username box starts empty.
                Assert.Equal("🔒 Password", Get<TextBox>(form, "txtboxPassword").Text);
                form.Close();
            });
        }

        [Fact]
        public void Start_UpdatesChangedAndMissingFilesFromServer()
        {
            Directory.CreateDirectory(UpdateFolder);
            // The local "old" content hashes differently from the listed "new changed", so the
            // file counts as modified.
            File.WriteAllText(Path.Combine(UpdateFolder, "changed.txt"), "old");
            // Keys serve both as list entries and as request paths; a null body makes the listener
            // answer 404.
            var served = new Dictionary<string, string>
            {
                ["update-test/changed.txt"] = "new changed",
                ["update-test/sub/added.txt"] = "new added",
                ["update-test/missing.txt"] = null, // listed, but the server answers 404
            };
            // Two spaces as md5sum writes them: CheckForUpdates splits at the first space and
            // TrimStart drops the second. missing.txt lists the hash of "" but is absent locally,
            // so it is marked modified anyway.
            string list = string.Join("\n", served.Select(f => $"{Md5(f.Value ?? "")}  {f.Key}"));

            // Leaving the using stops the listener after the form has closed, which ends its
            // serving thread through an exception.
            using (var listener = Serve(path => path == "filelist.txt" ? list : served.TryGetValue(path, out string body) ? body : null))
            {
                OnUiThread(() =>
                {
                    var form = new frmMain();
                    ShowUntilReady(form);
                    form.Close();
                });
            }

            // CompleteUpdate has moved each .tmp file over its target.
            Assert.Equal("new changed", File.ReadAllText(Path.Combine(UpdateFolder, "changed.txt")));
            // The sub folder did not exist; DownloadFile creates it before writing the temporary
            // file.
            Assert.Equal("new added", File.ReadAllText(Path.Combine(UpdateFolder, "sub", "added.txt")));
            // The 404 makes DownloadFile return false and delete its temporary file, so no target
            // appears.
            Assert.False(File.Exists(Path.Combine(UpdateFolder, "missing.txt")));
            Assert.Empty(Directory.GetFiles(UpdateFolder, "*.tmp", SearchOption.AllDirectories));
            // The local list was written before the update, in the server list's format
            Assert.Contains($"{Md5("old")}  update-test/changed.txt", File.ReadAllLines(Path.Combine(Application.StartupPath, "debug_arquivos.txt")));
        }

        [Fact]
        public void Login_SavesAccountAndStartsGameClient()
        {
            OnUiThread(() =>
            {
                var form = new frmMain();
                Get<TextBox>(form, "txtboxUsername").Text = "alice";
                Get<TextBox>(form, "txtboxPassword").Text = "s3cret pw";
                Get<CheckBox>(form, "chkSaveLogin").Checked = true;

                Call(form, "picBoxLogin_Click", null, EventArgs.Empty);
                form.Dispose();
            });

            // A new AccountManager, separate from the form, must see the account and password the
            // click saved.
            var current = new AccountManager().GetCurrentUser();
            Assert.Equal(new[] { "alice", "s3cret pw" }, new[] { current.Username, current.Password });
            // The client is started from its own thread and writes its log later, so this waits up
            // to 100 × 100 ms = 10 s for three lines.
            for (int i = 0; i < 100 && (!File.Exists(GameLog) || File.ReadAllLines(GameLog).Length < 3); i++)
                Thread.Sleep(100);
            // RF quotes each argument, so "s3cret pw" arrives as one argument despite its space;
            // the third line is the working folder RF.Run sets.
            Assert.Equal(new[] { "alice", "s3cret pw", Application.StartupPath }, File.ReadAllLines(GameLog));
        }

        [Fact]
        public void Start_FillsTheLastSavedAccount()
        {
            new AccountManager().AddOrUpdateAccount("bob", "pw-bob");

            OnUiThread(() =>
            {
                var form = new frmMain();
                ShowUntilReady(form);

                Assert.Equal("bob", Get<TextBox>(form, "txtboxUsername").Text);
                Assert.Equal("pw-bob", Get<TextBox>(form, "txtboxPassword").Text);
                // The password shows masked: WinForms ignores PasswordChar on a multiline box
                Assert.False(Get<TextBox>(form, "txtboxPassword").Multiline);
                Assert.Equal('●', Get<TextBox>(form, "txtboxPassword").PasswordChar);
                Assert.True(Get<CheckBox>(form, "chkSaveLogin").Checked);
                form.Close();
            });
        }

        [Fact]
        public void TypingUsername_FillsSavedPasswordAndClearsItWhenShortened()
        {
            new AccountManager().AddOrUpdateAccount("carol", "pw-carol");

            OnUiThread(() =>
            {
                var form = new frmMain();
                var username = Get<TextBox>(form, "txtboxUsername");
                var password = Get<TextBox>(form, "txtboxPassword");
                var save = Get<CheckBox>(form, "chkSaveLogin");

                // Two letters, in another case than the saved "carol", are enough to fill its
                // password and tick saving; one letter is not, and restores the placeholder and
                // unticks saving.
                username.Text = "CA";
                Assert.Equal("pw-carol", password.Text);
                Assert.True(save.Checked);

                username.Text = "C";
                Assert.Equal("🔒 Password", password.Text);
                Assert.False(save.Checked);
                form.Dispose();
            });
        }

        [Fact]
        public void AccountManager_ListsNewestFirstSelectsAndRemoves()
        {
            var accounts = new AccountManager();
            foreach (string name in new[] { "ann", "ben", "cid" })
                accounts.AddOrUpdateAccount(name, "pw-" + name);

            OnUiThread(() =>
            {
                var form = new frmMain();
                // Opening the manager through its handler stores the window in the form's
                // accountManagerForm field.
                Call(form, "picBoxAccount_Click", null, EventArgs.Empty);
                var manager = Get<frmAccountManager>(form, "accountManagerForm");
                var list = Get<ListView>(manager, "lstAccounts");

                // Added as ann, ben, cid, they list newest first.
                Assert.Equal(new[] { "cid", "ben", "ann" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                // The count shows against the limit of ten saved accounts.
                Assert.Equal("3/10 accounts", Get<Label>(manager, "lblCount").Text);

                list.Items[1].Selected = true;
                // Enter on the selected second row, ben, copies it into the login boxes and closes
                // the manager.
                Call(manager, "frmAccountManager_KeyDown", manager, new KeyEventArgs(Keys.Enter));

                Assert.Equal("ben", Get<TextBox>(form, "txtboxUsername").Text);
                Assert.Equal("pw-ben", Get<TextBox>(form, "txtboxPassword").Text);
                Assert.True(Get<CheckBox>(form, "chkSaveLogin").Checked);
                Assert.True(manager.IsDisposed);
                // The form drops its reference once the manager is disposed.
                Assert.Null(Get<frmAccountManager>(form, "accountManagerForm"));
                form.Dispose();
            });

            accounts.RemoveAccount("ann");
            Assert.Equal(new[] { "cid", "ben" }, accounts.LoadAccounts().Select(a => a.Username));
            // After adds, a selection and a removal no current user is recorded; only a login sets
            // one.
            Assert.Null(accounts.GetCurrentUser());
        }

        [Fact]
        public void SavedAccounts_KeepTenNewestFirst()
        {
            var accounts = new AccountManager();
            // Eleven accounts, u0 to u10: the oldest, u0, falls out, leaving u10 down to u1.
            for (int i = 0; i <= 10; i++)
                accounts.AddOrUpdateAccount("u" + i, "pw" + i);

            Assert.Equal(Enumerable.Range(1, 10).Reverse().Select(i => "u" + i), accounts.LoadAccounts().Select(a => a.Username));

            // Saving an existing account again moves it to the front and keeps its place count
            accounts.AddOrUpdateAccount("U5", "new");
            var names = accounts.LoadAccounts().Select(a => a.Username).ToList();
            // "U5" matches u5 regardless of case, keeps its stored spelling and moves to the front
            // while the count stays ten.
            Assert.Equal(new[] { "u5", "u10", "u9", "u8", "u7", "u6", "u4", "u3", "u2", "u1" }, names);
            Assert.Equal("new", accounts.GetAccountByUsername("u5").Password);
        }

        [Fact]
        public void Settings_LoadsAndSavesR3EngineIniKeepingOtherKeys()
        {
            File.WriteAllLines(IniFile, new[]
            {
                "[RenderState]", "ScreenXSize=1234", "ScreenYSize=567", "bFullScreen=FALSE", "TextureDetail=1", "Gamma=1.2", "GameOwnKey=keep",
                "", "[Other]", "Foo=bar",
            });

            OnUiThread(() =>
            {
                var settings = new frmSettings();
                var resolution = Get<ComboBox>(settings, "cmbResolution");
                // 1234 x 567 is not a listed resolution, so it is shown as a custom entry.
                Assert.Equal("1234 x 567 (Custom)", resolution.SelectedItem);
                Assert.True(Get<CheckBox>(settings, "chkFullScreen").Checked);
                Assert.Equal(1, Get<ComboBox>(settings, "cmbTexture").SelectedIndex);
                Assert.Equal("1.2", Get<ComboBox>(settings, "cmbGamma").SelectedItem);
                // The file has no [Sound] section, so sound starts unticked.
                Assert.False(Get<CheckBox>(settings, "chkSound").Checked);

                resolution.SelectedItem = "1920 x 1080";
                Get<ComboBox>(settings, "cmbShadow").SelectedIndex = 2;
                Get<CheckBox>(settings, "chkSound").Checked = true;
                Call(settings, "btnSave_Click", null, EventArgs.Empty);
                Assert.True(settings.IsDisposed);
            });

            var lines = File.ReadAllLines(IniFile).ToList();
            // ScreenXSize and ScreenYSize are replaced in place, and keys the form does not
            // handle, such as GameOwnKey, stay.
            Assert.Equal(new[] { "[RenderState]", "ScreenXSize=1920", "ScreenYSize=1080", "bFullScreen=FALSE", "TextureDetail=1", "Gamma=1.2", "GameOwnKey=keep" }, lines.Take(7));
            // ShadowDetail is new in [RenderState], so FindKey's insertAt puts it after
            // GameOwnKey, the section's last non-blank line (index 7), ahead of the blank line and
            // [Other].
            Assert.True(lines.IndexOf("ShadowDetail=2") < lines.IndexOf("[Other]"));
            // [Sound] and [Setup] are absent, so WriteValue appends each header with its first
            // key; Music then finds [Sound] and goes after Sound.
            Assert.Equal(new[] { "[Other]", "Foo=bar", "[Sound]", "Sound=TRUE", "Music=FALSE", "[Setup]", "Language=USA" }, lines.Skip(lines.IndexOf("[Other]")));

            OnUiThread(() =>
            {
                var settings = new frmSettings();
                // A fresh form reads back what the save wrote.
                Assert.Equal("1920 x 1080", Get<ComboBox>(settings, "cmbResolution").SelectedItem);
                Assert.Equal(2, Get<ComboBox>(settings, "cmbShadow").SelectedIndex);
                settings.Dispose();
            });
        }

        [Fact]
        public void Countdown_ShowsDaysHoursOrEventStarted()
        {
            OnUiThread(() =>
            {
                var form = new frmMain();
                // Five days away shows only white; 36 hours adds a red hour count; a minute past
                // shows only green.
                Assert.Equal(new[] { Color.White }, CountdownColours(form, DateTime.Now.AddDays(5)));
                Assert.Equal(new[] { Color.White, Color.FromArgb(231, 76, 60) }, CountdownColours(form, DateTime.Now.AddHours(36)));
                Assert.Equal(new[] { Color.FromArgb(46, 204, 113) }, CountdownColours(form, DateTime.Now.AddMinutes(-1)));
                form.Dispose();
            });
        }

        [Fact]
        public void Window_PressDragsWithoutEndingAndCloseIconEnds()
        {
            OnUiThread(() =>
            {
                var form = new frmMain();
                ShowUntilReady(form);

                // The drag calls user32 (libuser32.dll.so beside RFLauncher.exe under Mono)
                var press = new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0);
                Call(Get<Panel>(form, "panelLogin"), "OnMouseDown", press);
                Call(form, "OnMouseDown", press);
                Assert.True(form.Visible);

                Call(form, "picBoxClose_Click", null, EventArgs.Empty);
                Assert.True(form.IsDisposed);
            });
        }

        /// <summary>
        /// The countdown's text colours when the event date is target: white days, a red hour
        /// count over a white label, green "EVENT STARTED!".
        /// </summary>
        private static Color[] CountdownColours(frmMain form, DateTime target)
        {
            // The paint handler reads targetDate, so it is set directly before painting.
            typeof(frmMain).GetField("targetDate", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, target);
            var panel = Get<Panel>(form, "panel1");
            using (var bitmap = new Bitmap(panel.Width, panel.Height))
            {
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    // Black is none of the three checked colours, so only painted text pixels can
                    // match.
                    graphics.Clear(Color.Black);
                    // The paint handler is called into the bitmap, so nothing needs to reach the
                    // screen.
                    Call(form, "Panel1_Paint_Simple", panel, new PaintEventArgs(graphics, panel.ClientRectangle));
                }

                var found = new HashSet<int>();
                for (int x = 0; x < bitmap.Width; x++)
                    for (int y = 0; y < bitmap.Height; y++)
                        found.Add(bitmap.GetPixel(x, y).ToArgb());
                // Matching is by exact ARGB, so blended edge pixels never count; the result
                // follows this array's order, not the pixels' positions.
                return new[] { Color.White, Color.FromArgb(231, 76, 60), Color.FromArgb(46, 204, 113) }.Where(c => found.Contains(c.ToArgb())).ToArray();
            }
        }

        /// <summary>
        /// Shows the form as Program does and pumps its messages until it is ready: the title is
        /// "RF Launcher" once the update step and CompleteInitialization have run.
        /// </summary>
        private static void ShowUntilReady(frmMain form)
        {
            form.Show();
            var started = DateTime.Now;
            // Capped at 30 seconds so a start-up that never finishes fails the assertion below
            // instead of hanging.
            while (form.Text != "RF Launcher" && DateTime.Now - started < TimeSpan.FromSeconds(30))
            {
                // The form's awaits and timers run only while this thread pumps messages.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.Equal("RF Launcher", form.Text);
        }

        /// <summary>
        /// Runs the body on the tests' one STA thread, the launcher's UI thread: Mono's forms send
        /// every await and timer back to the first thread that used them, as a program has one.
        /// </summary>
        private static void OnUiThread(Action body)
        {
            Exception failure = null;
            using (var done = new ManualResetEventSlim())
            {
                UiWork.Add(() =>
                {
                    try
                    {
                        body();
                    }
                    catch (Exception ex)
                    {
                        // Caught here, since an exception escaping an action would end the shared
                        // UI thread for every later test.
                        failure = ex;
                    }
                    done.Set();
                });
                // Blocks the test thread until the body has run on the UI thread.
                done.Wait();
            }
            if (failure != null)
                throw new Exception(failure.Message, failure);
        }

        /// <summary>
        /// A static initializer, so every test in the class shares this one thread.
        /// </summary>
        private static readonly BlockingCollection<Action> UiWork = StartUiThread();

        private static BlockingCollection<Action> StartUiThread()
        {
            var work = new BlockingCollection<Action>();
            var thread = new Thread(() =>
            {
                // Blocks while the queue is empty and never completes, so the thread lives until
                // the process ends; IsBackground lets the process exit.
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            }) { IsBackground = true };
            // WinForms needs an STA thread, and the apartment must be set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return work;
        }

        /// <summary>
        /// Serves the test's UpdateUrl on 127.0.0.1: each path's body from content, 404 for null.
        /// </summary>
        private static HttpListener Serve(Func<string, string> content)
        {
            var listener = new HttpListener();
            // The same setting the updater reads, so its requests reach this listener.
            listener.Prefixes.Add(System.Configuration.ConfigurationManager.AppSettings["UpdateUrl"]);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (listener.IsListening)
                    {
                        // Blocks for the next request and throws once the listener is stopped,
                        // which ends the loop through the catch.
                        var context = listener.GetContext();
                        // The leading slash is dropped, so "/update-test/sub/added.txt" becomes a
                        // dictionary key such as "update-test/sub/added.txt".
                        string body = content(context.Request.Url.AbsolutePath.TrimStart('/'));
                        byte[] bytes = Encoding.UTF8.GetBytes(body ?? "");
                        // The status must be set before the body is written, because writing sends
                        // the headers.
                        context.Response.StatusCode = body == null ? 404 : 200;
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // The listener was stopped
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        private static string Md5(string text)
        {
            // Same lowercase hex form as SimpleUpdater's ComputeMD5, so a listed hash matches a
            // file holding these UTF-8 bytes, as File.WriteAllText writes them.
            using (var md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLowerInvariant();
        }

        private static T Get<T>(object target, string field)
        {
            // Reads a non-public instance field declared on the object's runtime type.
            return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        private static void Call(object target, string method, params object[] args)
        {
            try
            {
                target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                // Unwraps the reflection wrapper so the handler's own exception reaches the test.
                throw ex.InnerException;
            }
        }
    }
}
