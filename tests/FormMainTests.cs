/*
 * Drives the main form through xUnit tests on a live, shown window, each with a fresh form and a
 * random temp folder that is deleted afterwards. Dialogs and message boxes the form opens are
 * answered by a timer in Answering, which also records their texts for assertions. Private fields
 * and methods are reached by reflection through Get. AddFiles and AddFolder preset and answer the
 * pick dialogs, so paths land in the list before tests click shred or remove buttons. Some tests
 * expect a Unix-like system, with the chattr tool and "/" as a drive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace FileShredderXtreme.Tests
{
    public class FormMainTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance of this class for each test, so every test gets its own
        /// form and temp folder.
        /// </summary>
        private readonly FormMain form = new FormMain();
        private readonly string temp = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public FormMainTests()
        {
            Directory.CreateDirectory(temp);
            // Showing the form and pumping messages lets it finish loading before any test reads
            // its controls.
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
            // The recursive delete fails on entries that stay immutable, so tests that set chattr
            // flags must clear them first.
            Directory.Delete(temp, true);
        }

        private T Get<T>(string name)
        {
            // A misspelled name makes GetField return null, so the test fails here with a
            // NullReferenceException.
            return (T)typeof(FormMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(form);
        }

        private void Click(string button)
        {
            // Clicking through the button, rather than calling its handler, exercises the form's
            // own Click wiring.
            Get<Button>(button).PerformClick();
        }

        private static IEnumerable<Control> All(Control parent)
        {
            // Depth-first flattening: each control is followed by all of its descendants, so
            // nested name boxes and labels are found.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>
        /// Runs the action while a timer answers each dialog or message box it opens: text typed
        /// into a file dialog's name box, then the form's accept button, else Close; one still open
        /// at the next tick is closed. Returns each answered form's caption and control texts.
        /// </summary>
        private List<string> Answering(Action action, string typed = null)
        {
            var seen = new List<string>();
            // Forms already answered; meeting one again on a later tick means it ignored its
            // answer, so it is closed instead of hanging the test.
            var handled = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread, so it only fires while the action
            // pumps messages, as a modal dialog's loop does.
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
                    // The open forms are copied first, since closing forms during the loop changes
                    // Application.OpenForms.
                    foreach (var open in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (open == form || !open.Visible)
                            continue;
                        if (!handled.Add(open))
                        {
                            open.Close();
                            continue;
                        }
                        // Caption first, then each control text on its own line; tests match the
                        // caption by StartsWith or by the first split line.
                        seen.Add(open.Text + "\n" + string.Join("\n", All(open).Select(c => c.Text)));
                        // Message boxes hold no drop-down ComboBox, so for them the typed text is
                        // ignored.
                        var name = All(open).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                        if (name != null)
                            name.Text = typed;
                        // Answered after this tick, so that a box the answer opens is seen too.
                        open.BeginInvoke(open.AcceptButton != null ? new MethodInvoker(open.AcceptButton.PerformClick) : open.Close);
                    }
                };
                // The timer must run before the action, which blocks inside the dialog's modal
                // loop until the dialog closes.
                timer.Start();
                action();
            }
            return seen;
        }

        private string MakeFile(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "secret data");
            return path;
        }

        private static void Chattr(string flag, string path)
        {
            // WaitForExit makes sure the flag has changed before the test goes on to shred or
            // delete.
            System.Diagnostics.Process.Start("chattr", flag + " " + path).WaitForExit();
        }

        private void AddFiles(params string[] names)
        {
            // With the dialog opening in temp, the typed names can be bare file names.
            Get<OpenFileDialog>("openFileDialog1").InitialDirectory = temp;
            // Each name is quoted and the names joined by spaces, e.g. "a.txt" "b.txt", the way a
            // multi-select name box takes several files.
            Answering(() => Click("buttonAddFiles"), string.Join(" ", names.Select(n => "\"" + n + "\"")));
        }

        private List<string> AddFolder(string path)
        {
            Get<FolderBrowserDialog>("folderBrowserDialog1").SelectedPath = path;
            return Answering(() => Click("buttonAddFolder"));
        }

        private ListBox.ObjectCollection Listed
        {
            get { return Get<ListBox>("listBoxDataToShred").Items; }
        }

        [Fact]
        public void StartListsFixedDrivesWithFreeSpace()
        {
            var drives = Get<ComboBox>("comboBoxShredFreeSpace").Items.Cast<string>();
            // Accepts entries such as "/ (12.5 GB free)": the root, then a size with optional
            // decimals and a unit.
            Assert.Contains(drives, d => System.Text.RegularExpressions.Regex.IsMatch(d, @"^/ \(\d+(\.\d+)? (B|KB|MB|GB) free\)$"));
        }

        [Fact]
        public void AddFilesListsEachChosenFileOnce()
        {
            var a = MakeFile(Path.Combine(temp, "a.txt"));
            var b = MakeFile(Path.Combine(temp, "b.txt"));
            AddFiles("a.txt", "b.txt");
            // Adding a.txt again must leave it listed once, still in the order of first addition.
            AddFiles("a.txt");
            Assert.Equal(new[] { a, b }, Listed.Cast<string>());
            Assert.True(Get<Button>("buttonShred").Enabled);
        }

        [Fact]
        public void AddFolderAddsFoldersAndRefusesRoot()
        {
            var folder = Directory.CreateDirectory(Path.Combine(temp, "folder")).FullName;
            AddFolder(folder);
            // The refusal appears as a message box, and the listed folders must stay unchanged.
            Assert.Contains(AddFolder("/"), s => s.StartsWith("Root folder not allowed"));
            Assert.Equal(new[] { folder }, Listed.Cast<string>());
        }

        [Fact]
        public void RemoveSelectionRemovesSelectedEntries()
        {
            MakeFile(Path.Combine(temp, "a.txt"));
            var b = MakeFile(Path.Combine(temp, "b.txt"));
            AddFiles("a.txt", "b.txt");
            var list = Get<ListBox>("listBoxDataToShred");
            list.SelectedIndex = 0;
            Assert.True(Get<Button>("buttonRemoveSelection").Enabled);
            Click("buttonRemoveSelection");
            Assert.Equal(new[] { b }, Listed.Cast<string>());
            Assert.True(Get<Button>("buttonShred").Enabled);
            // After the first removal, b has moved to index 0.
            list.SelectedIndex = 0;
            Click("buttonRemoveSelection");
            Assert.Empty(Listed);
            // With the list empty, Shred must be disabled.
            Assert.False(Get<Button>("buttonShred").Enabled);
        }

        [Fact]
        public void DestroyShredsFilesAndFolders()
        {
            var folder = Path.Combine(temp, "folder");
            // Files at several depths check that the folder is shredded recursively, down to
            // "deeper".
            MakeFile(Path.Combine(folder, "sub", "deeper", "one.txt"));
            MakeFile(Path.Combine(folder, "sub", "two.txt"));
            MakeFile(Path.Combine(folder, "three.txt"));
            MakeFile(Path.Combine(temp, "single.txt"));
            AddFolder(folder);
            AddFiles("single.txt");
            Assert.Contains(Answering(() => Click("buttonShred")), s => s.StartsWith("File Shredding successful!"));
            // An empty temp folder shows the folders themselves were removed, not only their
            // files.
            Assert.Empty(Directory.GetFileSystemEntries(temp));
            Assert.Equal(Get<ProgressBar>("progressBarShredding").Maximum, Get<ProgressBar>("progressBarShredding").Value);
        }

        [Fact]
        public void DestroyReportsPathsThatAreGoneOrLocked()
        {
            var folder = Directory.CreateDirectory(Path.Combine(temp, "gone")).FullName;
            AddFolder(folder);
            // Deleting the folder after adding it leaves a listed path that no longer exists.
            Directory.Delete(folder);
            // An immutable subfolder may not be moved or deleted, even by root.
            var locked = Directory.CreateDirectory(Path.Combine(temp, "folder", "locked")).FullName;
            AddFolder(Path.GetDirectoryName(locked));
            Chattr("+i", locked);
            try
            {
                Assert.Contains(Answering(() => Click("buttonShred")), s => s.StartsWith("Shredding completed with errors"));
            }
            finally
            {
                // Cleared in finally so Dispose can delete the folder even when the assertion
                // fails.
                Chattr("-i", locked);
            }
            // errorList is a string, so these checks look for each path as a substring.
            Assert.Contains(folder, Get<string>("errorList"));
            Assert.Contains(locked, Get<string>("errorList"));
        }

        [Fact]
        public void AbortStopsFileShredding()
        {
            var file = MakeFile(Path.Combine(temp, "folder", "kept.txt"));
            AddFolder(Path.GetDirectoryName(file));
            // The queued second click runs once the first click's shred pumps messages, and by the
            // assertion below it aborts that run.
            form.BeginInvoke(new MethodInvoker(() => Click("buttonShred")));
            Assert.Contains(Answering(() => Click("buttonShred")), s => s.StartsWith("File Shredding aborted"));
            Assert.True(File.Exists(file));
        }

        [Fact]
        public void FreeSpaceShredderFillsTheBarAndLeavesNoFile()
        {
            var drives = Get<ComboBox>("comboBoxShredFreeSpace");
            drives.SelectedIndex = 0;
            Assert.True(Get<Button>("buttonShredFreeSpace").Enabled);
            var shred = typeof(FormMain).GetMethod("shredFreeSpace", BindingFlags.NonPublic | BindingFlags.Instance);
            // 200 * 4096 = 819,200 bytes keeps the fill small instead of a whole drive, and
            // Random(5) makes the run repeatable.
            Assert.False((bool)shred.Invoke(form, new object[] { temp, 200 * 4096L, new Random(5) }));
            Assert.Equal(100, Get<ProgressBar>("progressBarShredding").Value);
            Assert.Empty(Directory.GetFileSystemEntries(temp));
        }

        [Fact]
        public void AbortStopsFreeSpaceShredding()
        {
            var drives = Get<ComboBox>("comboBoxShredFreeSpace");
            // Items.Add returns the new entry's index, so the entry naming the temp folder becomes
            // the selected one.
            drives.SelectedIndex = drives.Items.Add(temp + " (in a test)");
            form.BeginInvoke(new MethodInvoker(() => Click("buttonShredFreeSpace")));
            List<string> seen;
            var runaway = false;
            // Should the abort fail, this stops the run on the whole free space of the temp drive.
            using (var guard = new Timer { Interval = 15000 })
            {
                guard.Tick += delegate
                {
                    runaway = true;
                    // Setting abortShredding by reflection ends the run, and runaway marks that
                    // the button's abort did not.
                    typeof(FormMain).GetField("abortShredding", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, true);
                };
                guard.Start();
                seen = Answering(() => Click("buttonShredFreeSpace"));
            }
            Assert.False(runaway);
            // Single fails unless exactly one dialog opened, the abort message.
            Assert.Equal("Free Space Shredding aborted", seen.Single().Split('\n')[0]);
            Assert.True(Get<ProgressBar>("progressBarShredding").Value < 100);
            Assert.Empty(Directory.GetFileSystemEntries(temp));
        }

        [Fact]
        public void AboutLinkOpensTheAboutBox()
        {
            var link = Get<LinkLabel>("linkLabelAbout");
            // OnLinkClicked is protected, so reflection raises LinkClicked for the first link
            // without a mouse click.
            var onLinkClicked = typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance);
            var seen = Answering(() => onLinkClicked.Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) }));
            // The expected version comes from the assembly's informational version attribute, the
            // value Application.ProductVersion reads.
            var version = typeof(FormMain).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
            Assert.StartsWith("About\n", seen.Single());
            Assert.Contains("FileShredderXtreme", seen.Single());
            Assert.Contains("Version " + version, seen.Single());
        }
    }
}
