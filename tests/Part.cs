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
            var info = new ProcessStartInfo("bash")
            {
                Arguments = Quote(Path.Combine(Root, "run")) + " " + part + " " + string.Join(" ", args.Select(Quote)),
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (var process = Process.Start(info))
            {
                var error = process.StandardError.ReadToEndAsync();
                process.StandardInput.Write(stdin);
                process.StandardInput.Close();
                string output = process.StandardOutput.ReadToEnd();
                if (!process.WaitForExit(120000))
                {
                    process.Kill();
                    throw new TimeoutException(part + " did not end: " + output);
                }
                return output + error.Result;
            }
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
