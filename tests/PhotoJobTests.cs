/*
 * Drives the main form's compression workflow on JPEG files in a fresh temporary folder. The tests
 * cover preview, the trial quality and count limits, a full run that includes an unreadable file,
 * stopping a run, and removing checked rows. xUnit creates a new instance for each test, so each
 * test has its own folder, and Dispose deletes that folder with its contents.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace EvriTor.Tests
{
    public class PhotoJobTests : IDisposable
    {
        /// <summary>
        /// A GUID in the name keeps the folders of separate instances apart.
        /// </summary>
        readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "evritor-tests-" + Guid.NewGuid())).FullName;

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        string SelectOutput(FormDriver driver)
        {
            // The path goes straight into the form's folder dialog, so the dialog never has to be
            // shown.
            string output = Directory.CreateDirectory(Path.Combine(folder, "out")).FullName;
            driver.Get<FolderBrowserDialog>("OpenFolderDlg").SelectedPath = output;
            return output;
        }

        static void Compress(FormDriver driver)
        {
            driver.Call("btnCompress_Click");
            Stopwatch watch = Stopwatch.StartNew();
            // The Select button being enabled again counts as the end of the run. The loop pumps
            // messages so the form's updates arrive, and after 60 seconds it gives up and leaves
            // the assertions to fail.
            while (!driver.Get<Button>("btnSelect").Enabled && watch.Elapsed.TotalSeconds < 60)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        static string Status(ListView list, int index)
        {
            // Column 4 is the status, as AddRow builds the rows.
            return list.Items[index].SubItems[4].Text;
        }

        [Fact]
        public void PreviewShowsTheCompressedPhotoAndClosingCleansUp()
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.AddRow(FormDriver.MakePhoto(folder, "p1.jpg"));
                // Removes any preview left in the current directory, so the later existence check
                // proves that this test wrote it.
                File.Delete("preview.jpg");

                // Selecting the row has to fill the preview picture and the compressed-size label
                // before the next line runs.
                driver.Get<ListView>("fileList").Items[0].Selected = true;

                Assert.NotNull(driver.Get<PictureBox>("previewBox").Image);
                // The label must read like "Compressed Size: 0.01 MB (40%)", and the captured 40
                // must lie in 1 to 99, meaning smaller than the original but not empty.
                Match size = Regex.Match(driver.Get<Label>("labelCompressed").Text, @"^Compressed Size: [\d.]+ MB \((\d+)%\)$");
                Assert.True(size.Success);
                Assert.InRange(int.Parse(size.Groups[1].Value), 1, 99);
                Assert.True(driver.Get<Button>("btnPreview").Enabled);
                driver.Call("btnPreview_Click");
                Assert.True(File.Exists("preview.jpg"));

                // The temp file and the ITGAS thread are read before the form closes, so they can
                // still be checked once it is gone.
                string tempFile = driver.Get<string>("tempFile");
                Thread itgasThread = (Thread)typeof(evviLio.ITGAS).GetField("LRThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(driver.Get<evviLio.ITGAS>("itgas"));
                Assert.True(File.Exists(tempFile));
                driver.Form.Close();
                Assert.False(File.Exists(tempFile));
                // Closing the form must also let the ITGAS thread end within five seconds.
                Assert.True(itgasThread.Join(5000));
            }
        }

        [Fact]
        public void TrialPutsAnotherQualityBackToFifty()
        {
            using (FormDriver driver = new FormDriver())
            {
                string message = null;
                FormDriver.WhenDialogOpens(delegate (Form box) { message = box.Text; box.Close(); });
                // Setting the value runs the form's change handling at once. In the trial, that
                // handling must show the limit message, which the timer closes, and set the slider
                // back to 50.
                driver.Get<TrackBar>("trackQuality").Value = 80;

                Assert.Equal("Trial Version Limit", message);
                Assert.Equal(50, driver.Get<TrackBar>("trackQuality").Value);
            }
        }

        [Fact]
        public void CompressWritesSmallerPhotosAndMarksAnUnreadableOneError()
        {
            using (FormDriver driver = new FormDriver())
            {
                string[] photos = { FormDriver.MakePhoto(folder, "a.jpg"), FormDriver.MakePhoto(folder, "b.jpg") };
                string broken = Path.Combine(folder, "broken.jpg");
                // Plain text makes this file undecodable as an image, so its row must end as error
                // and no output file is written.
                File.WriteAllText(broken, "not a photo");
                driver.AddRow(photos[0]);
                driver.AddRow(photos[1]);
                driver.AddRow(broken);

                string output = SelectOutput(driver);
                Compress(driver);

                ListView list = driver.Get<ListView>("fileList");
                Assert.Equal(new[] { "done", "done", "error" }, new[] { Status(list, 0), Status(list, 1), Status(list, 2) });
                for (int i = 0; i < 2; i++)
                {
                    string written = Path.Combine(output, Path.GetFileName(photos[i]));
                    // Each copy keeps its source's name and must be smaller than the quality-100
                    // original.
                    Assert.True(new FileInfo(written).Length < new FileInfo(photos[i]).Length);
                    Assert.EndsWith(" MB", list.Items[i].SubItems[3].Text);
                    Assert.True(list.Items[i].Checked);
                }
                Assert.False(File.Exists(Path.Combine(output, "broken.jpg")));
                Assert.Equal("Start Compressing Process", driver.Get<Button>("btnCompress").Text);
                Assert.True(driver.Get<Button>("btnAdd").Enabled && driver.Get<Button>("btnRemove").Enabled);
            }
        }

        [Fact]
        public void TrialCompressesTenPhotosARun()
        {
            using (FormDriver driver = new FormDriver())
            {
                // Twelve photos are more than the trial's ten per run, so rows 10 and 11 must stay
                // ready.
                for (int i = 0; i < 12; i++)
                    driver.AddRow(FormDriver.MakePhoto(folder, "photo" + i + ".jpg"));

                string message = null;
                // BeginInvoke runs Close on the thread that owns the dialog, which may not be the
                // test thread.
                FormDriver.WhenDialogOpens(delegate (Form box) { message = box.Text; box.BeginInvoke(new MethodInvoker(box.Close)); });
                SelectOutput(driver);
                Compress(driver);

                ListView list = driver.Get<ListView>("fileList");
                Assert.Equal("Trial Version Limit", message);
                for (int i = 0; i < 12; i++)
                    Assert.Equal(i < 10 ? "done" : "ready", Status(list, i));
            }
        }

        [Fact]
        public void StopCompressingLeavesThePhotosReady()
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.AddRow(FormDriver.MakePhoto(folder, "a.jpg"));
                driver.AddRow(FormDriver.MakePhoto(folder, "b.jpg"));
                string output = SelectOutput(driver);
                ListView list = driver.Get<ListView>("fileList");
                // A checked row enables the remove controls, so the next assertion shows that
                // starting a run disables them.
                list.Items[0].Checked = true;

                driver.Call("btnCompress_Click");
                Assert.False(driver.Get<Button>("btnRemove").Enabled || driver.Get<ToolStripMenuItem>("MainMenuRemove").Enabled);
                // The worker is captured between the two clicks; the second click must stop the
                // run.
                Thread worker = driver.Get<Thread>("compressThread");
                driver.Call("btnCompress_Click");
                // DoEvents keeps the message loop running, so a worker that waits on the UI thread
                // can still finish.
                while (worker.IsAlive)
                    Application.DoEvents();

                Assert.Equal(new[] { "ready", "ready" }, new[] { Status(list, 0), Status(list, 1) });
                // An empty output folder shows that the stop came before any photo was written.
                Assert.Empty(Directory.GetFiles(output));
                Assert.Equal("Start Compressing Process", driver.Get<Button>("btnCompress").Text);
                Assert.True(driver.Get<Button>("btnSelect").Enabled && driver.Get<Button>("btnRemove").Enabled);
            }
        }

        [Fact]
        public void RemovePhotosRemovesTheCheckedRows()
        {
            using (FormDriver driver = new FormDriver())
            {
                ListView list = driver.Get<ListView>("fileList");
                foreach (string name in new[] { "a.jpg", "b.jpg", "c.jpg" })
                    driver.AddRow(Path.Combine(folder, name));
                list.Items[0].Checked = true;
                list.Items[2].Checked = true;
                Assert.True(driver.Get<Button>("btnRemove").Enabled);

                driver.Call("btnRemove_Click");

                Assert.Single(list.Items);
                Assert.Equal("b.jpg", list.Items[0].Text);
                // With no checked rows left, Remove is disabled again.
                Assert.False(driver.Get<Button>("btnRemove").Enabled);
            }
        }
    }
}
