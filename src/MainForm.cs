/*
 * Shows one button that opens a file dialog filtered to catalog files and hands the chosen path to
 * a new CatalogEditForm. The editor is shown modally only if setting its CatalogFile did not
 * throw. Both the dialog and the editor are disposed when the click handler returns.
 */
namespace ZalleVo
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The main window: picks a catalog file and opens it in the catalog editor.
    /// </summary>
    public class MainForm : Form
    {
        private IContainer components;
        private Button btnSelectCatalog;

        public MainForm()
        {
            this.InitializeComponent();
        }

        private void btnSelectCatalog_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // OpenFileDialog needs the filter as description|pattern pairs, so each resource
                // joined here must hold one whole pair or this setter throws.
                dialog.Filter = ZalleVo.Properties.Resources.CatalogFile + "|" + ZalleVo.Properties.Resources.AllFiles;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    using (CatalogEditForm form = new CatalogEditForm())
                    {
                        // The editor throws on a catalog it can't read; it isn't opened then.
                        try
                        {
                            form.CatalogFile = dialog.FileName;
                        }
                        catch
                        {
                            MessageBox.Show(this, ZalleVo.Properties.Resources.InCorrectCatalog, ZalleVo.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            // Returning inside both using blocks still disposes the editor and the
                            // dialog.
                            return;
                        }
                        // The editor is modal and owned by this window; its dialog result is not
                        // read.
                        form.ShowDialog(this);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components stays empty in this form, but it is created in InitializeComponent, so
            // the null check only matters if Dispose runs before that.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.btnSelectCatalog = new Button();
            base.SuspendLayout();
            this.btnSelectCatalog.Location = new Point(12, 12);
            this.btnSelectCatalog.Name = "btnSelectCatalog";
            this.btnSelectCatalog.Size = new Size(200, 30);
            this.btnSelectCatalog.Text = ZalleVo.Properties.Resources.SelectCatalog;
            this.btnSelectCatalog.UseVisualStyleBackColor = true;
            this.btnSelectCatalog.Click += new EventHandler(this.btnSelectCatalog_Click);
            base.ClientSize = new Size(224, 54);
            base.Controls.Add(this.btnSelectCatalog);
            base.Name = "MainForm";
            this.Text = ZalleVo.Properties.Resources.MMUEditor;
            base.ResumeLayout(false);
        }
    }
}
