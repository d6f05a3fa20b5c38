/*
 * Unpacks an embedded zip of modules into a TEMP folder when the form is built, then, once the
 * user picks an installation folder, shows one checkbox per module DLL under four file-name
 * prefixes and ticks those already in that folder. Only after that pre-ticking does the Loaded
 * flag let checkbox changes be queued in the install and remove lists. The install button copies
 * every file sharing a queued module's name prefix into the installation, then runs the copied
 * ProRegCmd.exe with -r and deletes it. Extraction must come before any checkbox building, since
 * both the checkboxes and the copied files come from _tempPath.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Diagnostics;

namespace ProfileModuleManager
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Picks both the group box CreateCheckBoxes fills and the file-name prefix it searches
        /// for.
        /// </summary>
        private enum ModuleNamelist
        {
            T1,
            T2,
            T3,
            FX
        }
        /// <summary>
        /// Stays false while checkboxes are built and pre-ticked, so ticks set by
        /// FindModuleAndCheck are not queued for install.
        /// </summary>
        private bool Loaded = false;
        /// <summary>
        /// Extraction target; checkbox building and module copying both read their files from here.
        /// </summary>
        private string _tempPath = System.Environment.GetEnvironmentVariable("TEMP") + @"\modules";
        private string _zipPath = System.Environment.GetEnvironmentVariable("TEMP") + @"\ProMod.zip";
        /// <summary>
        /// Entries are checkbox names, i.e. file names with extension such as "T1Alpha.dll", filled
        /// only by CheckedChanged.
        /// </summary>
        private List<string> listModuleToInstall = new List<string>();
        private List<string> listModuleToRemove = new List<string>();

        public Form1()
        {
            InitializeComponent();
            // Runs once per form, so the extracted files exist before any folder is chosen.
            ExtractZip();

        }

        /// <summary>
        /// Replaces the group's contents with a fresh flow panel. Each checkbox is named with the
        /// file name including extension, e.g. "T1Alpha.dll", so FindModuleAndCheck can find it by
        /// the installed file's name, while its text drops the extension, giving "T1Alpha".
        /// </summary>
        private void CreateCheckBoxes(ModuleNamelist moduleGroup)
        {
            string checkboxText = "";
            string searchPattern = "";
            FlowLayoutPanel flowpanel = new FlowLayoutPanel() { FlowDirection = FlowDirection.TopDown, Dock = DockStyle.Fill };

            switch (moduleGroup)
            {
                case ModuleNamelist.T1:
                    searchPattern = "T1*.dll";
                    groupBoxT1.Controls.Clear();
                    groupBoxT1.Controls.Add(flowpanel);
                    break;
                case ModuleNamelist.T2:
                    searchPattern = "T2*.dll";
                    groupBoxT2.Controls.Clear();
                    groupBoxT2.Controls.Add(flowpanel);
                    break;
                case ModuleNamelist.T3:
                    searchPattern = "T3*.dll";
                    groupBoxT3.Controls.Clear();
                    groupBoxT3.Controls.Add(flowpanel);
                    break;
                case ModuleNamelist.FX:
                    searchPattern = "FX*.dll";
                    groupBoxFx.Controls.Clear();
                    groupBoxFx.Controls.Add(flowpanel);
                    break;
            }

            string[] files = System.IO.Directory.GetFiles(_tempPath, searchPattern);
            //Create a checkbox for each available module
            foreach (string f in files)
            {
                // Paths containing "adapter" in any casing get no checkbox; FindModuleAndCheck
                // skips the same files, so both sides agree.
                if (!f.ToLower().Contains("adapter"))
                {
                    checkboxText = Path.GetFileNameWithoutExtension(f);
                    CheckBox checkbox = new CheckBox();
                    checkbox.Name = Path.GetFileName(f);
                    // Subscribed before any ticking, so the pre-ticking in FindModuleAndCheck also
                    // raises this handler and relies on Loaded being false.
                    checkbox.CheckedChanged += CheckedChanged;
                    checkbox.Text = checkboxText;
                    flowpanel.Controls.Add(checkbox);
                }
            }
        }

        private void LoadZipContent()
        {
            // Each call rebuilds only its own group, so the order of the four calls does not
            // matter.
            CreateCheckBoxes(ModuleNamelist.T1);
            CreateCheckBoxes(ModuleNamelist.T2);
            CreateCheckBoxes(ModuleNamelist.T3);
            CreateCheckBoxes(ModuleNamelist.FX);
        }

        /// <summary>
        /// Clears old extracted files first because ExtractToDirectory throws when a target file
        /// already exists; any failure here is shown, and the module lists stay empty or partial.
        /// </summary>
        private void ExtractZip()
        {
            try
            {
                if (Directory.Exists(_tempPath))
                {
                    System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(_tempPath);
                    // Only top-level files are deleted; anything in subfolders of _tempPath is
                    // left in place.
                    foreach (System.IO.FileInfo file in di.GetFiles())
                    {
                        file.Delete();
                    }
                }
                else
                    Directory.CreateDirectory(_tempPath);

                // The bytes are written out to _zipPath because ZipFile.ExtractToDirectory reads
                // from a file path.
                byte[] compressedBytes = ProfileModuleManager.Properties.Resources.ProMod;

                using (Stream stream = new MemoryStream(compressedBytes))
                {

                    // FileMode.Create overwrites a ProMod.zip left by an earlier run.
                    using (FileStream compressedFileStream = new FileStream(_zipPath, FileMode.Create))
                    {
                        // On a MemoryStream a single Read of the full length moves Position to the
                        // end, so the loop body runs once.
                        while (stream.Position < stream.Length)
                        {
                            byte[] buffer = new byte[stream.Length];
                            stream.Read(buffer, 0, (int)stream.Length);
                            compressedFileStream.Write(buffer, 0, (int)stream.Length);
                        }
                    }

                    stream.Close();
                    //Extract all files 
                    System.IO.Compression.ZipFile.ExtractToDirectory(_zipPath, _tempPath);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Requires the checkboxes to exist first. Controls.Find searches all nested controls for a
        /// checkbox whose name equals the installed file name; installed files with no matching
        /// checkbox are ignored.
        /// </summary>
        private void FindModuleAndCheck(string moduleType)
        {
            //Find module in existing ProFile installation and check the checkbox
            string[] files = System.IO.Directory.GetFiles(txtLocation.Text, moduleType);
            foreach (string f in files)
            {
                if (!f.ToLower().Contains("adapter"))
                {
                    string modulename = Path.GetFileName(f);
                    CheckBox foundControl = this.Controls.Find(modulename, true).FirstOrDefault() as CheckBox;
                    if (foundControl != null)
                    {
                        foundControl.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Cancelling the dialog leaves the path empty and no module ticked for install, and returns
        /// before anything is reloaded.
        /// </summary>
        private void cmdLoadModuleInfo_Click(object sender, EventArgs e)
        {
            // Resets the path, the flag and both lists before the dialog, so nothing from an
            // earlier folder carries over.
            txtLocation.Text = "";
            Loaded = false;
            listModuleToInstall.Clear();
            listModuleToRemove.Clear();
            DialogResult result = folderBrowserDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                txtLocation.Text = folderBrowserDialog1.SelectedPath;
            }
            if (txtLocation.Text == "")
                return;

            // Build, then pre-tick, then set Loaded; only clicks the user makes after this point
            // are queued.
            LoadZipContent();
            FindModuleAndCheck("T1*.dll");
            FindModuleAndCheck("T2*.dll");
            FindModuleAndCheck("T3*.dll");
            FindModuleAndCheck("FX*.dll");
            //Finish Checkbox selection
            Loaded = true;

        }

        /// <summary>
        /// For each queued name the extension is dropped and used as a prefix: "T1Alpha.dll" copies
        /// T1Alpha*.dll and T1Alpha*.frc into the folder and T1Alpha*.man into its Manifests
        /// subfolder, overwriting existing files. An empty install list does nothing. On an error
        /// the message is shown, and files copied before it stay copied.
        /// </summary>
        private void cmdInstallModules_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                string sourceFile = _tempPath + @"\ProRegCmd.exe";
                if (listModuleToInstall.Count > 0)
                {
                    //The Selection for Installation exists
                    string destinationFile = "";
                    foreach (string f in listModuleToInstall)
                    {
                        //Copy program files to ProFile Installation
                        string wfilter = Path.GetFileNameWithoutExtension(f) + "*.dll";
                        string[] filesToCopy = System.IO.Directory.GetFiles(_tempPath, wfilter);
                        foreach (string fmod in filesToCopy)
                        {
                            destinationFile = txtLocation.Text + @"\" + Path.GetFileName(fmod);
                            File.Copy(fmod, destinationFile, true);
                        }
                        //Copy Config files to ProFile Installation
                        wfilter = Path.GetFileNameWithoutExtension(f) + "*.frc";
                        filesToCopy = System.IO.Directory.GetFiles(_tempPath, wfilter);
                        foreach (string fmod in filesToCopy)
                        {
                            destinationFile = txtLocation.Text + @"\" + Path.GetFileName(fmod);
                            File.Copy(fmod, destinationFile, true);
                        }
                        //Copy Manifest files to ProFile Installation
                        wfilter = Path.GetFileNameWithoutExtension(f) + "*.man";
                        filesToCopy = System.IO.Directory.GetFiles(_tempPath, wfilter);
                        foreach (string fmod in filesToCopy)
                        {
                            // File.Copy throws if the Manifests subfolder does not exist, which
                            // lands in the catch below.
                            destinationFile = txtLocation.Text + @"\Manifests\" + Path.GetFileName(fmod);
                            File.Copy(fmod, destinationFile, true);
                        }
                    }
                    // Copy Register Command Program
                    destinationFile = txtLocation.Text + @"\ProRegCmd.exe";
                    File.Copy(sourceFile, destinationFile, true);
                    //Execute ProRegCmd to Register New Modules
                    Process process = new Process();
                    ProcessStartInfo startInfo = new ProcessStartInfo();
                    startInfo.FileName = destinationFile;
                    startInfo.Arguments = "-r";
                    process.StartInfo = startInfo;
                    // Waiting for exit keeps the executable from being in use when it is deleted
                    // on the next line.
                    process.Start();
                    process.WaitForExit();
                    File.Delete(destinationFile);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Restores the cursor whether the install succeeded, failed or had nothing to do.
                this.Cursor = Cursors.Default;

            }

        }


        /// <summary>
        /// Ticking adds the name to the install list and drops it from the remove list; unticking
        /// does the reverse. Tracing check, uncheck, check on "T1Alpha.dll" gives install
        /// [T1Alpha.dll] and remove [], so toggling leaves no duplicates.
        /// </summary>
        private void CheckedChanged(object sender, EventArgs e)
        {
            string controlname = (sender as CheckBox).Name;
            if (Loaded)
            {
                if ((sender as CheckBox).Checked)
                {
                    listModuleToInstall.Add(controlname);
                    //Remove Module from Removal list
                    if (listModuleToRemove.Contains(controlname))
                        listModuleToRemove.Remove(controlname);
                }
                else
                {
                    listModuleToRemove.Add(controlname);
                    //Remove Module from Install list
                    if (listModuleToInstall.Contains(controlname))
                        listModuleToInstall.Remove(controlname);

                }
            }

        }

    }

}
