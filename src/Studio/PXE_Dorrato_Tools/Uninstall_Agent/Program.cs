/*
 * Reads a comma-separated list of product codes from the first command-line argument, then runs a
 * quiet msiexec uninstall for each code in turn, waiting for each one to finish.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace uninstall
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("starting app");
            rununinstall(ProcessCommandLineArgument(args));
        }
        static void uninstall(string productCode)
        {
            Process uninst = new Process();

            uninst.StartInfo.FileName = "msiexec.exe";
            // Quotes are removed before the code is wrapped in quotes, so the argument stays one
            // token.
            uninst.StartInfo.Arguments = "/x \"" + productCode.Replace("\"", "") + "\" /q";
            uninst.Start();

            uninst.WaitForExit();
        }
        static void rununinstall(IEnumerable<string> productCodes)
        {
            foreach (string productCode in productCodes)
            {
                uninstall(productCode);
                // Printed only after msiexec has exited.
                Console.WriteLine("Uninstalling {0}", productCode);
                Thread.Sleep(1000);
            }
        }
        static IEnumerable<string> ProcessCommandLineArgument(IEnumerable<string> CommandLineArgument)
        {
            // Only the first argument is used, so "A,B" yields two codes; with no arguments
            // ElementAt throws.
            string singleArg = CommandLineArgument.ElementAt(0);
            return singleArg.Split(',');
        }
    }

}
