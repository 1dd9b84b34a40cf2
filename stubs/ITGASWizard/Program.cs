// Stand-in for ITGASWizard.exe of the outside LORVAREN Activation System (a licence service).
// It always refuses and writes no registration file.
using System;
using System.Text;

class Program
{
    static void Main(string[] args)
    {
        string productName = Encoding.ASCII.GetString(Convert.FromBase64String(args[2]));
        Console.WriteLine("ITGASWizard stand-in: activation of " + productName + " (" + args[0] + ") refused");
    }
}
