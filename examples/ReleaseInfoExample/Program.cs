/*
 * Reads a release-info JSON file named by the first argument and prints its release type, version
 * and two file links. With three or more arguments, it then passes the second and third to
 * NewShortcut.Create.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Json;
using WindowsFormsApplication1;

namespace ReleaseInfoExample
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            ReleaseInfo info;

            using (FileStream stream = File.OpenRead(args[0]))
            {
                info = (ReleaseInfo)new DataContractJsonSerializer(typeof(ReleaseInfo)).ReadObject(stream);
            }

            Console.WriteLine(info.ReleaseType);
            Console.WriteLine(info.ReleaseVersion);
            Console.WriteLine(info.OtherFiles.UpdateDll.Link);
            Console.WriteLine(info.DataFiles.ThugProQBPrx.Link);

            // The shortcut call needs args[1] and args[2], so it runs only when there are more
            // than two arguments; with one or two it is skipped.
            if (args.Length > 2)
            {
                NewShortcut.Create(args[1], args[2]);
            }
        }
    }
}
