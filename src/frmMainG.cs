/*
 * Collects file paths the user picks, packs them into a self-extracting console-application
 * archive with DotNetZip, and shows the entry names inside a chosen .exe archive. The add and
 * create handlers share lstFiles, so files must be added before an archive can be created;
 * otherwise a message asks for them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Ionic.Zip;

namespace Test_Generico
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Each pick appends to this list and it is never cleared; a path already in it is not
        /// added again.
        /// </summary>
        List<string> lstFiles = new List<string>();

        public frmMain()
        {
            InitializeComponent();
        }

        private void btnAddFiles_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();            
            ofd.Multiselect = true;

            if(ofd.ShowDialog() == DialogResult.OK)
            {
                // Except also removes duplicates within the same selection, so a path picked twice
                // is stored once.
                lstFiles.AddRange(ofd.FileNames.Except(lstFiles));
            }

            ofd.Dispose();
        }

        private void btnCreateSelf_Click(object sender, EventArgs e)
        {
            if(lstFiles.Count > 0)
            {
                SaveFileDialog sfd = new SaveFileDialog();

                if(sfd.ShowDialog() == DialogResult.OK)
                {
                    ZipFile zip = new ZipFile();

                    zip.AddFiles(lstFiles);
                    // SaveSelfExtractor writes the archive together with an extractor program to
                    // the chosen name, which the save dialog does not force to end in .exe.
                    zip.SaveSelfExtractor(sfd.FileName, SelfExtractorFlavor.ConsoleApplication);
                    zip.Dispose();
                }

                sfd.Dispose();
            }
            else
            {
                MessageBox.Show("Selezionare i files!");
            }
        }

        private void btnReadHeader_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Archivi Zip Self Extract (*.exe)|*.exe";

            if(ofd.ShowDialog() == DialogResult.OK)
            {
                string dati = "";
                // ZipFile reads the zip directory stored inside the self-extractor, so its entries
                // are listed without extracting anything.
                ZipFile zip = new ZipFile(ofd.FileName);

                for (int i=0; i < zip.Entries.Count; i++)
                {
                    ZipEntry entry = zip.Entries.ElementAt(i);
                    // Each entry name goes on its own line, so an archive with no entries shows an
                    // empty message box.
                    dati += "File: " + entry.FileName + "\n";
                }

                zip.Dispose();

                MessageBox.Show(dati);
            }

            ofd.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
