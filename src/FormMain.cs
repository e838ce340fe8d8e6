using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

namespace FileShredderXtreme
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Accumulates one line per failure across a whole run, from both the worker thread and the
        /// UI thread. Each run clears it before it starts, and its text is appended to the final
        /// message box.
        /// </summary>
        private static string errorList = "";
        /// <summary>
        /// Shared by the file and free-space shredders. An Abort click sets it, and the loop that
        /// sees it clears it again. It is a plain field with no volatile or lock, so the worker
        /// thread reads it without synchronization.
        /// </summary>
        private bool abortShredding = false;
        /// <summary>
        /// Holds the Shred button caption while it shows the Abort text, so the original caption
        /// can be restored afterwards.
        /// </summary>
        private string previousShredFilesButtonText = "";
        private string previousShredFreeSpaceButtonText = "";

        public FormMain()
        {
            // This check runs before InitializeComponent. Environment.Exit ends the process here,
            // so Main never calls Application.Run on this form.
            if (!IsAdministrator())
            {
                MessageBox.Show("Due to the fact this application needs to delete files, it requires Administrator Access. The application will now close.\n\nPlease re-open it and click 'YES'.", "Administrator access required", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Environment.Exit(0);
            }

            InitializeComponent();
        }

        /// <summary>
        /// Whether the current startup user is in the administrator role.
        /// </summary>
        /// <returns>true if user is administrator. else false.</returns>
        public static bool IsAdministrator()
        {
            // Checks the process token's role. Without elevation under UAC an administrator
            // account still reports false here.
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            if (identity != null)
            {
                WindowsPrincipal principal = new WindowsPrincipal(identity);
                return principal.IsInRole(WindowsBuiltInRole.Administrator);
            }
            return false;
        }

        #region Shred Files

        private void buttonAddFiles_Click(object sender, EventArgs e)
        {
            // Only Cancel aborts the add. Any other result reads FileNames.
            if (DialogResult.Cancel == openFileDialog1.ShowDialog()) {
                return;
            }

            string[] selectedFiles = openFileDialog1.FileNames;
            foreach (string file in selectedFiles){
                // Duplicate paths are skipped by exact string match. The same file reached by a
                // different spelling or casing is still added twice.
                if (!listBoxDataToShred.Items.Contains(file)){
                    listBoxDataToShred.Items.Add(file);
                    buttonShred.Enabled = true;
                }
            }
        }

        private void buttonAddFolder_Click(object sender, EventArgs e)
        {

            if(folderBrowserDialog1.ShowDialog() == DialogResult.Cancel) {
                return;
            }
            var dir = folderBrowserDialog1.SelectedPath;

            // A null Parent means the path is a drive root such as C:\, and roots are refused
            // outright.
            if (new DirectoryInfo(dir).Parent == null) {
                MessageBox.Show("To protect against accidental system wipes, you must specify existing folders, not root folders like "+dir, "Root folder not allowed", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } else if (!listBoxDataToShred.Items.Contains(dir)){
                listBoxDataToShred.Items.Add(dir);
                buttonShred.Enabled = true;
            }
        }

        private void buttonShred_Click(object sender, EventArgs e)
        {
            pictureBoxLoading.Visible = true;
            var aborted = false;
            // The same button both starts and aborts. Its caption decides which, so the "A&bort"
            // text must match what is set below.
            if (buttonShred.Text.Contains("A&bort"))
            {
                //Attempt to break the shredder.
                buttonShred.Enabled = false;
                abortShredding = true;
                labelProgress.Text = "Aborting after current file is finished. Please wait...";
            }
            else
            {
                abortShredding = false;
                errorList = "";
                previousShredFilesButtonText = buttonShred.Text;
                buttonShred.Text = "A&bort Shredding...";
                progressBarShredding.Value = 0;

                //Setup the progress bar.
                var fileCount = 0;
                var folderCount = 0;
                // The seed is fixed at 4, so every run produces the same byte sequence.
                var random = new Random(4);

                labelProgress.Text = "Counting all files to shred...";
                Application.DoEvents(); //make sure this string is written to the label before we spend time counting files to shred

                // Counting covers whole subtrees, so the progress maximum equals every file plus
                // every subfolder. The top folder itself is not counted, so its final PerformStep
                // lands after the bar is already full.
                foreach (string path in listBoxDataToShred.Items)
                {
                    if (Directory.Exists(path))
                    {
                        try
                        {
                            fileCount += Directory.GetFiles(path, "*", SearchOption.AllDirectories).Length;
                            folderCount += Directory.GetDirectories(path, "*", SearchOption.AllDirectories).Length;
                        }
                        catch (UnauthorizedAccessException)
                        {
                            // A folder that may not be listed is left uncounted; shredding it
                            // records the error below.
                        }
                    }
                    else if (File.Exists(path))
                    {
                        fileCount++;
                    }
                }
                progressBarShredding.Maximum = fileCount + folderCount;

                labelProgress.Text = "Shredding " + fileCount + " files and " + folderCount + " folders.";
                Application.DoEvents(); //make sure this string is written to the label before we start shredding
                groupFreeSpaceShredding.Enabled = false;
                buttonAddFiles.Enabled = false;
                buttonAddFolder.Enabled = false;
                buttonRemoveSelection.Enabled = false;

                //Start the shredder thread and keep the GUI responsive while it deletes everything.
                var finished = false;

                // The worker reads listBoxDataToShred.Items directly off the UI thread. Progress
                // updates go through Invoke because the control belongs to the UI thread.
                new Thread(delegate()
                    {
                        try
                        {
                            foreach (string path in listBoxDataToShred.Items)
                            {
                                // Abort is only checked between top-level items here and between
                                // files below. The file currently being written always finishes
                                // first.
                                if (abortShredding)
                                {
                                    abortShredding = false;
                                    aborted = true;
                                    break;
                                }

                                //If it is a file, shred it.
                                try
                                {
                                    // Anything that is not an existing file is treated as a
                                    // folder. A path that has vanished therefore reaches
                                    // GetDirectories and raises DirectoryNotFoundException.
                                    if (File.Exists(path))
                                    {
                                        TwoPassFileErase(path, 4096, random);
                                        progressBarShredding.Invoke(new MethodInvoker(delegate
                                        {
                                            progressBarShredding.PerformStep();
                                        }));
                                    }

                                    //Else it is a folder.
                                    else
                                    {
                                        //Scramble all files.
                                        var directories = Directory.GetDirectories(path, "*", SearchOption.AllDirectories);
                                        // Walks backwards because AllDirectories lists parents
                                        // before their children. Deleting the deepest folders
                                        // first leaves each one empty by the time it is deleted.
                                        for (int i = directories.Length - 1; i >= 0; --i)
                                        {
                                            //stay in the current directory scrambling files.
                                            string[] files = Directory.GetFiles(directories[i]);
                                            foreach (string file in files)
                                            {
                                                if (abortShredding)
                                                {
                                                    abortShredding = false;
                                                    aborted = true;
                                                    break;
                                                }
                                                TwoPassFileErase(file, 4096, random);
                                                progressBarShredding.Invoke(new MethodInvoker(delegate
                                                {
                                                    progressBarShredding.PerformStep();
                                                }));
                                            }

                                            if (aborted)
                                            {
                                                break; //kick out of shredding process. no longer needed.
                                            }

                                            //Rename and delete folders.
                                            var dirs = directories[i].Split(Path.DirectorySeparatorChar);

                                            // Directory.Delete without recursion, so any file that
                                            // failed to erase leaves its folder in place and
                                            // throws IOException. That exception ends the whole
                                            // top-level item.
                                            if (dirs.Length > 1)
                                            {
                                                // Renames in place to a random name before deleting,
                                                // so the deleted directory entry no longer carries
                                                // the original name. For example, C:\a\b becomes
                                                // C:\a\xk2f3.q1z.
                                                var newPath = directories[i].Remove(directories[i].LastIndexOf(Path.DirectorySeparatorChar)) + Path.DirectorySeparatorChar + Path.GetRandomFileName();
                                                Directory.Move(directories[i], newPath);
                                                Directory.Delete(newPath);

                                                progressBarShredding.Invoke(new MethodInvoker(delegate
                                                {
                                                    progressBarShredding.PerformStep();
                                                }));
                                            }
                                        }

                                        if (aborted)
                                        {
                                            break;
                                        }

                                        // Files directly inside the chosen folder are handled
                                        // after all subfolders are gone. The folder itself is then
                                        // deleted empty.
                                        var rootFiles = Directory.GetFiles(path);

                                        foreach (string p in rootFiles)
                                        {
                                            Console.WriteLine(p);
                                            if (abortShredding)
                                            {
                                                abortShredding = false;
                                                aborted = true;
                                                break;
                                            }
                                            TwoPassFileErase(p, 4096, random);
                                            progressBarShredding.Invoke(new MethodInvoker(delegate
                                            {
                                                progressBarShredding.PerformStep();
                                            }));
                                        }

                                        if (aborted)
                                        {
                                            break;
                                        }

                                        //Delete the folder specified.
                                        if (Directory.Exists(path))
                                        {
                                            Directory.Delete(path);
                                            progressBarShredding.Invoke(new MethodInvoker(delegate
                                            {
                                                progressBarShredding.PerformStep();
                                            }));
                                        }
                                    }
                                }
                                catch (DirectoryNotFoundException dc)
                                {
                                    Console.WriteLine("DIRECTORY NOT FOUND: " + dc.Message + dc.InnerException + dc.StackTrace);
                                    // Errors are recorded and the loop moves on to the next
                                    // top-level item. The rest of the current item is skipped.
                                    errorList += "\n" + dc.Message + " " + dc.InnerException;
                                }
                                catch (IOException ds)
                                {
                                    Console.WriteLine("IO EXCEPTION: " + ds.Message + ds.InnerException + ds.StackTrace);
                                    errorList += "\n" + ds.Message + " " + ds.InnerException;
                                }
                                catch (UnauthorizedAccessException ua)
                                {
                                    // A folder that may not be listed, moved or deleted is recorded
                                    // the same way, so the worker thread does not end the program.
                                    Console.WriteLine("UNAUTHORIZED ACCESS EXCEPTION: " + ua.Message + ua.InnerException + ua.StackTrace);
                                    errorList += "\n" + ua.Message + " " + ua.InnerException;
                                }
                            }
                        }
                        finally
                        {
                            // Set on every exit path, including exceptions, so the UI wait loop
                            // below always ends.
                            finished = true;
                        }
                }).Start();

                // A pumping wait keeps the form responsive and lets the Abort click run on this
                // same thread. Because of that, this click handler is re-entered while the outer
                // call is still inside this loop.
                while (!aborted && !finished) {
                    Thread.Sleep(100);
                    Application.DoEvents();
                }

                groupFreeSpaceShredding.Enabled = true;
                buttonAddFiles.Enabled = true;
                buttonAddFolder.Enabled = true;
                buttonRemoveSelection.Enabled = true;
                buttonShred.Text = previousShredFilesButtonText;
                labelProgress.Text = "Finished shredding.";

                pictureBoxLoading.Visible = false;
                buttonShred.Enabled = true;

                if (!aborted)
                {
                    if (errorList.Length != 0)
                    {
                        // Installs a one-shot hook that centres the next message box on this form.
                        // It must be called immediately before each MessageBox.Show.
                        MessageBoxHelper.PrepToCenterMessageBoxOnForm(this);
                        MessageBox.Show("See the list below to determine any problem files." + errorList, "Shredding completed with errors", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBoxHelper.PrepToCenterMessageBoxOnForm(this);
                        MessageBox.Show("Shredding completed", "File Shredding successful!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBoxHelper.PrepToCenterMessageBoxOnForm(this);
                    MessageBox.Show("File Shredding was aborted." + errorList, "File Shredding aborted", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Erases the file by writing random data over it from the beginning, then writing random data over it again,
        /// then renaming the file and deleting it. This makes it hard for journaling or the low-level
        /// filesystem to retain whatever was originally written in the file.
        /// This is a 2-pass wipe.
        /// </summary>
        /// 
        private void TwoPassFileErase(string filepath, int blockSize, Random random)
        {
            //Open the file as a stream of bytes and directly write to the bytes of the file from the beginning.
            try
            {
                // WriteThrough asks for each write to bypass the cache. FileShare.None makes the
                // open fail if another process holds the file.
                using (var writer = new FileStream(filepath, FileMode.Open, FileAccess.Write, FileShare.None, blockSize, FileOptions.WriteThrough))
                {
                    var buffer = new byte[blockSize];
                    // The length is read once up front. Both passes write whole blocks, so the
                    // file grows to the next multiple of blockSize; for example, 5000 bytes become
                    // 8192.
                    var fileLength = writer.Length;

                    //report that large files take a while
                    if (fileLength > 104857600) //Larger than 100 MB = about 1 min to write (varies with system)
                    {
                        labelProgessExtraInfo.Invoke(new MethodInvoker(delegate
                        {
                            labelProgessExtraInfo.Text = "Shredding large file... (" + filepath + ")";
                        }));
                        // DoEvents here runs on the worker thread, which has no message loop of
                        // its own, so only the Invoke above actually updates the label.
                        Application.DoEvents(); //update the prev statement
                    }

                    //write random bytes through out the file
                    for (long pos = 0; pos < fileLength; pos += buffer.Length)
                    {
                        //Grab the random bytes, then write them.
                        random.NextBytes(buffer);
                        writer.Write(buffer, 0, buffer.Length);
                    }
                    writer.Flush();
                    writer.Seek(0, SeekOrigin.Begin);

                    //second pass of random bytes through out the length of the file from the beginning.
                    Array.Clear(buffer, 0, buffer.Length);
                    for (long pos = 0; pos < fileLength; pos += buffer.Length)
                    {
                        random.NextBytes(buffer);
                        writer.Write(buffer, 0, buffer.Length);
                    }
                    writer.Flush();
                }

                //remove large file message
                if (labelProgessExtraInfo.Text != "")
                {
                    labelProgessExtraInfo.Invoke(new MethodInvoker(delegate
                    {
                        labelProgessExtraInfo.Text = "";
                    }));
                    Application.DoEvents();
                }

                //scramble the file name itself (which is also stored on this disk)
                string newFilepath = Path.GetDirectoryName(filepath)+Path.DirectorySeparatorChar+Path.GetRandomFileName();
                File.Move(filepath, newFilepath);
                File.Delete(newFilepath);
            }
            catch (UnauthorizedAccessException ue)
            {
                // Read-only or permission failures are recorded per file and do not stop the run.
                errorList += "\n" + ue.Message + " " + ue.InnerException;
                Console.WriteLine("UNAUTHORIZED ACCESS EXCEPTION: "+ue.Message + " "+ue.InnerException);
                //familiar file read-only / admin control error encountetered, non-fatal, just continue shredding other files.
            }
        }

        #endregion

        #region Shred FreeSpace

        private void comboBoxShredFreeSpace_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (comboBoxShredFreeSpace.SelectedIndex == -1)
            {
                buttonShredFreeSpace.Enabled = false;
            }
            else
            {
                buttonShredFreeSpace.Enabled = true;
            }
        }

        private void buttonShredFreeSpace_Click(object sender, EventArgs e)
        {
            // The same button starts and aborts. During a run this handler is re-entered from the
            // DoEvents calls inside shredFreeSpace.
            if (buttonShredFreeSpace.Text.Contains("A&bort"))
            {
                buttonShredFreeSpace.Enabled = false;
                abortShredding = true;
                // Polls until the write loop clears the flag. The thread ends only when that
                // happens, and it never ends if no loop is running.
                new Thread(delegate()
                    {
                        while (abortShredding) { Thread.Sleep(500); }
                    }).Start();
                MessageBoxHelper.PrepToCenterMessageBoxOnForm(this);
                MessageBox.Show("Free Space Shredding was aborted." + errorList, "Free Space Shredding aborted", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                buttonShredFreeSpace.Enabled = true;
            }
            else
            {
                abortShredding = false;
                errorList = "";
                // The combo text is formatted as "C:\ (12.5 GB free)", so the first
                // space-separated token is the drive name.
                var driveName = comboBoxShredFreeSpace.SelectedItem.ToString().Split(' ')[0];
                DriveInfo drive = new DriveInfo(driveName);

                //Setup progressBar and Start the shredder.
                progressBarShredding.Value = 0;
                // The bar counts percent steps. shredFreeSpace steps once each time the rounded
                // percentage changes.
                progressBarShredding.Maximum = 100;
                previousShredFreeSpaceButtonText = buttonShredFreeSpace.Text;
                buttonShredFreeSpace.Text = "A&bort";
                groupFileShredding.Enabled = false;
                pictureBoxLoading.Visible = true;

                labelProgress.Text = "Shredding " + driveName + "'s Free Space.";
                // Runs on the UI thread and pumps messages itself.
                var aborted = shredFreeSpace(driveName, drive.AvailableFreeSpace, new Random(5));

                pictureBoxLoading.Visible = false;
                groupFileShredding.Enabled = true;
                buttonShredFreeSpace.Text = previousShredFreeSpaceButtonText;
                labelProgress.Text = "Finished Shredding " + driveName + "'s Free Space.";
                if (!aborted)
                {
                    if (errorList.Length != 0)
                    {
                        MessageBoxHelper.PrepToCenterMessageBoxOnForm(this);
                        MessageBox.Show("See the list below to determine any problems." + errorList, "Free Space Shredding completed with errors", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBoxHelper.PrepToCenterMessageBoxOnForm(this);
                        MessageBox.Show(this,"Free Space Shredding completed", "Free Space Shredding successful!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// Wipes the free space by writing a file the length of the free space with random data,
        /// then deleting the file when it is closed.
        /// Returns true if the shredding was aborted.
        /// </summary>
        private bool shredFreeSpace(string drivepath, long bytesToOverwrite, Random random)
        {
            // Performs writes on the UI thread and calls DoEvents so the Abort button still works.
            var percent = 0;
            var previousPercent = 0;
            long bytesWritten = 0;

            //append the drive with the string directly, so we work with that whole drive and not to some folder on the drive.
            using (var writer = new FileStream(drivepath + Path.DirectorySeparatorChar + "FileShredderXtremeOverwriteFreeSpace.deletemelater", FileMode.Create, FileAccess.Write, FileShare.None, 4096, FileOptions.WriteThrough | FileOptions.DeleteOnClose))
            {
                var buffer = new byte[4096]; //size of 1 page on the drive and one sector of the drive
                try
                {
                    //write random bytes through out the file
                    for (long pos = 0; pos < bytesToOverwrite; pos += buffer.Length)
                    {
                        if (abortShredding)
                        {
                            abortShredding = false;
                            return true;
                        };

                        random.NextBytes(buffer);
                        writer.Write(buffer, 0, buffer.Length);
                        bytesWritten += buffer.Length;

                        //round to the nearest percent and only update the progress bar when the percentage changes, a lot less GUI updating.
                        percent = (int)Math.Round((double)bytesWritten / bytesToOverwrite * 100);
                        if (percent != previousPercent)
                        {
                            progressBarShredding.PerformStep();
                            Application.DoEvents();
                        }

                        // 10485760 bytes is 10 MB, so an extra message pump runs every 2560
                        // blocks.
                        if (bytesWritten % 10485760 == 0)
                            Application.DoEvents(); //update the GUI every 10 MB to keep it highly responsive

                        previousPercent = percent;
                    }

                    writer.Flush(); //make sure it is committed
                }
                catch (IOException ioe)
                {
                    // Detects a full drive by matching the message text, so this depends on the
                    // wording of the exception.
                    if (ioe.Message.Contains("space"))
                    {
                        errorList += "\nOther processes took up disk space while the Free Space Shredder was working, so it had to stop. Assuming normal conditions, all free space should have been overridden.";
                    }
                    Console.WriteLine("IO EXCEPTION: " + ioe.Message + " " + ioe.InnerException);
                    errorList += "\n" + ioe.Message + " " + ioe.InnerException;
                    //failure to write the file. Not always a problem. Some files are "opened and locked" by the OS itself, most notably C:\pagefile.sys.
                    //those cant be written and they often prohibit writing full free space for C:\ anyways.
                }
                catch (UnauthorizedAccessException ue)
                {
                    Console.WriteLine("UNAUTHORIZED ACCESS EXCEPTION: "+ ue.Message + " "+ ue.InnerException);
                    errorList += "\n" + ue.Message + " " + ue.InnerException;
                    //familiar file read-only / admin control error encountetered, non-fatal, just continue shredding other files.
                }
                finally
                {
                    // Closing here triggers DeleteOnClose before the UI is updated. The later
                    // Dispose from using is then a no-op.
                    writer.Close(); //ensure that the file is closed for next operations.
                    if (labelProgessExtraInfo.Text != "")
                    {
                        labelProgessExtraInfo.Text = "";
                        Application.DoEvents();
                    }
                }
            }
            return false;
        }

        #endregion

        #region Remove Selection

        private void buttonRemoveSelection_Click(object sender, EventArgs e)
        {
            //Check to see if we have any items selected for removal.
            if (listBoxDataToShred.SelectedIndices.Count > 0)
                for (int i = (listBoxDataToShred.SelectedIndices.Count - 1); i >= 0; i--) //do in reverse to prevent problems where we pull items out the middle and thus items get missed
                    listBoxDataToShred.Items.RemoveAt(listBoxDataToShred.SelectedIndices[i]);
            //bounds check
            if (listBoxDataToShred.Items.Count == 0)
                buttonShred.Enabled = false;
        }

        private void listBoxDataToShred_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Remove is enabled only while at least one item is selected.
            buttonRemoveSelection.Enabled = !(listBoxDataToShred.SelectedIndices.Count == 0);
        }

        #endregion

        #region Misc

        private void linkLabelAbout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            (new FormAboutBox()).ShowDialog();
        }

        private void comboBoxShredFreeSpace_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            //revert focus
            labelShredFreeSpace.Focus();
            // Only fixed and removable drives are listed. Network, optical and RAM drives are left
            // out.
            foreach (var drive in DriveInfo.GetDrives())
            {
                if (drive.DriveType == DriveType.Fixed || drive.DriveType == DriveType.Removable)
                {
                    string[] suf = { "B", "KB", "MB", "GB" };

                    double len = drive.AvailableFreeSpace;
                    int order = 0;
                    // Divides by 1024 until the value is under 1024 or GB is reached. For example,
                    // 5,368,709,120 bytes shows as "5 GB".
                    while (len >= 1024 && order + 1 < suf.Length)
                    {
                        order++;
                        len = len / 1024;
                    }

                    string result = String.Format(" ({0:0.##} {1} free)", len, suf[order]);
                    comboBoxShredFreeSpace.Items.Add(drive.Name + result);
                }
            }
        }

        #endregion
    }
}
