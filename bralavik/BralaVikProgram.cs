/*
 * Command-line entry point that either fills an Excel template from a data file (feed) or merges
 * several xlsx files named in a text file (merge), handing the work to Exports. Returns 0 once the
 * chosen export call finishes, or 1 after printing usage for bad input.
 */
using Fensarex.StrakonUtil;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace bralavik
{
    class BralaVikProgram
    {
        public static int Main(string[] args)
        {
            if(args.Length < 3) { ShowUsage(); return 1; }

            string command = args[0];
            string outputfilename = args[1];
            string datafilename = args[2];
            // Never set true in this code, so both export calls always get false.
            bool sharedStrings = false;

            // The command is lower-cased before comparing, so "-F" or "--FEED" also match.
            if(command.ToLowerInvariant() == "-f" || command.ToLowerInvariant() == "--feed") {
                if(args.Length < 4) { ShowUsage(); return 1; }
                string templatefilename = args[3];
                Exports.ExcelFeed(templatefilename, datafilename, outputfilename, sharedStrings);
                return 0;
            }
            else if(command.ToLowerInvariant() == "-m" || command.ToLowerInvariant() == "--merge") {
                if(!File.Exists(datafilename)) {
                    Console.WriteLine("{0} does not exist.", datafilename);
                    ShowUsage();
                    return 1;
                }

                List<string> filestomerge = new List<string>();
                // Each line, read with the system default encoding, is taken as a path. The first
                // missing path aborts before any merge, and a blank line does too, because
                // File.Exists("") is false.
                foreach(string file in File.ReadAllLines(datafilename, Encoding.Default)) {
                    if(!File.Exists(file)) {
                        Console.WriteLine("{0} does not exist.", file);
                        ShowUsage();
                        return 1;
                    }

                    filestomerge.Add(file);
                }
                // Reached when the list file is empty.
                if(filestomerge.Count < 1) {
                    Console.WriteLine("At least one filename must be in datafile {0}", datafilename);
                    ShowUsage();
                    return 1;
                }
                Exports.ExcelMerge(outputfilename, filestomerge.ToArray(), sharedStrings);
                return 0;
            }

            // Any unrecognised command falls through to here.
            ShowUsage();
            return 1;
        }

        private static void ShowUsage()
        {
            Console.WriteLine("usage: bralavik -command outputfile datafile [template]");

            Console.WriteLine("command: -f --feed : outputfile.xlsx datafile.xml template.xlsx");
            Console.WriteLine("command: -m --merge : outputfile.xlsx datafile.txt");
            Console.WriteLine("      datafile.txt contains a list of xlsx files to merge");
        }
    }
}
