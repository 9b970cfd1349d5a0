/*
 * Edits an XML module catalog in a grid dialog and writes it back to the same file. Setting
 * CatalogFile deserializes the catalog into ModuleIdentities and takes its title, save path and
 * version. It then derives the object folder next to the catalog and fills one row for each
 * release whose module file is in that folder. Rows can be added by dropping files or with the add
 * button, which copies outside files into the object folder; rows can also be edited, reordered,
 * deleted, and given a last-write time or an MD5 hash. On OK each row is checked, stored hashes
 * are recomputed and every row is serialized back over the catalog file in Shift_JIS, while Cancel
 * asks before discarding edits.
 */
namespace ZalleVo
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Every method reads and writes grid cells by column name ("FileName", "MD5" and so on). Those
    /// names, set in InitializeComponent, are what the loader, the validator and the saver share,
    /// so renaming a column affects all three.
    /// </summary>
    public class CatalogEditForm : Form
    {
        /// <summary>
        /// Set to true by a grid edit or a row move, and only ever set to true in this class. It
        /// drives the "* " caption marker and the discard prompt in btnCancel_Click.
        /// </summary>
        private bool m_bDirty;
        private IContainer components;
        private Panel panel3;
        private Panel panel2;
        private Button btnCancel;
        private Button btnOK;
        private DataGridView dataGridObjectView;
        private ContextMenuStrip GetMD5ContextMenuStrip;
        private ToolStripMenuItem MD5StripMenuItem;
        private ContextMenuStrip TimeContextMenuStrip;
        private ToolStripMenuItem GetTimeMenuItem;
        private Panel panel1;
        private Label label1;
        private Label label2;
        private Button btnOpenObjectFolder;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem MoveUpStripMenuItem;
        private ToolStripMenuItem MoveDownStripMenuItem;
        private Button btnMoveDown;
        private Button btnMoveUp;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem DeletelStripMenuItem;
        private Button btnDeleteItem;
        private DataGridViewTextBoxColumn FileName;
        private DataGridViewTextBoxColumn ModuleName;
        private DataGridViewCheckBoxColumn ModuleNameDisp;
        private DataGridViewCheckBoxColumn ReadOnly;
        private DataGridViewTextBoxColumn Date;
        private DataGridViewTextBoxColumn Version;
        private DataGridViewComboBoxColumn VerupWay;
        private DataGridViewComboBoxColumn Kind;
        private DataGridViewTextBoxColumn DstHTPath;
        private DataGridViewCheckBoxColumn CopyWork;
        private DataGridViewCheckBoxColumn Execute;
        private DataGridViewTextBoxColumn ExecuteParam;
        private DataGridViewCheckBoxColumn Delete;
        private DataGridViewCheckBoxColumn Reset;
        private DataGridViewTextBoxColumn MD5;
        private Button btnAddItem;
        /// <summary>
        /// Path of the catalog XML that is read on load and overwritten by btnOK_Click.
        /// </summary>
        private string m_strCatalogFile;
        /// <summary>
        /// Catalog title, shown as the window caption and written back unchanged on save.
        /// </summary>
        private string m_strTitle;
        /// <summary>
        /// Catalog savepath, written back unchanged on save and used to build m_strObjectFolder.
        /// </summary>
        private string m_strSavePath;
        /// <summary>
        /// Catalog version, kept only so btnOK_Click can write it back.
        /// </summary>
        private string m_strVersion;
        /// <summary>
        /// The catalog's directory combined with savepath; every FileName in the grid is resolved
        /// against this folder. When savepath is "" because it is missing or could not be read,
        /// Path.Combine returns the catalog's own directory.
        /// </summary>
        private string m_strObjectFolder;

        /// <summary>
        /// All paths and catalog values stay empty strings until CatalogFile is assigned. While the
        /// object folder is "", Directory.Exists in AddModule_Click is false, so the file dialog
        /// keeps its default start folder.
        /// </summary>
        public CatalogEditForm()
        {
            this.m_strCatalogFile = "";
            this.m_strTitle = "";
            this.m_strSavePath = "";
            this.m_strVersion = "";
            this.m_strObjectFolder = "";
            this.InitializeComponent();
        }

        public string CatalogFile
        {
            get
            {
                return this.m_strCatalogFile;
            }
            // The order of these steps matters. The save path must be known before the object
            // folder is built, and the folder must be set before RenewObjectList runs, because it
            // keeps only releases whose file exists there. Each getter parses the file separately
            // and returns "" on failure, and an empty title leaves the designer caption in place.
            set
            {
                this.m_strCatalogFile = value;
                this.m_strTitle = this.GetCatalogName(this.m_strCatalogFile);
                this.m_strSavePath = this.GetCatalogSavePath(this.m_strCatalogFile);
                this.m_strVersion = this.GetCatalogVersion(this.m_strCatalogFile);
                this.m_strObjectFolder = Path.Combine(Path.GetDirectoryName(this.m_strCatalogFile), this.m_strSavePath);
                this.RenewObjectList();
                if (this.m_strTitle != "")
                {
                    this.Text = this.m_strTitle;
                }
            }
        }

        public bool IsDirty
        {
            get
            {
                return this.m_bDirty;
            }
            // Rebuilds the caption from m_strTitle on every set. For example, title "Main" shows
            // "* Main" while dirty and "Main" after setting false; with an empty title the caption
            // becomes "* " or "".
            set
            {
                this.m_bDirty = value;
                if (this.m_bDirty)
                {
                    this.Text = "* " + this.m_strTitle;
                }
                else
                {
                    this.Text = this.m_strTitle;
                }
            }
        }

        /// <summary>
        /// Parses the whole catalog with XmlSerializer and returns identities.version as text. Any
        /// failure, such as a missing file, malformed XML, or a null identities or version reaching
        /// ToString, is caught and yields "".
        /// </summary>
        private string GetCatalogVersion(string strCatalogFilePath)
        {
            try
            {
                ModuleIdentities catalog;
                using (XmlReader input = XmlReader.Create(strCatalogFilePath))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(ModuleIdentities));
                    catalog = (ModuleIdentities)serializer.Deserialize(input);
                }
                return catalog.identities.version.ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Same parse as GetCatalogVersion, returning identities.title, or "" on any failure.
        /// </summary>
        private string GetCatalogName(string strCatalogFilePath)
        {
            try
            {
                ModuleIdentities catalog;
                using (XmlReader input = XmlReader.Create(strCatalogFilePath))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(ModuleIdentities));
                    catalog = (ModuleIdentities)serializer.Deserialize(input);
                }
                return catalog.identities.title.ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Same parse again, returning identities.savepath, the folder relative to the catalog that
        /// holds the module files, or "" on failure.
        /// </summary>
        private string GetCatalogSavePath(string strCatalogFilePath)
        {
            try
            {
                ModuleIdentities catalog;
                using (XmlReader input = XmlReader.Create(strCatalogFilePath))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(ModuleIdentities));
                    catalog = (ModuleIdentities)serializer.Deserialize(input);
                }
                return catalog.identities.savepath.ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Marks missing or malformed required cells with error icons; it changes no values and
        /// does not stop a save. Old error texts are cleared first so a corrected cell loses its
        /// marker. Version is tested twice. A null Version gets only PlzInput. An empty Version
        /// gets PlzInput and then MissFormat, which overwrites it, because "".Split('.') yields a
        /// single part and fails IsCheckVersionStruct.
        /// </summary>
        private void RowDataCheck(int nRowIndex)
        {
            DataGridViewRow row = this.dataGridObjectView.Rows[nRowIndex];
            bool bError = false;
            row.ErrorText = null;
            foreach (DataGridViewCell cell in row.Cells)
            {
                cell.ErrorText = null;
            }
            if ((row.Cells["ModuleName"].Value == null) || string.IsNullOrEmpty(row.Cells["ModuleName"].Value.ToString()))
            {
                row.Cells["ModuleName"].ErrorText = ZalleVo.Properties.Resources.PlzInput;
                bError = true;
            }
            if ((row.Cells["FileName"].Value == null) || string.IsNullOrEmpty(row.Cells["FileName"].Value.ToString()))
            {
                row.Cells["FileName"].ErrorText = ZalleVo.Properties.Resources.PlzInput;
                bError = true;
            }
            if ((row.Cells["Version"].Value == null) || string.IsNullOrEmpty(row.Cells["Version"].Value.ToString()))
            {
                row.Cells["Version"].ErrorText = ZalleVo.Properties.Resources.PlzInput;
                bError = true;
            }
            // The format check runs even after the empty check, so its message wins when both
            // apply.
            if ((row.Cells["Version"].Value != null) && !this.IsCheckVersionStruct(row.Cells["Version"].Value.ToString()))
            {
                row.Cells["Version"].ErrorText = ZalleVo.Properties.Resources.MissFormat;
                bError = true;
            }
            if ((row.Cells["DstHTPath"].Value == null) || string.IsNullOrEmpty(row.Cells["DstHTPath"].Value.ToString()))
            {
                row.Cells["DstHTPath"].ErrorText = ZalleVo.Properties.Resources.HTInstallPath;
                bError = true;
            }
            // The row-level text summarises that at least one cell in this row failed a check.
            if (bError)
            {
                row.ErrorText = ZalleVo.Properties.Resources.MissMustInput;
            }
        }

        /// <summary>
        /// Shows validation errors without blocking, refreshes the stored hashes, then rebuilds a
        /// ModuleIdentities from the grid in row order and overwrites m_strCatalogFile. The (bool)
        /// casts on the check columns rely on each check cell holding a bool, which AddObjectList
        /// sets for every row it adds.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in this.dataGridObjectView.Rows)
            {
                this.RowDataCheck(row.Index);
            }
            this.RecalcChecksum();
            DateTime now = DateTime.Now;
            // The catalog date is year, month and day formatted D4, D2, D2; for example, month 3
            // and day 5 end the string in "0305".
            string strTime = string.Format("{0:D4}{1:D2}{2:D2}", now.Year, now.Month, now.Day);
            ModuleIdentities catalog = new ModuleIdentities();
            catalog.identities = new ModuleIdentitiesIdentities();
            catalog.identities.title = this.m_strTitle;
            catalog.identities.savepath = this.m_strSavePath;
            catalog.identities.version = this.m_strVersion;
            catalog.identities.date = strTime;
            ArrayList list = new ArrayList();
            foreach (DataGridViewRow row in this.dataGridObjectView.Rows)
            {
                ModuleIdentitiesList item = new ModuleIdentitiesList();
                item.title = new ModuleIdentitiesListTitle();
                item.module = new ModuleIdentitiesListModule();
                item.title.Value = (string)row.Cells["ModuleName"].Value;
                // The grid keeps flags as bools, but the catalog stores them as "yes"/"no".
                // ReadOnly is the exception: it maps to "r" or "".
                if ((bool)row.Cells["ModuleNameDisp"].Value)
                {
                    item.title.disp = "yes";
                }
                else
                {
                    item.title.disp = "no";
                }
                item.module.Value = (string)row.Cells["FileName"].Value;
                if ((bool)row.Cells["ReadOnly"].Value)
                {
                    item.module.attr = "r";
                }
                else
                {
                    item.module.attr = "";
                }
                item.version = (string)row.Cells["Version"].Value;
                // Only the exact combo text "Version Up" gives VERSIONUP. Any other value,
                // including null, gives VERSIONDOWN; this is the reverse of AddObjectList's
                // mapping.
                if (((string)row.Cells["VerupWay"].Value) == "Version Up")
                {
                    item.comparison = "VERSIONUP";
                }
                else
                {
                    item.comparison = "VERSIONDOWN";
                }
                // type is "cab" only when the Kind cell text equals "CAB" exactly; otherwise it is
                // written as "".
                if (((string)row.Cells["Kind"].Value) == "CAB")
                {
                    item.type = "cab";
                }
                else
                {
                    item.type = "";
                }
                item.destination = (string)row.Cells["DstHTPath"].Value;
                if ((bool)row.Cells["CopyWork"].Value)
                {
                    item.copytowork = "yes";
                }
                else
                {
                    item.copytowork = "no";
                }
                if ((bool)row.Cells["Execute"].Value)
                {
                    item.execution = "yes";
                }
                else
                {
                    item.execution = "no";
                }
                item.parameter = (string)row.Cells["ExecuteParam"].Value;
                if ((bool)row.Cells["Delete"].Value)
                {
                    item.deleted = "yes";
                }
                else
                {
                    item.deleted = "no";
                }
                if ((bool)row.Cells["Reset"].Value)
                {
                    item.reset = "yes";
                }
                else
                {
                    item.reset = "no";
                }
                item.checksum = (string)row.Cells["MD5"].Value;
                list.Add(item);
            }
            // Allocates a fresh array, giving each entry its own title and module objects, then
            // copies every field from the collected items; that array becomes catalog.release. An
            // empty grid yields an empty array.
            ModuleIdentitiesList[] releaseArray = new ModuleIdentitiesList[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                releaseArray[i] = new ModuleIdentitiesList();
                releaseArray[i].title = new ModuleIdentitiesListTitle();
                releaseArray[i].module = new ModuleIdentitiesListModule();
            }
            catalog.release = releaseArray;
            for (int i = 0; i < list.Count; i++)
            {
                catalog.release[i].title.Value = ((ModuleIdentitiesList)list[i]).title.Value;
                catalog.release[i].title.disp = ((ModuleIdentitiesList)list[i]).title.disp;
                catalog.release[i].module.Value = ((ModuleIdentitiesList)list[i]).module.Value;
                catalog.release[i].module.attr = ((ModuleIdentitiesList)list[i]).module.attr;
                catalog.release[i].version = ((ModuleIdentitiesList)list[i]).version;
                catalog.release[i].comparison = ((ModuleIdentitiesList)list[i]).comparison;
                catalog.release[i].type = ((ModuleIdentitiesList)list[i]).type;
                catalog.release[i].destination = ((ModuleIdentitiesList)list[i]).destination;
                catalog.release[i].copytowork = ((ModuleIdentitiesList)list[i]).copytowork;
                catalog.release[i].execution = ((ModuleIdentitiesList)list[i]).execution;
                catalog.release[i].parameter = ((ModuleIdentitiesList)list[i]).parameter;
                catalog.release[i].deleted = ((ModuleIdentitiesList)list[i]).deleted;
                catalog.release[i].reset = ((ModuleIdentitiesList)list[i]).reset;
                catalog.release[i].checksum = ((ModuleIdentitiesList)list[i]).checksum;
            }
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                // Output is Shift_JIS with tab indentation, and XmlWriter.Create replaces the
                // existing catalog file.
                settings.Encoding = Encoding.GetEncoding("shift_jis");
                settings.Indent = true;
                settings.IndentChars = "\t";
                using (XmlWriter writer = XmlWriter.Create(this.m_strCatalogFile, settings))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(ModuleIdentities));
                    serializer.Serialize(writer, catalog);
                }
            }
            catch
            {
                // A write failure is reported to the user, and the handler carries on.
                MessageBox.Show(this, ZalleVo.Properties.Resources.MissWriteCatalog, ZalleVo.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Reached after either outcome of the write; it closes the dialog when the form is
            // shown modally.
            base.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Accepts exactly three dot-separated parts, each of which must parse as a double under
        /// the current culture. For example, "1.2.3" passes, "1.2" has only two parts, and "1.a.3"
        /// fails to parse. Empty parts, as in "1..3", also fail because double.Parse rejects "".
        /// </summary>
        private bool IsCheckVersionStruct(string strVersion)
        {
            string[] strArray = strVersion.Split(new char[] { '.' });
            if (strArray.Length != 3)
            {
                return false;
            }
            foreach (string strPart in strArray)
            {
                try
                {
                    double.Parse(strPart);
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// btnCancel carries DialogResult.Cancel from the designer and is the form's CancelButton,
        /// so a click or Escape would close the form. Setting None here keeps the form open when
        /// the user declines to discard edits. Without edits, the form closes without asking.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (this.IsDirty && (MessageBox.Show(this, ZalleVo.Properties.Resources.ExitWithoutSave, ZalleVo.Properties.Resources.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No))
            {
                base.DialogResult = DialogResult.None;
            }
            else
            {
                base.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Loads rows from the catalog on disk and does nothing when the file does not exist.
        /// Unlike the three getters it has no catch, so a parse error propagates out of the
        /// CatalogFile setter. A release whose module file is not in m_strObjectFolder gets no row,
        /// so the next save writes the catalog without it.
        /// </summary>
        private void RenewObjectList()
        {
            if (File.Exists(this.m_strCatalogFile))
            {
                ModuleIdentities catalog;
                using (XmlReader input = XmlReader.Create(this.m_strCatalogFile))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(ModuleIdentities));
                    catalog = (ModuleIdentities)serializer.Deserialize(input);
                }
                if (catalog.release != null)
                {
                    foreach (ModuleIdentitiesList release in catalog.release)
                    {
                        string strModulePath = Path.Combine(this.m_strObjectFolder, release.module.Value.ToString());
                        if (File.Exists(strModulePath))
                        {
                            AddObjectList(release.title.Value, release.title.disp, release.module.Value, release.module.attr, release.version, release.comparison, release.type, release.destination, release.copytowork, release.execution, release.parameter, release.deleted, release.reset, release.checksum);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends one row built from catalog strings. Nulls become "", and flags are compared
        /// case-insensitively against "YES", "R", "VERSIONUP" and "CAB". Any other value maps to
        /// false, "Version Down" or the NotCAB resource, so every check cell receives a bool. The
        /// new row is validated at once, so missing fields are marked immediately.
        /// </summary>
        private void AddObjectList(string strModuleName, string strModuleNameDisp, string strFileName, string strReadOnly, string strVersion, string strVerupWay, string strKind, string strDstHTPath, string strCopyWork, string strExecute, string strExecuteParam, string strDelete, string strReset, string strMD5)
        {
            if (strModuleName == null)
            {
                strModuleName = "";
            }
            if (strModuleNameDisp == null)
            {
                strModuleNameDisp = "";
            }
            if (strFileName == null)
            {
                strFileName = "";
            }
            if (strReadOnly == null)
            {
                strReadOnly = "";
            }
            if (strVersion == null)
            {
                strVersion = "";
            }
            if (strVerupWay == null)
            {
                strVerupWay = "";
            }
            if (strKind == null)
            {
                strKind = "";
            }
            if (strDstHTPath == null)
            {
                strDstHTPath = "";
            }
            if (strCopyWork == null)
            {
                strCopyWork = "";
            }
            if (strExecute == null)
            {
                strExecute = "";
            }
            if (strExecuteParam == null)
            {
                strExecuteParam = "";
            }
            if (strDelete == null)
            {
                strDelete = "";
            }
            if (strReset == null)
            {
                strReset = "";
            }
            if (strMD5 == null)
            {
                strMD5 = "";
            }
            // Rows.Add() appends an empty row and returns its index, which every cell write below
            // uses.
            int index = this.dataGridObjectView.Rows.Add();
            this.dataGridObjectView["ModuleName", index].Value = strModuleName;
            this.dataGridObjectView["ModuleNameDisp", index].Value = strModuleNameDisp.ToUpper() == "YES";
            this.dataGridObjectView["FileName", index].Value = strFileName;
            this.dataGridObjectView["ReadOnly", index].Value = strReadOnly.ToUpper() == "R";
            this.dataGridObjectView["Version", index].Value = strVersion;
            if (strVerupWay.ToUpper() == "VERSIONUP")
            {
                this.dataGridObjectView["VerupWay", index].Value = "Version Up";
            }
            else
            {
                this.dataGridObjectView["VerupWay", index].Value = "Version Down";
            }
            if (strKind.ToUpper() == "CAB")
            {
                this.dataGridObjectView["Kind", index].Value = ZalleVo.Properties.Resources.CAB;
            }
            else
            {
                this.dataGridObjectView["Kind", index].Value = ZalleVo.Properties.Resources.NotCAB;
            }
            this.dataGridObjectView["DstHTPath", index].Value = strDstHTPath;
            this.dataGridObjectView["CopyWork", index].Value = strCopyWork.ToUpper() == "YES";
            this.dataGridObjectView["Execute", index].Value = strExecute.ToUpper() == "YES";
            this.dataGridObjectView["ExecuteParam", index].Value = strExecuteParam;
            this.dataGridObjectView["Delete", index].Value = strDelete.ToUpper() == "YES";
            this.dataGridObjectView["Reset", index].Value = strReset.ToUpper() == "YES";
            this.dataGridObjectView["MD5", index].Value = strMD5;
            this.RowDataCheck(index);
        }

        private void dataGridObjectView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        /// <summary>
        /// Matches on file name only, ignoring case. insertModules uses it so the same file never
        /// gets a second row.
        /// </summary>
        private bool IsIncludedList(string strFileName)
        {
            bool bIncluded = false;
            foreach (DataGridViewRow row in this.dataGridObjectView.Rows)
            {
                if (strFileName.ToUpper() == row.Cells["FileName"].Value.ToString().ToUpper())
                {
                    bIncluded = true;
                    break;
                }
            }
            return bIncluded;
        }

        /// <summary>
        /// Clears the selection, then for each path selects the first row whose FileName equals
        /// that path's file name, ignoring case. Paths with no matching row select nothing.
        /// </summary>
        private void SetFocusListRow(string[] strFilePaths)
        {
            this.dataGridObjectView.ClearSelection();
            foreach (string strFilePath in strFilePaths)
            {
                foreach (DataGridViewRow row in this.dataGridObjectView.Rows)
                {
                    if (Path.GetFileName(strFilePath).ToUpper() == row.Cells["FileName"].Value.ToString().ToUpper())
                    {
                        row.Selected = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces each cell's background with a horizontal gradient. Selected cells run from the
        /// selection color to black; others run from the normal back color to LemonChiffon. Header
        /// cells (index -1) and paints without a background part are left to default painting.
        /// </summary>
        private void dataGridObjectView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if ((e.ColumnIndex >= 0) && (e.RowIndex >= 0) && ((e.PaintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background))
            {
                Color colorStart;
                Color colorEnd;
                if (((e.PaintParts & DataGridViewPaintParts.SelectionBackground) == DataGridViewPaintParts.SelectionBackground) && ((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected))
                {
                    colorStart = e.CellStyle.SelectionBackColor;
                    colorEnd = Color.Black;
                }
                else
                {
                    colorStart = e.CellStyle.BackColor;
                    colorEnd = Color.LemonChiffon;
                }
                using (LinearGradientBrush brush = new LinearGradientBrush(e.CellBounds, colorStart, colorEnd, LinearGradientMode.Horizontal))
                {
                    e.Graphics.FillRectangle(brush, e.CellBounds);
                }
                // The remaining parts, such as content, borders and focus, are drawn without the
                // background so the gradient survives. Handled then stops the grid from painting
                // the cell again over it.
                DataGridViewPaintParts paintParts = e.PaintParts & ~DataGridViewPaintParts.Background;
                e.Paint(e.ClipBounds, paintParts);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Draws a 1-based row number in the row header; for example, index 0 shows "1". The number
        /// is right-aligned within the header width less 20 pixels and centred vertically.
        /// </summary>
        private void dataGridObjectView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            Rectangle bounds = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, this.dataGridObjectView.RowHeadersWidth - 20, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), this.dataGridObjectView.RowHeadersDefaultCellStyle.Font, bounds, this.dataGridObjectView.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        /// <summary>
        /// Passing a folder path to Process.Start opens it in the shell. Any error, such as a
        /// missing folder, is ignored.
        /// </summary>
        private void btnOpenObjectFolder_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(this.m_strObjectFolder);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets or clears only the ReadOnly bit and keeps the other attributes. Failures, such as a
        /// file that does not exist yet, are ignored; insertModules calls this before the
        /// destination may exist.
        /// </summary>
        private void ChangeAttribute(string strFilePath, bool bAddReadonly)
        {
            try
            {
                FileAttributes fileAttributes = File.GetAttributes(strFilePath);
                if (bAddReadonly)
                {
                    File.SetAttributes(strFilePath, fileAttributes | FileAttributes.ReadOnly);
                }
                else
                {
                    File.SetAttributes(strFilePath, fileAttributes & ~FileAttributes.ReadOnly);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reports whether the ReadOnly bit is set; any error while reading attributes yields
        /// false.
        /// </summary>
        private bool GetAttributeReadonly(string strFilePath)
        {
            try
            {
                FileAttributes fileAttributes = File.GetAttributes(strFilePath);
                if ((fileAttributes & FileAttributes.ReadOnly) != 0)
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Supplies the default install path for new rows: the DstHTPath of the last row, or ""
        /// when the grid is empty.
        /// </summary>
        private string strGetRecentHTFolderPath()
        {
            string strPath = "";
            if (this.dataGridObjectView.Rows.Count != 0)
            {
                strPath = this.dataGridObjectView["DstHTPath", this.dataGridObjectView.Rows.Count - 1].Value.ToString();
            }
            return strPath;
        }

        /// <summary>
        /// The grid, the panels and the form all route drops here, so dropped paths take the same
        /// insertion path as files picked with the add button.
        /// </summary>
        private void dataGridObjectView_DragDrop(object sender, DragEventArgs e)
        {
            string[] data = (string[])e.Data.GetData(DataFormats.FileDrop);
            this.insertModules(data);
        }

        /// <summary>
        /// Each path is handled on its own, and an exception for one file is swallowed so the rest
        /// are still processed. A file already in the object folder (directories compared ignoring
        /// case) just gets a row, unless its name is already listed. Any other file is copied into
        /// the folder first, after the user confirms. New rows use the file name as module name,
        /// with an empty version, "versionup", the last row's install path and all other flags off.
        /// </summary>
        private void insertModules(string[] files)
        {
            foreach (string strFilePath in files)
            {
                try
                {
                    string strReadOnly = "";
                    // The row's read-only flag mirrors the source file's attribute.
                    if (this.GetAttributeReadonly(strFilePath))
                    {
                        strReadOnly = "r";
                    }
                    string strKind = "";
                    if (Path.GetExtension(strFilePath).ToLower() == ".cab")
                    {
                        strKind = "CAB";
                    }
                    // Read again for each file. A row added for an earlier file in the same batch
                    // copied this same value, so the whole batch shares one install path.
                    string strHTFolderDefault = this.strGetRecentHTFolderPath();
                    if (Path.GetDirectoryName(strFilePath).ToUpper() == this.m_strObjectFolder.ToUpper())
                    {
                        if (!this.IsIncludedList(Path.GetFileName(strFilePath)))
                        {
                            this.AddObjectList(Path.GetFileName(strFilePath), "no", Path.GetFileName(strFilePath), strReadOnly, "", "versionup", strKind, strHTFolderDefault, "no", "no", "", "no", "no", "");
                        }
                    }
                    else
                    {
                        // Toggling TopMost brings this form to the front, so the confirmation
                        // below appears above other windows.
                        base.TopMost = true;
                        base.TopMost = false;
                        string strMessage = string.Format(ZalleVo.Properties.Resources.FileCopyDetail, strFilePath, this.m_strObjectFolder);
                        if (MessageBox.Show(this, strMessage + "\r\n" + ZalleVo.Properties.Resources.Overwrite, ZalleVo.Properties.Resources.FileCopy, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                        {
                            string destFileName = Path.Combine(this.m_strObjectFolder, Path.GetFileName(strFilePath));
                            // The destination's ReadOnly bit is cleared first because File.Copy
                            // with overwrite fails on a read-only target. Afterwards the bit is
                            // set again to match the source.
                            this.ChangeAttribute(destFileName, false);
                            File.Copy(strFilePath, destFileName, true);
                            this.ChangeAttribute(destFileName, strReadOnly != "");
                            // This check comes after the copy, so overwriting an already listed
                            // file refreshes it on disk but keeps its existing row and settings.
                            if (!this.IsIncludedList(Path.GetFileName(strFilePath)))
                            {
                                this.AddObjectList(Path.GetFileName(strFilePath), "no", Path.GetFileName(strFilePath), strReadOnly, "", "versionup", strKind, strHTFolderDefault, "no", "no", "", "no", "no", "");
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            // Selects the rows for all given paths, including rows that existed before this call.
            this.SetFocusListRow(files);
        }

        /// <summary>
        /// Allows a copy effect only when every dropped path is an existing file. A folder or
        /// missing path leaves the effect at None, so the drop is refused; data without file paths
        /// is ignored as well.
        /// </summary>
        private void dataGridObjectView_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] data = (string[])e.Data.GetData(DataFormats.FileDrop);
                foreach (string strFilePath in data)
                {
                    if (!File.Exists(strFilePath))
                    {
                        return;
                    }
                }
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void dataGridObjectView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }

        private void dataGridObjectView_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Puts the last-write time of the module file of each row that has a selected cell into
        /// its Date cell. The date is shown only; it is not written to the catalog.
        /// </summary>
        private void GetTimeMenuItem_Click(object sender, EventArgs e)
        {
            // A row with several selected cells is processed once per cell, writing the same time
            // on each pass.
            foreach (DataGridViewCell cell in this.dataGridObjectView.SelectedCells)
            {
                string strFilePath = Path.Combine(this.m_strObjectFolder, this.dataGridObjectView["FileName", cell.RowIndex].Value.ToString());
                this.dataGridObjectView["Date", cell.RowIndex].Value = File.GetLastWriteTime(strFilePath).ToString();
            }
        }

        /// <summary>
        /// Hashes the module file of each row that has a selected cell and stores the hex digest in
        /// its MD5 cell; a missing file gives "". Only rows holding a hash are refreshed later by
        /// RecalcChecksum.
        /// </summary>
        private void MD5StripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewCell cell in this.dataGridObjectView.SelectedCells)
            {
                string strFilePath = Path.Combine(this.m_strObjectFolder, this.dataGridObjectView["FileName", cell.RowIndex].Value.ToString());
                this.dataGridObjectView["MD5", cell.RowIndex].Value = this.CreateHashfromFile(strFilePath);
            }
        }

        /// <summary>
        /// Returns "" when the file does not exist; otherwise it returns the MD5 of the full
        /// contents through ByteArrayToString.
        /// </summary>
        private string CreateHashfromFile(string strFilePath)
        {
            if (!File.Exists(strFilePath))
            {
                return "";
            }
            using (FileStream inputStream = new FileStream(strFilePath, FileMode.Open, FileAccess.Read))
            {
                System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
                byte[] arrInput = md5.ComputeHash(inputStream);
                return this.ByteArrayToString(arrInput);
            }
        }

        /// <summary>
        /// Writes two uppercase hex digits per byte; for example, bytes 0x0A and 0xFF give "0AFF",
        /// and a 16-byte MD5 gives 32 characters. The initial capacity is only a hint, and the
        /// builder grows as needed.
        /// </summary>
        private string ByteArrayToString(byte[] arrInput)
        {
            StringBuilder builder = new StringBuilder(arrInput.Length);
            for (int index = 0; index < arrInput.Length; index++)
            {
                builder.Append(arrInput[index].ToString("X2"));
            }
            return builder.ToString();
        }

        /// <summary>
        /// Recomputes only hashes that are already non-empty, so rows that were never hashed stay
        /// empty in the saved catalog. A null MD5 value throws on ToString, and the catch then
        /// stores "". A file that has vanished also ends up as "" through CreateHashfromFile.
        /// </summary>
        private void RecalcChecksum()
        {
            foreach (DataGridViewRow row in this.dataGridObjectView.Rows)
            {
                try
                {
                    if (!string.IsNullOrEmpty(row.Cells["MD5"].Value.ToString()))
                    {
                        string strFilePath = Path.Combine(this.m_strObjectFolder, row.Cells["FileName"].Value.ToString());
                        row.Cells["MD5"].Value = this.CreateHashfromFile(strFilePath);
                    }
                }
                catch
                {
                    row.Cells["MD5"].Value = "";
                }
            }
        }

        private void dataGridObjectView_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// When cells but no whole rows are selected, Delete empties only editable text cells.
        /// Check box and combo cells, and read-only columns such as FileName and Date, keep their
        /// values. With whole rows selected the key does nothing here, and AllowUserToDeleteRows is
        /// false, so the grid does not remove them either.
        /// </summary>
        private void dataGridObjectView_KeyDown(object sender, KeyEventArgs e)
        {
            if ((this.dataGridObjectView.SelectedRows.Count == 0) && (e.KeyCode == Keys.Delete))
            {
                foreach (DataGridViewCell cell in this.dataGridObjectView.SelectedCells)
                {
                    if ((cell.EditType == typeof(DataGridViewTextBoxEditingControl)) && !cell.ReadOnly)
                    {
                        cell.Value = "";
                    }
                }
            }
        }

        /// <summary>
        /// Any pending cell change marks the form dirty, which adds the "* " marker to the caption.
        /// </summary>
        private void dataGridObjectView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            this.IsDirty = true;
        }

        /// <summary>
        /// The move items follow whether there is a current row. The first branch enables Delete,
        /// but the second test then decides its final state: Delete and its separator are shown and
        /// enabled only when whole rows are selected.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (this.dataGridObjectView.CurrentRow == null)
            {
                this.MoveDownStripMenuItem.Enabled = false;
                this.MoveUpStripMenuItem.Enabled = false;
            }
            else
            {
                this.MoveDownStripMenuItem.Enabled = true;
                this.MoveUpStripMenuItem.Enabled = true;
                this.DeletelStripMenuItem.Enabled = true;
            }
            if (this.dataGridObjectView.SelectedRows.Count != 0)
            {
                this.DeletelStripMenuItem.Enabled = true;
                this.DeletelStripMenuItem.Visible = true;
                this.toolStripSeparator1.Visible = true;
            }
            else
            {
                this.DeletelStripMenuItem.Enabled = false;
                this.DeletelStripMenuItem.Visible = false;
                this.toolStripSeparator1.Visible = false;
            }
        }

        /// <summary>
        /// Swaps all cell values of the current row with the row above, using a cloned row to hold
        /// the upper row's values. It then makes the upper row current and selected, so repeated
        /// clicks keep moving the same data. On the first row, Rows[-1] throws before any value
        /// changes and the catch ignores it. IsDirty is set before the attempt, so it is set even
        /// when nothing moves.
        /// </summary>
        private void MoveUpStripMenuItem_Click(object sender, EventArgs e)
        {
            this.IsDirty = true;
            try
            {
                this.dataGridObjectView.Rows[this.dataGridObjectView.CurrentRow.Index].Selected = true;
                if (!this.dataGridObjectView.Rows[this.dataGridObjectView.CurrentRow.Index].IsNewRow)
                {
                    DataGridViewRow clone = (DataGridViewRow)this.dataGridObjectView.Rows[this.dataGridObjectView.CurrentRow.Index].Clone();
                    for (int i = 0; i < this.dataGridObjectView.Columns.Count; i++)
                    {
                        clone.Cells[i].Value = this.dataGridObjectView.Rows[this.dataGridObjectView.CurrentRow.Index - 1].Cells[i].Value;
                    }
                    for (int j = 0; j < this.dataGridObjectView.Columns.Count; j++)
                    {
                        this.dataGridObjectView.Rows[this.dataGridObjectView.CurrentRow.Index - 1].Cells[j].Value = this.dataGridObjectView.Rows[this.dataGridObjectView.CurrentRow.Index].Cells[j].Value;
                    }
                    for (int k = 0; k < this.dataGridObjectView.Columns.Count; k++)
                    {
                        this.dataGridObjectView.Rows[this.dataGridObjectView.CurrentRow.Index].Cells[k].Value = clone.Cells[k].Value;
                    }
                    // After this assignment CurrentRow is the upper row, so the next line selects
                    // the row the data moved into.
                    this.dataGridObjectView.CurrentCell = this.dataGridObjectView.Rows[this.dataGridObjectView.CurrentRow.Index - 1].Cells[0];
                    this.dataGridObjectView.Rows[this.dataGridObjectView.CurrentRow.Index].Selected = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Mirror of the move-up handler, using the row below. On the last row, Rows[Count] throws
        /// before any value changes, and the catch skips the move.
        /// </summary>
        private void MoveDownStripMenuItem_Click(object sender, EventArgs e)
        {
            this.IsDirty = true;
            try
            {
                this.dataGridObjectView.Rows[this.dataGridObjectView.CurrentRow.Index].Selected = true;
                if (!this.dataGridObjectView.Rows[this.dataGridObjectView.CurrentRow.Index].IsNewRow)
                {
                    DataGridViewRow clone = (DataGridViewRow)this.dataGridObjectView.Rows[this.dataGridObjectView.CurrentRow.Index].Clone();
                    for (int i = 0; i < this.dataGridObjectView.Columns.Count; i++)
                    {
                        clone.Cells[i].Value = this.dataGridObjectView.Rows[this.dataGridObjectView.CurrentRow.Index + 1].Cells[i].Value;
                    }
                    for (int j = 0; j < this.dataGridObjectView.Columns.Count; j++)
                    {
                        this.dataGridObjectView.Rows[this.dataGridObjectView.CurrentRow.Index + 1].Cells[j].Value = this.dataGridObjectView.Rows[this.dataGridObjectView.CurrentRow.Index].Cells[j].Value;
                    }
                    for (int k = 0; k < this.dataGridObjectView.Columns.Count; k++)
                    {
                        this.dataGridObjectView.Rows[this.dataGridObjectView.CurrentRow.Index].Cells[k].Value = clone.Cells[k].Value;
                    }
                    // After this assignment CurrentRow is the lower row, so the next line selects
                    // where the data went.
                    this.dataGridObjectView.CurrentCell = this.dataGridObjectView.Rows[this.dataGridObjectView.CurrentRow.Index + 1].Cells[0];
                    this.dataGridObjectView.Rows[this.dataGridObjectView.CurrentRow.Index].Selected = true;
                }
            }
            catch
            {
            }
        }

        private void CatalogEditForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Removes every fully selected row; rows with only some cells selected stay. The context
        /// menu and btnDeleteItem share this handler.
        /// </summary>
        private void DeletelStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in this.dataGridObjectView.SelectedRows)
            {
                this.dataGridObjectView.Rows.Remove(row);
            }
        }

        /// <summary>
        /// Keeps the buttons in line with the context menu rules: the move buttons need a current
        /// row, and Delete needs whole rows selected.
        /// </summary>
        private void dataGridObjectView_SelectionChanged(object sender, EventArgs e)
        {
            if (this.dataGridObjectView.CurrentRow == null)
            {
                this.btnMoveUp.Enabled = false;
                this.btnMoveDown.Enabled = false;
            }
            else
            {
                this.btnMoveUp.Enabled = true;
                this.btnMoveDown.Enabled = true;
            }
            if (this.dataGridObjectView.SelectedRows.Count != 0)
            {
                this.btnDeleteItem.Enabled = true;
            }
            else
            {
                this.btnDeleteItem.Enabled = false;
            }
        }

        /// <summary>
        /// Re-runs the required-field checks on the edited row so its error markers follow each
        /// edit.
        /// </summary>
        private void dataGridObjectView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            this.RowDataCheck(e.RowIndex);
        }

        /// <summary>
        /// Uses the same insertion path as a drop. The dialog starts in the object folder only when
        /// that folder exists, allows several files, and adds nothing when cancelled.
        /// </summary>
        private void AddModule_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (Directory.Exists(this.m_strObjectFolder))
                {
                    dialog.InitialDirectory = this.m_strObjectFolder;
                }
                dialog.Multiselect = true;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.insertModules(dialog.FileNames);
                }
            }
        }

        /// <summary>
        /// Disposing the designer container also releases the three context menus created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. Users cannot add, delete or resize rows, so rows come only
        /// through AddObjectList. FileName and Date are read-only columns. VerupWay offers "Version
        /// Up" and "Version Down", the texts that AddObjectList and btnOK_Click map, and Kind
        /// offers the CAB and NotCAB resources. Date and MD5 each carry their own context menu for
        /// the time and hash commands. btnOK is the AcceptButton and btnCancel the CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(CatalogEditForm));
            this.panel2 = new Panel();
            this.dataGridObjectView = new DataGridView();
            this.FileName = new DataGridViewTextBoxColumn();
            this.ModuleName = new DataGridViewTextBoxColumn();
            this.ModuleNameDisp = new DataGridViewCheckBoxColumn();
            this.ReadOnly = new DataGridViewCheckBoxColumn();
            this.Date = new DataGridViewTextBoxColumn();
            this.TimeContextMenuStrip = new ContextMenuStrip(this.components);
            this.GetTimeMenuItem = new ToolStripMenuItem();
            this.Version = new DataGridViewTextBoxColumn();
            this.VerupWay = new DataGridViewComboBoxColumn();
            this.Kind = new DataGridViewComboBoxColumn();
            this.DstHTPath = new DataGridViewTextBoxColumn();
            this.CopyWork = new DataGridViewCheckBoxColumn();
            this.Execute = new DataGridViewCheckBoxColumn();
            this.ExecuteParam = new DataGridViewTextBoxColumn();
            this.Delete = new DataGridViewCheckBoxColumn();
            this.Reset = new DataGridViewCheckBoxColumn();
            this.MD5 = new DataGridViewTextBoxColumn();
            this.GetMD5ContextMenuStrip = new ContextMenuStrip(this.components);
            this.MD5StripMenuItem = new ToolStripMenuItem();
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.MoveUpStripMenuItem = new ToolStripMenuItem();
            this.MoveDownStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.DeletelStripMenuItem = new ToolStripMenuItem();
            this.panel3 = new Panel();
            this.btnAddItem = new Button();
            this.btnDeleteItem = new Button();
            this.btnMoveDown = new Button();
            this.btnMoveUp = new Button();
            this.btnOpenObjectFolder = new Button();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.panel1 = new Panel();
            this.label2 = new Label();
            this.label1 = new Label();
            this.panel2.SuspendLayout();
            ((ISupportInitialize) this.dataGridObjectView).BeginInit();
            this.TimeContextMenuStrip.SuspendLayout();
            this.GetMD5ContextMenuStrip.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.panel2.AccessibleDescription = null;
            this.panel2.AccessibleName = null;
            this.panel2.AllowDrop = true;
            manager.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = null;
            this.panel2.Controls.Add(this.dataGridObjectView);
            this.panel2.Font = null;
            this.panel2.Name = "panel2";
            this.panel2.DragDrop += new DragEventHandler(this.dataGridObjectView_DragDrop);
            this.dataGridObjectView.AccessibleDescription = null;
            this.dataGridObjectView.AccessibleName = null;
            this.dataGridObjectView.AllowDrop = true;
            this.dataGridObjectView.AllowUserToAddRows = false;
            this.dataGridObjectView.AllowUserToDeleteRows = false;
            this.dataGridObjectView.AllowUserToResizeRows = false;
            manager.ApplyResources(this.dataGridObjectView, "dataGridObjectView");
            this.dataGridObjectView.BackgroundImage = null;
            this.dataGridObjectView.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            this.dataGridObjectView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridObjectView.Columns.AddRange(new DataGridViewColumn[] { this.FileName, this.ModuleName, this.ModuleNameDisp, this.ReadOnly, this.Date, this.Version, this.VerupWay, this.Kind, this.DstHTPath, this.CopyWork, this.Execute, this.ExecuteParam, this.Delete, this.Reset, this.MD5 });
            this.dataGridObjectView.ContextMenuStrip = this.contextMenuStrip;
            this.dataGridObjectView.Font = null;
            this.dataGridObjectView.Name = "dataGridObjectView";
            this.dataGridObjectView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridObjectView.RowTemplate.Height = 21;
            this.dataGridObjectView.CellValidated += new DataGridViewCellEventHandler(this.dataGridObjectView_CellValidated);
            this.dataGridObjectView.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dataGridObjectView_RowPostPaint);
            this.dataGridObjectView.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridObjectView_CellFormatting);
            this.dataGridObjectView.CellValidating += new DataGridViewCellValidatingEventHandler(this.dataGridObjectView_CellValidating);
            this.dataGridObjectView.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridObjectView_CellEndEdit);
            this.dataGridObjectView.CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridObjectView_CellPainting);
            this.dataGridObjectView.DragEnter += new DragEventHandler(this.dataGridObjectView_DragEnter);
            this.dataGridObjectView.CurrentCellDirtyStateChanged += new EventHandler(this.dataGridObjectView_CurrentCellDirtyStateChanged);
            this.dataGridObjectView.KeyDown += new KeyEventHandler(this.dataGridObjectView_KeyDown);
            this.dataGridObjectView.SelectionChanged += new EventHandler(this.dataGridObjectView_SelectionChanged);
            this.dataGridObjectView.KeyUp += new KeyEventHandler(this.dataGridObjectView_KeyUp);
            this.dataGridObjectView.DragDrop += new DragEventHandler(this.dataGridObjectView_DragDrop);
            this.FileName.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            manager.ApplyResources(this.FileName, "FileName");
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;
            this.FileName.Resizable = DataGridViewTriState.True;
            this.ModuleName.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            manager.ApplyResources(this.ModuleName, "ModuleName");
            this.ModuleName.Name = "ModuleName";
            this.ModuleNameDisp.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            manager.ApplyResources(this.ModuleNameDisp, "ModuleNameDisp");
            this.ModuleNameDisp.Name = "ModuleNameDisp";
            this.ModuleNameDisp.SortMode = DataGridViewColumnSortMode.Automatic;
            this.ReadOnly.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            manager.ApplyResources(this.ReadOnly, "ReadOnly");
            this.ReadOnly.Name = "ReadOnly";
            this.ReadOnly.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Date.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.Date.ContextMenuStrip = this.TimeContextMenuStrip;
            manager.ApplyResources(this.Date, "Date");
            this.Date.Name = "Date";
            this.Date.ReadOnly = true;
            this.Date.Resizable = DataGridViewTriState.True;
            this.TimeContextMenuStrip.AccessibleDescription = null;
            this.TimeContextMenuStrip.AccessibleName = null;
            manager.ApplyResources(this.TimeContextMenuStrip, "TimeContextMenuStrip");
            this.TimeContextMenuStrip.BackgroundImage = null;
            this.TimeContextMenuStrip.Font = null;
            this.TimeContextMenuStrip.Items.AddRange(new ToolStripItem[] { this.GetTimeMenuItem });
            this.TimeContextMenuStrip.Name = "contextMenuStrip";
            this.GetTimeMenuItem.AccessibleDescription = null;
            this.GetTimeMenuItem.AccessibleName = null;
            manager.ApplyResources(this.GetTimeMenuItem, "GetTimeMenuItem");
            this.GetTimeMenuItem.BackgroundImage = null;
            this.GetTimeMenuItem.Name = "GetTimeMenuItem";
            this.GetTimeMenuItem.ShortcutKeyDisplayString = null;
            this.GetTimeMenuItem.Click += new EventHandler(this.GetTimeMenuItem_Click);
            this.Version.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            manager.ApplyResources(this.Version, "Version");
            this.Version.Name = "Version";
            this.Version.Resizable = DataGridViewTriState.True;
            this.VerupWay.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            manager.ApplyResources(this.VerupWay, "VerupWay");
            this.VerupWay.Items.AddRange(new object[] { "Version Up", "Version Down" });
            this.VerupWay.Name = "VerupWay";
            this.VerupWay.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Kind.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            manager.ApplyResources(this.Kind, "Kind");
            this.Kind.Items.AddRange(new object[] { ZalleVo.Properties.Resources.CAB, ZalleVo.Properties.Resources.NotCAB });
            this.Kind.Name = "Kind";
            this.Kind.SortMode = DataGridViewColumnSortMode.Automatic;
            this.DstHTPath.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            manager.ApplyResources(this.DstHTPath, "DstHTPath");
            this.DstHTPath.Name = "DstHTPath";
            this.CopyWork.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            manager.ApplyResources(this.CopyWork, "CopyWork");
            this.CopyWork.Name = "CopyWork";
            this.CopyWork.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Execute.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            manager.ApplyResources(this.Execute, "Execute");
            this.Execute.Name = "Execute";
            this.Execute.SortMode = DataGridViewColumnSortMode.Automatic;
            this.ExecuteParam.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            manager.ApplyResources(this.ExecuteParam, "ExecuteParam");
            this.ExecuteParam.Name = "ExecuteParam";
            this.Delete.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            manager.ApplyResources(this.Delete, "Delete");
            this.Delete.Name = "Delete";
            this.Delete.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Reset.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            manager.ApplyResources(this.Reset, "Reset");
            this.Reset.Name = "Reset";
            this.Reset.SortMode = DataGridViewColumnSortMode.Automatic;
            this.MD5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.MD5.ContextMenuStrip = this.GetMD5ContextMenuStrip;
            manager.ApplyResources(this.MD5, "MD5");
            this.MD5.Name = "MD5";
            this.GetMD5ContextMenuStrip.AccessibleDescription = null;
            this.GetMD5ContextMenuStrip.AccessibleName = null;
            manager.ApplyResources(this.GetMD5ContextMenuStrip, "GetMD5ContextMenuStrip");
            this.GetMD5ContextMenuStrip.BackgroundImage = null;
            this.GetMD5ContextMenuStrip.Font = null;
            this.GetMD5ContextMenuStrip.Items.AddRange(new ToolStripItem[] { this.MD5StripMenuItem });
            this.GetMD5ContextMenuStrip.Name = "contextMenuStrip";
            this.MD5StripMenuItem.AccessibleDescription = null;
            this.MD5StripMenuItem.AccessibleName = null;
            manager.ApplyResources(this.MD5StripMenuItem, "MD5StripMenuItem");
            this.MD5StripMenuItem.BackgroundImage = null;
            this.MD5StripMenuItem.Name = "MD5StripMenuItem";
            this.MD5StripMenuItem.ShortcutKeyDisplayString = null;
            this.MD5StripMenuItem.Click += new EventHandler(this.MD5StripMenuItem_Click);
            this.contextMenuStrip.AccessibleDescription = null;
            this.contextMenuStrip.AccessibleName = null;
            manager.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.BackgroundImage = null;
            this.contextMenuStrip.Font = null;
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] { this.MoveUpStripMenuItem, this.MoveDownStripMenuItem, this.toolStripSeparator1, this.DeletelStripMenuItem });
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Opening += new CancelEventHandler(this.contextMenuStrip_Opening);
            this.MoveUpStripMenuItem.AccessibleDescription = null;
            this.MoveUpStripMenuItem.AccessibleName = null;
            manager.ApplyResources(this.MoveUpStripMenuItem, "MoveUpStripMenuItem");
            this.MoveUpStripMenuItem.BackgroundImage = null;
            this.MoveUpStripMenuItem.Image = ZalleVo.Properties.Resources.UpMove;
            this.MoveUpStripMenuItem.Name = "MoveUpStripMenuItem";
            this.MoveUpStripMenuItem.ShortcutKeyDisplayString = null;
            this.MoveUpStripMenuItem.Click += new EventHandler(this.MoveUpStripMenuItem_Click);
            this.MoveDownStripMenuItem.AccessibleDescription = null;
            this.MoveDownStripMenuItem.AccessibleName = null;
            manager.ApplyResources(this.MoveDownStripMenuItem, "MoveDownStripMenuItem");
            this.MoveDownStripMenuItem.BackgroundImage = null;
            this.MoveDownStripMenuItem.Image = ZalleVo.Properties.Resources.DownMove;
            this.MoveDownStripMenuItem.Name = "MoveDownStripMenuItem";
            this.MoveDownStripMenuItem.ShortcutKeyDisplayString = null;
            this.MoveDownStripMenuItem.Click += new EventHandler(this.MoveDownStripMenuItem_Click);
            this.toolStripSeparator1.AccessibleDescription = null;
            this.toolStripSeparator1.AccessibleName = null;
            manager.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.DeletelStripMenuItem.AccessibleDescription = null;
            this.DeletelStripMenuItem.AccessibleName = null;
            manager.ApplyResources(this.DeletelStripMenuItem, "DeletelStripMenuItem");
            this.DeletelStripMenuItem.BackgroundImage = null;
            this.DeletelStripMenuItem.Name = "DeletelStripMenuItem";
            this.DeletelStripMenuItem.ShortcutKeyDisplayString = null;
            this.DeletelStripMenuItem.Click += new EventHandler(this.DeletelStripMenuItem_Click);
            this.panel3.AccessibleDescription = null;
            this.panel3.AccessibleName = null;
            this.panel3.AllowDrop = true;
            manager.ApplyResources(this.panel3, "panel3");
            this.panel3.BackgroundImage = null;
            this.panel3.Controls.Add(this.btnAddItem);
            this.panel3.Controls.Add(this.btnDeleteItem);
            this.panel3.Controls.Add(this.btnMoveDown);
            this.panel3.Controls.Add(this.btnMoveUp);
            this.panel3.Controls.Add(this.btnOpenObjectFolder);
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Controls.Add(this.btnOK);
            this.panel3.Font = null;
            this.panel3.Name = "panel3";
            this.panel3.DragDrop += new DragEventHandler(this.dataGridObjectView_DragDrop);
            this.panel3.DragEnter += new DragEventHandler(this.dataGridObjectView_DragEnter);
            this.btnAddItem.AccessibleDescription = null;
            this.btnAddItem.AccessibleName = null;
            manager.ApplyResources(this.btnAddItem, "btnAddItem");
            this.btnAddItem.BackgroundImage = null;
            this.btnAddItem.Font = null;
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.UseVisualStyleBackColor = true;
            this.btnAddItem.Click += new EventHandler(this.AddModule_Click);
            this.btnDeleteItem.AccessibleDescription = null;
            this.btnDeleteItem.AccessibleName = null;
            manager.ApplyResources(this.btnDeleteItem, "btnDeleteItem");
            this.btnDeleteItem.BackgroundImage = null;
            this.btnDeleteItem.Font = null;
            this.btnDeleteItem.Name = "btnDeleteItem";
            this.btnDeleteItem.UseVisualStyleBackColor = true;
            this.btnDeleteItem.Click += new EventHandler(this.DeletelStripMenuItem_Click);
            this.btnMoveDown.AccessibleDescription = null;
            this.btnMoveDown.AccessibleName = null;
            manager.ApplyResources(this.btnMoveDown, "btnMoveDown");
            this.btnMoveDown.BackgroundImage = null;
            this.btnMoveDown.Font = null;
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new EventHandler(this.MoveDownStripMenuItem_Click);
            this.btnMoveUp.AccessibleDescription = null;
            this.btnMoveUp.AccessibleName = null;
            manager.ApplyResources(this.btnMoveUp, "btnMoveUp");
            this.btnMoveUp.BackgroundImage = null;
            this.btnMoveUp.Font = null;
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new EventHandler(this.MoveUpStripMenuItem_Click);
            this.btnOpenObjectFolder.AccessibleDescription = null;
            this.btnOpenObjectFolder.AccessibleName = null;
            manager.ApplyResources(this.btnOpenObjectFolder, "btnOpenObjectFolder");
            this.btnOpenObjectFolder.BackgroundImage = null;
            this.btnOpenObjectFolder.Font = null;
            this.btnOpenObjectFolder.Name = "btnOpenObjectFolder";
            this.btnOpenObjectFolder.UseVisualStyleBackColor = true;
            this.btnOpenObjectFolder.Click += new EventHandler(this.btnOpenObjectFolder_Click);
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            manager.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOK.AccessibleDescription = null;
            this.btnOK.AccessibleName = null;
            manager.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackgroundImage = null;
            this.btnOK.Font = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            this.panel1.AllowDrop = true;
            manager.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            this.panel1.DragDrop += new DragEventHandler(this.dataGridObjectView_DragDrop);
            this.panel1.DragEnter += new DragEventHandler(this.dataGridObjectView_DragEnter);
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            manager.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            manager.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            base.AcceptButton = this.btnOK;
            base.AccessibleDescription = null;
            base.AccessibleName = null;
            base.AllowDrop = true;
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.BackgroundImage = null;
            base.CancelButton = this.btnCancel;
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel3);
            base.Controls.Add(this.panel1);
            base.Font = null;
            base.Name = "CatalogEditForm";
            base.Load += new EventHandler(this.CatalogEditForm_Load);
            base.DragDrop += new DragEventHandler(this.dataGridObjectView_DragDrop);
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize) this.dataGridObjectView).EndInit();
            this.TimeContextMenuStrip.ResumeLayout(false);
            this.GetMD5ContextMenuStrip.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
