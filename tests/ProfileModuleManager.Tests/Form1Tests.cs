/*
 * Tests Form1 by calling its private click handlers through reflection, with TEMP pointed at a
 * fresh random folder that holds an install folder. The constructor changes TEMP before it builds
 * Form1, so the modules the form unpacks land under that folder (temp/modules), and Dispose
 * deletes all of it. Click presets the folder browser's path and then answers whatever modal
 * dialog the handler opens from a polling timer. Checkboxes exist only after
 * cmdLoadModuleInfo_Click has run, so each test loads the folder before it calls Tick.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Mono's Windows Forms crashes when two tests use forms at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ProfileModuleManager.Tests
{
    /// <summary>
    /// Drives Form1 through its own handlers, with TEMP pointed at a fresh folder for each test.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        private readonly string temp = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string oldTemp = Environment.GetEnvironmentVariable("TEMP");
        private readonly string install;
        private readonly Form1 form;

        public Form1Tests()
        {
            install = Path.Combine(temp, "install");
            Directory.CreateDirectory(install);
            // This must come before new Form1, or the form would unpack into the real temp folder
            // and the tree would not be deleted.
            Environment.SetEnvironmentVariable("TEMP", temp);
            form = new Form1();
        }

        public void Dispose()
        {
            // The form is disposed before TEMP is restored and the folder is deleted recursively.
            form.Dispose();
            Environment.SetEnvironmentVariable("TEMP", oldTemp);
            Directory.Delete(temp, true);
        }

        private T Field<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private CheckBox[] Boxes(string groupBox)
        {
            // Each control directly inside the group box is treated as a container whose own
            // children are all CheckBoxes. Any other child control would make Cast throw.
            return Field<GroupBox>(groupBox).Controls.Cast<Control>().SelectMany(p => p.Controls.Cast<CheckBox>()).ToArray();
        }

        private void Install(params string[] files)
        {
            // The content is only a marker, so the form sees these files as already installed.
            foreach (string f in files)
                File.WriteAllText(Path.Combine(install, f), "installed");
        }

        /// <summary>
        /// Find searches the whole tree by Name, and Single needs exactly one match. A box's Name
        /// is the file name, such as "T2Schedules.dll", while its Text drops the extension.
        /// </summary>
        private void Tick(string module, bool ticked)
        {
            ((CheckBox)form.Controls.Find(module, true).Single()).Checked = ticked;
        }

        /// <summary>
        /// Calls a handler of Form1; a dialog it opens is answered from a timer. Returns the text of a
        /// message box it showed, or null.
        /// </summary>
        private string Click(string handler, DialogResult answer = DialogResult.OK)
        {
            string message = null;
            // With this preset, an OK answer to the folder browser picks the install folder.
            Field<FolderBrowserDialog>("folderBrowserDialog1").SelectedPath = install;
            using (Timer timer = new Timer() { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The timer ticks on the message loop of the modal dialog, so polling every
                    // 100 ms finds the dialog once it is shown. The timer is stopped after the
                    // first dialog, so only one dialog is answered per call.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Visible);
                    if (dialog == null)
                        return;
                    timer.Stop();
                    // A dialog without this field, such as the folder browser, leaves message
                    // null.
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    message = text == null ? null : (string)text.GetValue(dialog);
                    dialog.DialogResult = answer;
                };
                timer.Start();
                // Invoke returns only after the modal dialog closes, so message has been set by
                // the time it is returned.
                typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
            }
            return message;
        }

        [Fact]
        public void StartUnpacksTheArchiveAgainOverTheLeftOvers()
        {
            string unpacked = Path.Combine(temp, "modules", "T1Rental.dll");
            Assert.True(File.Exists(unpacked));
            File.Delete(unpacked);

            // Building a second form unpacks the archive again, which restores the deleted file.
            new Form1().Dispose();

            Assert.True(File.Exists(unpacked));
        }

        [Fact]
        public void ChoosingTheFolderListsBundledModulesAndTicksInstalledOnes()
        {
            Install("T1Rental.dll", "T1RentalAdapter.dll");

            Click("cmdLoadModuleInfo_Click");

            Assert.Equal(install, Field<TextBox>("txtLocation").Text);
            // The order of boxes in the T1 group is not fixed, so the names are sorted.
            Assert.Equal(new[] { "T1Medical.dll", "T1Rental.dll" }, Boxes("groupBoxT1").Select(b => b.Name).OrderBy(n => n));
            Assert.Equal(new[] { "T2Schedules.dll" }, Boxes("groupBoxT2").Select(b => b.Name));
            Assert.Equal(new[] { "T3Trusts.dll" }, Boxes("groupBoxT3").Select(b => b.Name));
            Assert.Equal(new[] { "FXExchange.dll" }, Boxes("groupBoxFx").Select(b => b.Name));
            Assert.Equal(new[] { "T1Rental" }, new[] { "groupBoxT1", "groupBoxT2", "groupBoxT3", "groupBoxFx" }
                .SelectMany(Boxes).Where(b => b.Checked).Select(b => b.Text));
        }

        [Fact]
        public void CancellingTheFolderDialogLeavesThePathEmpty()
        {
            Click("cmdLoadModuleInfo_Click", DialogResult.Cancel);

            Assert.Equal("", Field<TextBox>("txtLocation").Text);
            Assert.Empty(Field<GroupBox>("groupBoxT1").Controls);

            // Ticks made in a folder chosen before the cancel give Add Module nothing to copy.
            Click("cmdLoadModuleInfo_Click");
            Tick("T2Schedules.dll", true);
            Click("cmdLoadModuleInfo_Click", DialogResult.Cancel);

            // A null result means no message box appeared.
            Assert.Null(Click("cmdInstallModules_Click"));
            Assert.Empty(Directory.GetFiles(install));
        }

        [Fact]
        public void AddModuleCopiesNewlyTickedModulesAndRegistersThem()
        {
            Install("T1Rental.dll", "T1RentalAdapter.dll");
            Directory.CreateDirectory(Path.Combine(install, "Manifests"));
            Click("cmdLoadModuleInfo_Click");
            Tick("T2Schedules.dll", true);
            Tick("FXExchange.dll", true);

            Assert.Null(Click("cmdInstallModules_Click"));

            foreach (string module in new[] { "T2Schedules", "FXExchange" })
            {
                Assert.True(File.Exists(Path.Combine(install, module + ".dll")));
                Assert.True(File.Exists(Path.Combine(install, module + "Adapter.dll")));
                Assert.True(File.Exists(Path.Combine(install, module + ".frc")));
                Assert.True(File.Exists(Path.Combine(install, "Manifests", module + ".man")));
            }
            // The module that was already installed is ticked at load and not copied again.
            Assert.False(File.Exists(Path.Combine(install, "T1Rental.frc")));
            // Registered.txt lists every non-adapter .dll in the folder in sorted order, including
            // T1Rental, which was already present.
            Assert.Equal(new[] { "FXExchange.dll", "T1Rental.dll", "T2Schedules.dll" }, File.ReadAllLines(Path.Combine(install, "Registered.txt")));
            Assert.False(File.Exists(Path.Combine(install, "ProRegCmd.exe")));
        }

        [Fact]
        public void AddModuleSkipsUntickedBoxesAndRunsNothingWithoutNewTicks()
        {
            Directory.CreateDirectory(Path.Combine(install, "Manifests"));
            Click("cmdLoadModuleInfo_Click");
            Tick("T3Trusts.dll", true);
            Tick("T3Trusts.dll", false);

            Assert.Null(Click("cmdInstallModules_Click"));

            // Ticking and then unticking a box counts as no new tick, so no file is created at
            // all, not even Registered.txt.
            Assert.Empty(Directory.GetFiles(install, "*", SearchOption.AllDirectories));
        }

        [Fact]
        public void AddModuleWithoutManifestsFolderShowsTheFailure()
        {
            Click("cmdLoadModuleInfo_Click");
            Tick("T3Trusts.dll", true);

            string message = Click("cmdInstallModules_Click");

            // The failure names the missing manifest, and registration never runs.
            Assert.Contains("T3Trusts.man", message);
            Assert.False(File.Exists(Path.Combine(install, "Registered.txt")));
        }
    }
}
