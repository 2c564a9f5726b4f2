using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Tests
{
    // Starts a part through the root run script, as its user does, feeds stdin and returns stdout.
    public static class Part
    {
        public static readonly string Root = Path.GetFullPath(typeof(Part).Assembly
            .GetCustomAttributes<AssemblyMetadataAttribute>().First(a => a.Key == "RepoRoot").Value);

        public static string Run(string part, string stdin = "", params string[] args)
        {
            using (var process = Start(part, args))
            {
                process.StandardInput.Write(stdin);
                process.StandardInput.Close();
                return Finish(process);
            }
        }

        // Starts a part and leaves its stdin open; Finish collects what it printed.
        public static Process Start(string part, params string[] args)
        {
            var info = new ProcessStartInfo("bash")
            {
                Arguments = Quote(Path.Combine(Root, "run")) + " " + part + " " + string.Join(" ", args.Select(Quote)),
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            var process = Process.Start(info);
            process.StandardInput.AutoFlush = true;
            return process;
        }

        public static string Finish(Process process)
        {
            var error = process.StandardError.ReadToEndAsync();
            var output = process.StandardOutput.ReadToEndAsync();
            if (!process.WaitForExit(120000))
            {
                process.Kill();
                throw new TimeoutException("the part did not end: " + output.Result);
            }
            return output.Result + error.Result;
        }

        // The output folder of a part, where it runs (its c: folder lies below it).
        public static string Folder(string part)
        {
            return Path.Combine(Directory.GetDirectories(Root, part + "_*").Single(), "src", "bin", "Debug");
        }

        static string Quote(string s)
        {
            return "'" + s.Replace("'", "'\\''") + "'";
        }
    }
}
