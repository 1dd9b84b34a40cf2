/*
 * Runs the EvriTor main form on a single-threaded apartment thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace EvriTor
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new EvriTor());
        }
    }
}
