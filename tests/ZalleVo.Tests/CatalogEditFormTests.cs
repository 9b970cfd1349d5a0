/*
 * Drives CatalogEditForm through its real controls. Each test writes module files and a Shift_JIS
 * catalog into a fresh temp folder, opens the editor the way MainForm does, and then works the
 * grid, buttons, context menus and drag events, reaching protected On handlers by reflection.
 * xUnit creates a new class instance for each test, so the constructor makes the folder and
 * Dispose removes it around every test. Parallel runs are turned off for the whole assembly, so
 * these tests, which show forms, run one at a time.
 */
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ZalleVo.Tests
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using Xunit;

    public class CatalogEditFormTests : IDisposable
    {
        /// <summary>
        /// A random name under the temp path gives each test instance its own folder.
        /// </summary>
        private readonly string m_strFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public CatalogEditFormTests()
        {
            // The modules subfolder matches the savepath that Open writes into the catalog, and
            // Module puts files there; entries without a file there are not listed.
            Directory.CreateDirectory(Path.Combine(this.m_strFolder, "modules"));
        }

        public void Dispose()
        {
            foreach (string str in Directory.GetFiles(this.m_strFolder, "*", SearchOption.AllDirectories))
            {
                // One test marks a module ReadOnly, and a recursive Directory.Delete fails on
                // read-only files, so every attribute is reset first.
                File.SetAttributes(str, FileAttributes.Normal);
            }
            Directory.Delete(this.m_strFolder, true);
        }

        /// <summary>
        /// Writes a module file into the save-path folder and returns its path.
        /// </summary>
        private string Module(string strName)
        {
            string str = Path.Combine(this.m_strFolder, "modules", strName);
            // Content includes the file name, so any two modules differ in content.
            File.WriteAllText(str, "module " + strName);
            return str;
        }

        private static string Entry(string strFile, string strChecksum)
        {
            // The values are fixed except for the file name and checksum. Tests derive variants
            // with Replace; for example, Replace("yes", "no") turns off the title disp, copytowork
            // and reset together.
            return "<list><title disp=\"yes\">" + strFile + " title</title><module attr=\"r\">" + strFile + "</module><version>1.2.3</version>"
                + "<comparison>VERSIONUP</comparison><type>cab</type><destination>bin</destination><copytowork>yes</copytowork>"
                + "<execution>no</execution><parameter>-q</parameter><deleted>no</deleted><reset>yes</reset><checksum>" + strChecksum + "</checksum></list>";
        }

        /// <summary>
        /// Writes a catalog with the given entries and opens it in the editor as MainForm does.
        /// </summary>
        private CatalogEditForm Open(params string[] entries)
        {
            // In these tests, savepath "modules" points at the subfolder next to this catalog.
            string strCatalog = Path.Combine(this.m_strFolder, "catalog.xml");
            // Written in Shift_JIS to match its declaration, so the Japanese title survives the
            // read and becomes the form text.
            File.WriteAllText(strCatalog, "<?xml version=\"1.0\" encoding=\"shift_jis\"?><ModuleIdentities><identities><title>リリース</title>"
                + "<savepath>modules</savepath><version>2.0.0</version><date>20200101</date></identities><release>"
                + string.Concat(entries) + "</release></ModuleIdentities>", Encoding.GetEncoding("shift_jis"));
            CatalogEditForm form = new CatalogEditForm();
            // Setting CatalogFile loads the catalog and fills the grid, as in MainForm; an
            // unreadable catalog throws here.
            form.CatalogFile = strCatalog;
            // The form is shown so handles exist and PerformClick, selection and CurrentCell act
            // as they do at run time.
            form.Show();
            return form;
        }

        private static DataGridView Grid(Form form)
        {
            // Searches all nested controls and takes the first match; this throws if the grid is
            // not found.
            return (DataGridView)form.Controls.Find("dataGridObjectView", true)[0];
        }

        private static void Click(Form form, string strButton)
        {
            ((Button)form.Controls.Find(strButton, true)[0]).PerformClick();
        }

        /// <summary>
        /// Raises a drag event on the grid as Windows Forms does for files dragged over it.
        /// </summary>
        private static DragEventArgs Drag(DataGridView grid, string strEvent, params string[] files)
        {
            // The effect starts at None, so a test can read back the effect the DragEnter handler
            // chose.
            DragEventArgs e = new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
            // Calls the protected OnDragEnter or OnDragDrop virtual method on the grid, which
            // raises the event the form handles.
            typeof(Control).GetMethod("On" + strEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { e });
            return e;
        }

        [Fact]
        public void OpeningACatalogListsTheModulesFoundInItsSavePath()
        {
            this.Module("a.exe");
            // missing.dll has no file in the save path, so only a.exe gets a row.
            using (CatalogEditForm form = this.Open(Entry("a.exe", ""), Entry("missing.dll", "")))
            {
                DataGridView grid = Grid(form);
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("a.exe", grid["FileName", 0].Value);
                Assert.Equal("リリース", form.Text);
            }
        }

        [Fact]
        public void DeleteKeyClearsSelectedTextCellsAndLeavesCheckBoxes()
        {
            this.Module("a.exe");
            using (CatalogEditForm form = this.Open(Entry("a.exe", "")))
            {
                DataGridView grid = Grid(form);
                grid.ClearSelection();
                // ModuleNameDisp is a check box, true from disp="yes"; ModuleName is a text cell.
                grid["ModuleNameDisp", 0].Selected = true;
                grid["ModuleName", 0].Selected = true;
                // The grid has no real keyboard focus in a test, so its key handler is called
                // directly.
                typeof(DataGridView).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new KeyEventArgs(Keys.Delete) });
                Assert.Equal("", grid["ModuleName", 0].Value);
                Assert.Equal(true, grid["ModuleNameDisp", 0].Value);
            }
        }

        [Fact]
        public void GetTimeFillsTheDateOfSelectedRowsFromTheModuleFile()
        {
            // Only a.exe gets a known time; b.exe's time must not be copied.
            File.SetLastWriteTime(this.Module("a.exe"), new DateTime(2020, 1, 2, 3, 4, 5));
            this.Module("b.exe");
            using (CatalogEditForm form = this.Open(Entry("a.exe", ""), Entry("b.exe", "")))
            {
                DataGridView grid = Grid(form);
                grid.ClearSelection();
                // Selecting one cell is enough to mark row 0 as selected for the menu command.
                grid["Version", 0].Selected = true;
                grid.Columns["Date"].ContextMenuStrip.Items["GetTimeMenuItem"].PerformClick();
                // The expected text uses the current culture's DateTime.ToString format; row 1 was
                // not selected and keeps a null date.
                Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5).ToString(), grid["Date", 0].Value);
                Assert.Null(grid["Date", 1].Value);
            }
        }

        [Fact]
        public void OkWritesTheCatalogBackInShiftJis()
        {
            this.Module("a.cab");
            this.Module("b.exe");
            // b.exe's entry becomes disp no, copytowork no, reset no, VERSIONDOWN, an empty type
            // and an empty attr, to check that each off or empty value writes back as such.
            string strOther = Entry("b.exe", "").Replace("yes", "no").Replace("VERSIONUP", "VERSIONDOWN").Replace("cab</type>", "</type>").Replace("attr=\"r\"", "attr=\"\"");
            using (CatalogEditForm form = this.Open(Entry("a.cab", "old"), strOther))
            {
                // OK writes the file; the using then disposes the form before the file is read
                // back.
                Click(form, "btnOK");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            string strCatalog = Path.Combine(this.m_strFolder, "catalog.xml");
            Assert.StartsWith("<?xml version=\"1.0\" encoding=\"shift_jis\"?>", File.ReadAllText(strCatalog, Encoding.GetEncoding("shift_jis")));
            ModuleIdentities catalog;
            using (StreamReader reader = new StreamReader(strCatalog, Encoding.GetEncoding("shift_jis")))
            {
                catalog = (ModuleIdentities)new XmlSerializer(typeof(ModuleIdentities)).Deserialize(reader);
            }
            // The catalog's own date 20200101 is replaced by today's date in yyyyMMdd format.
            Assert.Equal("リリース|modules|2.0.0|" + DateTime.Now.ToString("yyyyMMdd"), string.Join("|", catalog.identities.title, catalog.identities.savepath, catalog.identities.version, catalog.identities.date));
            // Each entry is flattened in a fixed field order, so one assert checks every field and
            // the entry order.
            string[] rows = Array.ConvertAll(catalog.release, l => string.Join("|", l.module.Value, l.title.Value, l.title.disp, l.module.attr, l.version, l.comparison, l.type, l.destination, l.copytowork, l.execution, l.parameter, l.deleted, l.reset, l.checksum));
            // a.cab's checksum "old" comes back as a new 32-digit hex value, while b.exe's empty
            // checksum stays empty.
            Assert.Equal(new[] { "a.cab|a.cab title|yes|r|1.2.3|VERSIONUP|cab|bin|yes|no|-q|no|yes|515745C44F528BE1E687EC6CBF75F887", "b.exe|b.exe title|no||1.2.3|VERSIONDOWN||bin|no|no|-q|no|no|" }, rows);
        }

        [Fact]
        public void RowCheckMarksMissingValuesUntilTheyAreFixed()
        {
            this.Module("a.exe");
            // The entry has an empty title, version 1.2 and an empty destination; the grid's
            // ModuleName column holds the title text.
            using (CatalogEditForm form = this.Open(Entry("a.exe", "").Replace("a.exe title", "").Replace("1.2.3", "1.2").Replace(">bin<", "><")))
            {
                DataGridView grid = Grid(form);
                Assert.NotEmpty(grid.Rows[0].ErrorText);
                Assert.NotEmpty(grid["ModuleName", 0].ErrorText);
                Assert.NotEmpty(grid["Version", 0].ErrorText);
                Assert.NotEmpty(grid["DstHTPath", 0].ErrorText);
                // The file exists, so FileName has no error.
                Assert.True(string.IsNullOrEmpty(grid["FileName", 0].ErrorText));
                grid["ModuleName", 0].Value = "A";
                grid["Version", 0].Value = "1.2.4";
                grid["DstHTPath", 0].Value = "bin";
                // Ending an edit on the row makes the check run again; only then are the errors
                // expected to be empty.
                grid.CurrentCell = grid["Version", 0];
                grid.BeginEdit(false);
                grid.EndEdit();
                Assert.Equal("", string.Concat(grid.Rows[0].ErrorText, grid["ModuleName", 0].ErrorText, grid["Version", 0].ErrorText, grid["DstHTPath", 0].ErrorText));
            }
        }

        [Fact]
        public void CancelWithNoChangesClosesWithCancel()
        {
            // An empty release list still opens, with no rows.
            using (CatalogEditForm form = this.Open())
            {
                Click(form, "btnCancel");
                Assert.Equal(DialogResult.Cancel, form.DialogResult);
            }
        }

        [Fact]
        public void DroppedModulesAreAddedOnceAndSelected()
        {
            this.Module("a.exe");
            string strListed = this.Module("b.exe");
            string strCab = this.Module("new.cab");
            // The read-only flag is expected to show as true in the ReadOnly column of the added
            // row.
            File.SetAttributes(strCab, FileAttributes.ReadOnly);
            string strText = this.Module("new.txt");
            using (CatalogEditForm form = this.Open(Entry("a.exe", ""), Entry("b.exe", "").Replace(">bin<", ">lib<")))
            {
                DataGridView grid = Grid(form);
                // A folder in the dragged set makes the whole drag rejected, even though it also
                // holds a file.
                Assert.Equal(DragDropEffects.None, Drag(grid, "DragEnter", strText, this.m_strFolder).Effect);
                Assert.Equal(DragDropEffects.Copy, Drag(grid, "DragEnter", strText, strCab).Effect);
                // b.exe is already listed, so it is selected but not added again; the two new
                // files are appended in drop order.
                Drag(grid, "DragDrop", strListed, strCab, strText);
                Assert.Equal(4, grid.Rows.Count);
                // The new cab gets its name as module name, Version Up and CAB. It also gets lib,
                // which is b.exe's destination and not a.exe's bin.
                Assert.Equal("new.cab|new.cab|True|Version Up|CAB|lib|True", string.Join("|", grid["FileName", 2].Value, grid["ModuleName", 2].Value, grid["ReadOnly", 2].Value, grid["VerupWay", 2].Value, grid["Kind", 2].Value, grid["DstHTPath", 2].Value, grid.Rows[2].Selected));
                Assert.Equal("new.txt|False|lib|True", string.Join("|", grid["FileName", 3].Value, grid["ReadOnly", 3].Value, grid["DstHTPath", 3].Value, grid.Rows[3].Selected));
                Assert.NotEqual("CAB", grid["Kind", 3].Value);
                Assert.False(grid.Rows[0].Selected);
                // After the drop, every dropped file's row is selected, including the row that
                // already existed, and other rows are not.
                Assert.True(grid.Rows[1].Selected);
            }
        }

        [Fact]
        public void Md5FillsTheSelectedRowsWithTheModuleFileHash()
        {
            this.Module("a.exe");
            this.Module("b.exe");
            using (CatalogEditForm form = this.Open(Entry("a.exe", ""), Entry("b.exe", "")))
            {
                DataGridView grid = Grid(form);
                grid.ClearSelection();
                // Only row 0 is selected; row 1 keeps the empty checksum from its entry.
                grid["Version", 0].Selected = true;
                grid.Columns["MD5"].ContextMenuStrip.Items["MD5StripMenuItem"].PerformClick();
                Assert.Equal("193F898176AD55091816117BF56BDFDC", grid["MD5", 0].Value);
                Assert.Equal("", grid["MD5", 1].Value);
            }
        }

        [Fact]
        public void MoveSwapsARowWithItsNeighbourAndTheSelectionFollows()
        {
            this.Module("a.exe");
            this.Module("b.exe");
            using (CatalogEditForm form = this.Open(Entry("a.exe", ""), Entry("b.exe", "")))
            {
                DataGridView grid = Grid(form);
                // Setting CurrentCell selects row 1, which becomes the row to move.
                grid.CurrentCell = grid["FileName", 1];
                Click(form, "btnMoveUp");
                // The whole row moves, so the title text follows its file, and both the current
                // row and the selection move with it.
                Assert.Equal("b.exe|b.exe title|a.exe|0|True", string.Join("|", grid["FileName", 0].Value, grid["ModuleName", 0].Value, grid["FileName", 1].Value, grid.CurrentRow.Index, grid.Rows[0].Selected));
                // Row 0 is already at the top, so a second move up changes nothing.
                Click(form, "btnMoveUp");
                Assert.Equal("b.exe|a.exe|0", string.Join("|", grid["FileName", 0].Value, grid["FileName", 1].Value, grid.CurrentRow.Index));
                Click(form, "btnMoveDown");
                Assert.Equal("a.exe|b.exe|1|True", string.Join("|", grid["FileName", 0].Value, grid["FileName", 1].Value, grid.CurrentRow.Index, grid.Rows[1].Selected));
            }
        }

        [Fact]
        public void DeleteRemovesOnlyWholeSelectedRows()
        {
            this.Module("a.exe");
            this.Module("b.exe");
            using (CatalogEditForm form = this.Open(Entry("a.exe", ""), Entry("b.exe", "")))
            {
                DataGridView grid = Grid(form);
                // The menu item is looked up by its name as it stands.
                ToolStripItem item = grid.ContextMenuStrip.Items["DeletelStripMenuItem"];
                grid.ClearSelection();
                grid["Version", 0].Selected = true;
                // Showing the menu runs its opening logic, which sets Available; with only a cell
                // selected, Delete is hidden.
                grid.ContextMenuStrip.Show(grid, Point.Empty);
                Assert.False(item.Available);
                grid.ContextMenuStrip.Close();
                grid.Rows[0].Selected = true;
                // Row 0 is now selected as a whole row, plus one cell in row 1, so Delete becomes
                // available.
                grid["Version", 1].Selected = true;
                grid.ContextMenuStrip.Show(grid, Point.Empty);
                Assert.True(item.Available);
                grid.ContextMenuStrip.Close();
                // Only the whole selected row 0 is removed; row 1, which had just one cell
                // selected, stays.
                Click(form, "btnDeleteItem");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("b.exe", grid["FileName", 0].Value);
            }
        }
}
}
