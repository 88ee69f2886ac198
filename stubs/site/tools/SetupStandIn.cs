// Stand-in for the program's installer (stubs/site), which this machine does not have. The site
// serves it under the setup file names LC2.info gives (FileName1, FileName1e). After a software
// update download the program starts the first file (Process.Start; Mono runs a managed .exe with
// mono), then ends itself. This stand-in installs nothing: it reports the package it would
// install, the file beside it with its own name and the extension .msi (FileName2, FileName2e).
// Built by tools/make_files.py with mcs.
using System;
using System.IO;
using System.Reflection;

static class SetupStandIn
{
    static int Main()
    {
        string package = Path.ChangeExtension(Assembly.GetExecutingAssembly().Location, ".msi");
        if (!File.Exists(package))
        {
            Console.WriteLine("Setup stand-in: {0} is missing, nothing to install.", package);
            return 1;
        }
        Console.WriteLine("Setup stand-in: would install {0} ({1} bytes): {2}", package,
            new FileInfo(package).Length, File.ReadAllLines(package)[0]);
        return 0;
    }
}
