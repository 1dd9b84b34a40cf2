// Stand-in for ITGASProcess.exe of the outside LORVAREN Activation System (a licence service).
// It always refuses: it removes the registration file named by its second argument, if there is one.
using System;
using System.IO;
using System.Text;

class Program
{
    static void Main(string[] args)
    {
        string registrationFile = Encoding.ASCII.GetString(Convert.FromBase64String(args[1]));
        File.Delete(registrationFile);
        Console.WriteLine("ITGASProcess stand-in: " + args[0] + " is not activated; " + registrationFile + " removed");
    }
}
