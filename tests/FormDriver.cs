/*
 * Test helper that opens the main form, reads its private fields and invokes its private handlers
 * by reflection, adds list rows, builds sample JPEG photos and closes dialogs from a timer. Tests
 * run one at a time because each driver sets the process-wide current directory, and dialogs are
 * found through the shared Application.OpenForms.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace EvriTor.Tests
{
    // Opens the program's main form from the program's own folder and reaches its private members.
    sealed class FormDriver : IDisposable
    {
        public readonly global::EvriTor.EvriTor Form;

        public FormDriver()
        {
            // Relative paths such as preview.jpg then resolve against the test output folder.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Form = new global::EvriTor.EvriTor();
            Form.Show();
            // Lets the form handle the messages that showing it queued before the test goes on.
            Application.DoEvents();
        }

        public T Get<T>(string name)
        {
            // A name that matches no private instance field makes GetField return null and this
            // line throw, and a T that differs from the field's type makes the cast fail.
            return (T)typeof(global::EvriTor.EvriTor).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public void Call(string name)
        {
            // The form is passed as sender with empty event args, as an event-handler signature
            // expects, and a handler with other parameters makes Invoke throw.
            typeof(global::EvriTor.EvriTor).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { Form, EventArgs.Empty });
        }

        // A row as Add Photos lists it: name, directory, original size, compressed size, status.
        public void AddRow(string file)
        {
            Get<ListView>("fileList").Items.Add(new ListViewItem(new string[] { Path.GetFileName(file), Path.GetDirectoryName(file), "", "n/a", "ready" }));
        }

        // A noisy photo saved at full quality, so that quality 50 makes it smaller.
        public static string MakePhoto(string folder, string name)
        {
            string file = Path.Combine(folder, name);
            // Seeding with the name's hash gives the same pixels for a name within one process;
            // string hashes may differ between processes.
            Random random = new Random(name.GetHashCode());
            using (Bitmap bitmap = new Bitmap(64, 48))
            {
                for (int x = 0; x < bitmap.Width; x++)
                    for (int y = 0; y < bitmap.Height; y++)
                        bitmap.SetPixel(x, y, Color.FromArgb(random.Next(256), random.Next(256), random.Next(256)));
                // Random noise compresses poorly, so a quality-100 save stays large and quality 50
                // can shrink it.
                EncoderParameters parameters = new EncoderParameters(1);
                parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L);
                // The file is written only if an encoder with the JPEG MIME type is installed.
                foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
                    if (codec.MimeType == "image/jpeg")
                        bitmap.Save(file, codec, parameters);
            }
            return file;
        }

        public bool IsActivated
        {
            get { return Get<evviLio.ITGAS>("itgas").IsActivated; }
        }

        // Hands the next dialog that opens, on this thread or another, to the action, which closes it.
        public static void WhenDialogOpens(Action<Form> action)
        {
            // A Windows Forms timer ticks on the thread that created it, so the action runs only
            // while that thread pumps messages, for example inside a modal dialog or DoEvents.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    // The main form is skipped, so the first other visible form in OpenForms order
                    // is the one handed on.
                    if (!(open is global::EvriTor.EvriTor) && open.Visible)
                    {
                        // Stopping before the action means a slow action or a nested message loop
                        // cannot handle a second dialog.
                        timer.Stop();
                        action(open);
                        return;
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
        }
    }
}
