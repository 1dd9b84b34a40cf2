// Stand-in for Windows Explorer (explorer.exe), a host program: it only says what it was asked to open.
using System;

class Program
{
    static void Main(string[] args)
    {
        Console.WriteLine("explorer stand-in: open " + string.Join(" ", args));
    }
}
