/*
 * Lets the user build a list of JPEG files, pick an output folder and a quality from 0 to 100,
 * preview one file re-encoded at that quality, and batch re-encode the list on a worker thread.
 * Each list row carries five subitems (name, directory, original size, compressed size, status),
 * and the status text "ready", "processing", "done" or "error" decides which rows the worker
 * handles. The worker reads the list through the Invoke-marshalled getters and writes back through
 * setFileState and setFileCompressedSize, then calls enableButtons. While itgas reports no
 * activation, quality is held at 50 and a run stops once compressedPhotoCount reaches 10.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Diagnostics;
using evviLio;
using System.Drawing.Imaging;

namespace EvriTor
{
    public partial class EvriTor : Form 
    {
        /// <summary>
        /// Holds the thread running compressProcessor; handlers test IsAlive on it to tell whether
        /// a batch is in progress.
        /// </summary>
        private Thread compressThread = null;
        /// <summary>
        /// Counts rows set to "done" by setFileState; nothing in this class resets it, so the
        /// 10-photo limit counts across every run in the form's lifetime.
        /// </summary>
        private int compressedPhotoCount = 0;
        /// <summary>
        /// Path of the latest preview encoding; the preview handler and FormClosed check it with
        /// File.Exists before disposing the shown image and deleting it.
        /// </summary>
        private string tempFile = "undefined";
        private ITGAS itgas;
        private LORVARENAboutBox aboutBox = null;
        public EvriTor()
        {
            // 初始化 LORVAREN Activation System, 请输入您产品的名称和注册编码文件
            itgas = new ITGAS("ITGPCP", "itgpcp.itgas");
            // Polls every 200 ms on the calling thread, before any control exists, and only
            // continues once itgas stops reporting start-up.
            while (itgas.IsStartingUp)
            {
                Thread.Sleep(200);
            }
            if (!itgas.IsActivated)
            {
                // 启动 LORVAREN Activation System, 请输入您产品的名称和产品图片
                itgas.RunITGASWizard("LORVAREN Photo Compressor", "itgpcp.jpg");
            }

            // Must run before the menu line below, since MainMenuActivate is created here.
            InitializeComponent();

            // 初始化菜单
            MainMenuActivate.Enabled = !itgas.IsActivated;
        }

        private void MainMenuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (OpenFileDlg.ShowDialog() == DialogResult.OK && OpenFileDlg.FileNames.Length > 0)
            {
                String alreadyAddedFiles = "";
                for (int i = 0; i < OpenFileDlg.FileNames.Length; i++)
                {
                    // Slots follow the column order, and ListViewItem(string[]) makes them
                    // subitems 0 to 4, which the rest of the class indexes by number.
                    String[] fileAdded = new string[5];
                    fileAdded[1] = Path.GetDirectoryName(OpenFileDlg.FileNames[i]);
                    fileAdded[0] = Path.GetFileName(OpenFileDlg.FileNames[i]);
                    FileInfo finfo = new FileInfo(OpenFileDlg.FileNames[i]);
                    // Bytes to megabytes rounded to two places, e.g. 1572864 / 1024 / 1024 = 1.5,
                    // giving "1.5 MB".
                    fileAdded[2] = Math.Round(finfo.Length / 1024.0 / 1024, 2) + " MB";
                    fileAdded[3] = "n/a";
                    fileAdded[4] = "ready";

                    bool fileNotInList = true;
                    // A file counts as already listed only when both directory and name text are
                    // equal as ordinary string comparison; duplicates are skipped and their names
                    // gathered for one message.
                    for (int j = 0; j < fileList.Items.Count; j++)
                    {
                        if (fileList.Items[j].SubItems[1].Text == fileAdded[1] && fileList.Items[j].SubItems[0].Text == fileAdded[0])
                        {
                            fileNotInList = false;
                            alreadyAddedFiles += fileAdded[0] + "\n";
                            break;
                        }
                    }
                    if (fileNotInList)
                    {
                        fileList.Items.Add(new ListViewItem(fileAdded));
                    }
                }

                if (alreadyAddedFiles.Length > 0)
                {
                    MessageBox.Show("The following files are already added into File List: \n\n" + alreadyAddedFiles, "File Already Added", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Whether an output folder was chosen is read from the status label still showing
                // its initial text; the menu item is kept in step with the button.
                btnCompress.Enabled = labelOutput.Text != "Output Directory: unselected";
                MainMenuCompress.Enabled = btnCompress.Enabled;
            }
        }

        private void fileList_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // During a run setFileState checks finished rows, which raises this event; returning
            // here keeps Remove disabled until enableButtons recomputes it.
            if (compressThread != null && compressThread.IsAlive)
                return;

            btnRemove.Enabled = false;
            MainMenuRemove.Enabled = false;
            for (int i = 0; i < fileList.Items.Count; i++)
            {
                if (fileList.Items[i].Checked)
                {
                    btnRemove.Enabled = true;
                    MainMenuRemove.Enabled = true;
                    break;
                }
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (OpenFolderDlg.ShowDialog() == DialogResult.OK)
            {
                labelOutput.Text = "Output Directory: " + OpenFolderDlg.SelectedPath;
                btnCompress.Enabled = fileList.Items.Count > 0;
                MainMenuCompress.Enabled = btnCompress.Enabled;
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // RemoveAt shifts later rows down, so i is stepped back to recheck the same index;
            // e.g. with rows 2 and 3 checked, row 3 moves to 2 and is found on the next pass.
            for (int i = 0; i < fileList.Items.Count; i++)
            {
                if (fileList.Items[i].Checked)
                {
                    fileList.Items.RemoveAt(i);
                    i--;
                }
            }
            btnRemove.Enabled = false;
            MainMenuRemove.Enabled = false;
            // Compress can only stay enabled or become disabled here, never be turned on; it goes
            // off when the list becomes empty.
            MainMenuCompress.Enabled = btnCompress.Enabled = (btnCompress.Enabled && fileList.Items.Count > 0);
        }

        /// <summary>
        /// Also wired to trackQuality.ValueChanged, so moving the slider re-renders the preview.
        /// Resetting the value to 50 raises ValueChanged again, and that nested call passes the
        /// check and renders the preview at 50.
        /// </summary>
        private void fileList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 判断是否激活。若没有激活，则限制。
            if (!itgas.IsActivated && trackQuality.Value != 50)
            {
                MessageBox.Show("LORVAREN Photo Compress Trial Version does not allow this function. Please purchase to remove this limit!", "Trial Version Limit");
                trackQuality.Value = 50;
                return;
            }
            btnPreview.Enabled = false;
            if (fileList.SelectedItems.Count == 0)
                return;

            EncoderParameter myEnc = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, trackQuality.Value);

            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
            System.Drawing.Imaging.ImageCodecInfo jpgEncoder = null;
            // The last encoder whose MIME type is image/jpeg wins; if none is found jpgEncoder
            // stays null.
            foreach (ImageCodecInfo totestencoder in encoders)
                if (totestencoder.MimeType == "image/jpeg")
                    jpgEncoder = totestencoder;

            EncoderParameters parameters = new EncoderParameters(1);
            parameters.Param[0] = myEnc;

            // Image.FromFile keeps the source file open until img is disposed below.
            Image img = Image.FromFile(fileList.SelectedItems[0].SubItems[1].Text + Path.DirectorySeparatorChar + fileList.SelectedItems[0].SubItems[0].Text);

            // Each preview is written to a fresh temp file; the previous path is kept so its file
            // can be deleted once the picture box no longer shows it.
            String tempFilePrev = tempFile;
            tempFile = Path.GetTempFileName();
            img.Save(tempFile, jpgEncoder, parameters);

            Image img2 = previewBox.Image;
            previewBox.Image = Image.FromFile(tempFile);
            FileInfo finfo1 = new FileInfo(tempFile);
            FileInfo finfo2 = new FileInfo(fileList.SelectedItems[0].SubItems[1].Text + Path.DirectorySeparatorChar + fileList.SelectedItems[0].SubItems[0].Text);
            // Percentage is compressed over original in decimal, rounded to a whole number, e.g.
            // 300000 * 100 / 1200000 = 25, shown as "(25%)".
            labelCompressed.Text = "Compressed Size: " + Math.Round(finfo1.Length / 1024.0 / 1024, 2) + " MB (" + Math.Round(finfo1.Length * 100 / (decimal)finfo2.Length) + "%)";

            // The old image was loaded with FromFile and still holds its file, so it is disposed
            // before the delete.
            if (File.Exists(tempFilePrev))
            {
                img2.Dispose();
                File.Delete(tempFilePrev);
            }
            img.Dispose();

            btnPreview.Enabled = true;
        }
        
        private void btnPreview_Click(object sender, EventArgs e)
        {
            // The temp file from GetTempFileName ends in .tmp, so it is copied to preview.jpg in
            // the working directory, overwriting any earlier copy, before being handed to
            // explorer.exe.
            if (File.Exists(tempFile))
            {
                File.Copy(tempFile, "preview.jpg", true);

                Process process = new Process();
                process.StartInfo.FileName = "explorer.exe";
                process.StartInfo.Arguments = "preview.jpg";
                process.Start();
            }
        }

        private void btnCompress_Click(object sender, EventArgs e)
        {
            // btnSelect.Enabled doubles as the idle flag: it is cleared just below when a run
            // starts and set again by enableButtons, so one button both starts and stops.
            if (btnSelect.Enabled)
            {
                MainMenuCompress.Text = "Stop Compressing &Process";
                btnCompress.Text = "Stop Compressing Process";
                MainMenuSelect.Enabled = btnSelect.Enabled = btnAdd.Enabled = MainMenuAdd.Enabled = trackQuality.Enabled = MainMenuRemove.Enabled = btnRemove.Enabled = false;

                if (compressThread != null && compressThread.IsAlive)
                {
                    // Abort raises ThreadAbortException inside compressProcessor, whose handler
                    // puts the current row back to "ready".
                    compressThread.Abort();
                }
                compressThread = new Thread(new ThreadStart(compressProcessor));
                compressThread.Start();
            }
            else
            {
                if (compressThread != null && compressThread.IsAlive)
                {
                    compressThread.Abort();
                }
                compressThread = null;
                // On .NET Framework a caught ThreadAbortException is raised again at the end of
                // its catch block, so the worker's closing enableButtons call is skipped after an
                // abort; the controls are restored here instead.
                enableButtons();
            }
        }

        /// <summary>
        /// Shared by setFileState and setFileCompressedSize, which both take an index and a string.
        /// </summary>
        delegate void setFileStateCallback(int index, string state);

        /// <summary>
        /// Off the UI thread it re-calls itself through Invoke, which waits, so the worker
        /// continues only after the row is updated. "done" and "error" rows become checked, making
        /// them removable after the run.
        /// </summary>
        private void setFileState(int index, string state)
        {
            if (this.fileList.InvokeRequired)
            {
                setFileStateCallback d = new setFileStateCallback(setFileState);
                this.Invoke(d, new object[] { index, state });
            }
            else
            {
                fileList.Items[index].SubItems[4].Text = state;
                if (state == "done" || state == "error")
                {
                    fileList.Items[index].Checked = true;
                }
                if (state == "done")
                {
                    compressedPhotoCount++;
                }
            }
        }

        private void setFileCompressedSize(int index, string size)
        {
            if (this.fileList.InvokeRequired)
            {
                setFileStateCallback d = new setFileStateCallback(setFileCompressedSize);
                this.Invoke(d, new object[] { index, size });
            }
            else
            {
                fileList.Items[index].SubItems[3].Text = size;
            }
        }

        delegate void enableButtonsCallback();
        /// <summary>
        /// Compress itself is never disabled during a run, only relabelled; this restores the
        /// labels and the other controls, and recomputes Remove from checked rows because
        /// ItemChecked was ignored while running.
        /// </summary>
        private void enableButtons()
        {
            if (btnCompress.InvokeRequired)
            {
                enableButtonsCallback d = new enableButtonsCallback(enableButtons);
                this.Invoke(d, new object[] { });
            }
            else
            {
                btnCompress.Text = "Start Compressing Process";
                MainMenuCompress.Text = "Start Compressing &Process";
                MainMenuSelect.Enabled = btnSelect.Enabled = btnAdd.Enabled = MainMenuAdd.Enabled = trackQuality.Enabled = true;
                bool remove = false;
                for (int i = 0; i < fileList.Items.Count; i++)
                {
                    if (fileList.Items[i].Checked)
                    {
                        remove = true;
                        break;
                    }
                }
                MainMenuRemove.Enabled = btnRemove.Enabled = remove;
            }
        }

        delegate string getFileStateCallback(int index);
        /// <summary>
        /// Invoke returns the UI thread's result as object, hence the cast.
        /// </summary>
        private string getFileState(int index)
        {
            if (this.fileList.InvokeRequired)
            {
                getFileStateCallback d = new getFileStateCallback(getFileState);
                return (string)(this.Invoke(d, new object[] { index }));
            }
            else
            {
                return fileList.Items[index].SubItems[4].Text;
            }
        }

        delegate int getQualityCallback();
        /// <summary>
        /// Read once at the start of a run; the slider is disabled while the run lasts.
        /// </summary>
        private int getQuality()
        {
            if (this.trackQuality.InvokeRequired)
            {
                getQualityCallback d = new getQualityCallback(getQuality);
                return (int)(this.Invoke(d, new object[] { }));
            }
            else
            {
                return trackQuality.Value;
            }
        }

        delegate string getFilePathCallback(int index);
        private string getFilePath(int index)
        {
            if (this.fileList.InvokeRequired)
            {
                getFilePathCallback d = new getFilePathCallback(getFilePath);
                return (string)(this.Invoke(d, new object[] { index }));
            }
            else
            {
                return fileList.Items[index].SubItems[1].Text + Path.DirectorySeparatorChar + fileList.Items[index].SubItems[0].Text;
            }
        }

        private void compressProcessor()
        {
            EncoderParameter myEnc = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, getQuality());

            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
            System.Drawing.Imaging.ImageCodecInfo jpgEncoder = null;
            foreach (ImageCodecInfo totestencoder in encoders)
                if (totestencoder.MimeType == "image/jpeg")
                    jpgEncoder = totestencoder;

            EncoderParameters parameters = new EncoderParameters(1);
            parameters.Param[0] = myEnc;

            // Only rows still "ready" are encoded, so "done" and "error" rows are skipped on later
            // runs.
            for (int i = 0; i < fileList.Items.Count; i++)
            {
                // 判断是否激活。若没有激活，则限制只能压缩10张照片
                if (!itgas.IsActivated && compressedPhotoCount >= 10)
                {
                    // The limit is checked before each file, so a run that starts with 9 done
                    // photos encodes one more and then stops.
                    MessageBox.Show("LORVAREN Photo Compress Trial Version only allows 10 photos to be resized. Please purchase to remove this limit!", "Trial Version Limit");
                    break;
                }

                try
                {
                    if (getFileState(i) == "ready")
                    {
                        setFileState(i, "processing");
                        
                        // Reading all bytes into a MemoryStream leaves the source file closed, so
                        // saving can overwrite it when the output folder is the source folder.
                        Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(getFilePath(i))));

                        // Output keeps the source file name, so two sources with the same name
                        // from different folders land on the same output path and the later one is
                        // what remains.
                        String newFile = OpenFolderDlg.SelectedPath + Path.DirectorySeparatorChar + Path.GetFileName(getFilePath(i));
                        img.Save(newFile, jpgEncoder, parameters);
                        img.Dispose();
                        FileInfo finfo = new FileInfo(newFile);
                        setFileCompressedSize(i, Math.Round(finfo.Length / 1024.0 / 1024, 2) + " MB");
                        setFileState(i, "done");
                    }
                }
                catch (ThreadAbortException)
                {
                    setFileState(i, "ready");
                    break;
                }
                catch (Exception)
                {
                    setFileState(i, "error");
                }
            }
            enableButtons();

            // Runs only when the loop ends without an abort; the quotes keep paths with spaces as
            // one argument.
            Process.Start("explorer.exe", "\"" + OpenFolderDlg.SelectedPath + "\"");
        }

        private void EvriTor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 准备退出 LORVAREN Activation System
            itgas.Stop();
        }

        private void MainMenuActivate_Click(object sender, EventArgs e)
        {
            // 启动 LORVAREN Activation System, 请输入您产品的名称和产品图片
            itgas.RunITGASWizard("LORVAREN Photo Compressor", "itgpcp.jpg");
            // Hides the item once activation succeeds, while the constructor only disables it.
            MainMenuActivate.Visible = !itgas.IsActivated;
        }

        private void EvriTor_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (File.Exists(tempFile))
            {
                // The shown preview image holds the temp file open, so it is disposed before the
                // delete.
                previewBox.Image.Dispose();
                File.Delete(tempFile);
            }
        }

        private void MainMenuAbout_Click(object sender, EventArgs e)
        {
            // Created on first use and reused for later clicks.
            if (aboutBox == null)
                aboutBox = new LORVARENAboutBox();
            aboutBox.ShowDialog();
        }
    }
}
