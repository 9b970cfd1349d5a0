[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ZalleVo.Tests
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;
    using Xunit;

    public class CatalogEditFormTests : IDisposable
    {
        private readonly string m_strFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public CatalogEditFormTests()
        {
            Directory.CreateDirectory(Path.Combine(this.m_strFolder, "modules"));
        }

        public void Dispose()
        {
            foreach (string str in Directory.GetFiles(this.m_strFolder, "*", SearchOption.AllDirectories))
            {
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
            File.WriteAllText(str, "module " + strName);
            return str;
        }

        private static string Entry(string strFile, string strChecksum)
        {
            return "<list><title disp=\"yes\">" + strFile + " title</title><module attr=\"r\">" + strFile + "</module><version>1.2.3</version>"
                + "<comparison>VERSIONUP</comparison><type>cab</type><destination>bin</destination><copytowork>yes</copytowork>"
                + "<execution>no</execution><parameter>-q</parameter><deleted>no</deleted><reset>yes</reset><checksum>" + strChecksum + "</checksum></list>";
        }

        /// <summary>
        /// Writes a catalog with the given entries and opens it in the editor as MainForm does.
        /// </summary>
        private CatalogEditForm Open(params string[] entries)
        {
            string strCatalog = Path.Combine(this.m_strFolder, "catalog.xml");
            File.WriteAllText(strCatalog, "<?xml version=\"1.0\" encoding=\"shift_jis\"?><ModuleIdentities><identities><title>Release</title>"
                + "<savepath>modules</savepath><version>2.0.0</version><date>20200101</date></identities><release>"
                + string.Concat(entries) + "</release></ModuleIdentities>", Encoding.GetEncoding("shift_jis"));
            CatalogEditForm form = new CatalogEditForm();
            form.CatalogFile = strCatalog;
            return form;
        }

        private static DataGridView Grid(Form form)
        {
            return (DataGridView)form.Controls.Find("dataGridObjectView", true)[0];
        }

        [Fact]
        public void OpeningACatalogListsTheModulesFoundInItsSavePath()
        {
            this.Module("a.exe");
            using (CatalogEditForm form = this.Open(Entry("a.exe", ""), Entry("missing.dll", "")))
            {
                DataGridView grid = Grid(form);
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("a.exe", grid["FileName", 0].Value);
                Assert.Equal("Release", form.Text);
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
                grid["ModuleNameDisp", 0].Selected = true;
                grid["ModuleName", 0].Selected = true;
                typeof(DataGridView).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new KeyEventArgs(Keys.Delete) });
                Assert.Equal("", grid["ModuleName", 0].Value);
                Assert.Equal(true, grid["ModuleNameDisp", 0].Value);
            }
        }

        [Fact]
        public void GetTimeFillsTheDateOfSelectedRowsFromTheModuleFile()
        {
            File.SetLastWriteTime(this.Module("a.exe"), new DateTime(2020, 1, 2, 3, 4, 5));
            this.Module("b.exe");
            using (CatalogEditForm form = this.Open(Entry("a.exe", ""), Entry("b.exe", "")))
            {
                DataGridView grid = Grid(form);
                grid.ClearSelection();
                grid["Version", 0].Selected = true;
                grid.Columns["Date"].ContextMenuStrip.Items["GetTimeMenuItem"].PerformClick();
                Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5).ToString(), grid["Date", 0].Value);
                Assert.Null(grid["Date", 1].Value);
            }
        }
    }
}
