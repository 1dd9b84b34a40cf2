using System;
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
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Form = new global::EvriTor.EvriTor();
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string name)
        {
            return (T)typeof(global::EvriTor.EvriTor).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public void Call(string name)
        {
            typeof(global::EvriTor.EvriTor).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { Form, EventArgs.Empty });
        }

        public bool IsActivated
        {
            get { return Get<evviLio.ITGAS>("itgas").IsActivated; }
        }

        // Runs the action once the next modal form is open (on this thread or another), then closes it.
        public static void WhenDialogOpens(Form owner, Action<Form> action)
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open != owner && open.Visible)
                    {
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
