/*
 * Runs the main form in tests by clicking its buttons and answering the dialogs they open. Each
 * test gets a fresh temporary folder and a shown form, both removed in Dispose. Click starts a 50
 * ms timer before pressing a button; because a modal dialog pumps this thread's messages, the
 * timer fires inside it and hands each new dialog, in order, to an answer such as Pick or Read.
 * Read saves message box texts into messages, which tests then compare with the expected output.
 * The archives the form writes are checked with DotNetZip.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ionic.Zip;
using Xunit;

namespace Test_Generico.Tests
{
    public class frmMainTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly frmMain form = new frmMain();
        readonly List<string> messages = new List<string>();

        public frmMainTests()
        {
            Directory.CreateDirectory(dir);
            // Shown so the buttons are visible, since PerformClick raises Click only on a control
            // that can be selected.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            // The form is disposed first, then the folder is deleted recursively, including any
            // archive a test wrote.
            Directory.Delete(dir, true);
        }

        string WriteFile(string name)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, "contenuto di " + name);
            return path;
        }

        // Presses the button, answering in turn each modal dialog it opens from a timer on this thread;
        // a dialog beyond the answers is closed. Returns how many dialogs opened.
        int Click(string button, params Action<Form>[] answers)
        {
            int seen = 0;
            Form last = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // Excluding last skips the dialog just answered, which may still be visible on
                    // the next tick while it closes.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f != last && f.Visible);
                    if (dialog == null)
                    {
                        return;
                    }
                    last = dialog;
                    if (seen < answers.Length)
                    {
                        // The answer must close the dialog, or PerformClick never returns.
                        answers[seen](dialog);
                    }
                    else
                    {
                        dialog.Close();
                    }
                    seen++;
                };
                timer.Start();
                ((Button)form.Controls[button]).PerformClick();
            }
            // Counts dialogs, so an extra dialog or a missing one makes the test's expected count
            // fail.
            return seen;
        }

        // Types the path into the file dialog's name box and confirms.
        static Action<Form> Pick(string path)
        {
            return dialog =>
            {
                // The file name box is the combo box with the DropDown style.
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((Button)dialog.AcceptButton).PerformClick();
            };
        }

        // Reads the message box's text (null for any other dialog) and closes it.
        void Read(Form dialog)
        {
            FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            // If the dialog has no field named msgbox_text, the null-conditional adds null.
            messages.Add((string)text?.GetValue(dialog));
            dialog.Close();
        }

        [Fact]
        public void CreateSelfWithNoFilesOnlyAsksForFiles()
        {
            Assert.Equal(1, Click("btnCreateSelf", Read));
            Assert.Equal(new[] { "Selezionare i files!" }, messages);
        }

        [Fact]
        public void CreateSelfWritesAnExeHoldingEveryPickedFile()
        {
            string exe = Path.Combine(dir, "out.exe");

            Assert.Equal(1, Click("btnAddFiles", Pick(WriteFile("a.txt"))));
            Assert.Equal(1, Click("btnAddFiles", Pick(WriteFile("b.txt"))));
            // Adding a.txt again checks that a file already in the list is not stored twice.
            Assert.Equal(1, Click("btnAddFiles", Pick(Path.Combine(dir, "a.txt"))));
            Assert.Equal(1, Click("btnCreateSelf", Pick(exe)));

            // A Windows executable starts with the bytes "MZ".
            Assert.Equal("MZ", new string(File.ReadAllBytes(exe).Take(2).Select(b => (char)b).ToArray()));
            using (ZipFile zip = ZipFile.Read(exe))
            {
                Assert.Equal(new[] { "a.txt", "b.txt" }, zip.Entries.Select(entry => Path.GetFileName(entry.FileName)).OrderBy(n => n));
            }
        }

        [Fact]
        public void ReadHeaderListsEachEntry()
        {
            string exe = Path.Combine(dir, "self.exe");
            using (ZipFile zip = new ZipFile())
            {
                zip.AddFile(WriteFile("a.txt"), "");
                zip.AddFile(WriteFile("b.txt"), "");
                // Built directly with DotNetZip, so reading the header does not depend on
                // btnCreateSelf.
                zip.SaveSelfExtractor(exe, SelfExtractorFlavor.ConsoleApplication);
            }

            // Two dialogs open: the file picker, then the message box listing each entry.
            Assert.Equal(2, Click("btnReadHeader", Pick(exe), Read));
            Assert.Equal(new[] { "File: a.txt\nFile: b.txt\n" }, messages);
            // The archive is released once read.
            File.Open(exe, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
        }
    }
}
