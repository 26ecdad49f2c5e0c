using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Xunit;

namespace DemoSuite.Tests
{
    /// <summary>
    /// One built demo program, started as its users start it: with its arguments, typed input, and,
    /// where it needs one, a terminal. Each run gets a folder of its own to work in.
    /// </summary>
    sealed class Demo : IDisposable
    {
        private static readonly string Root = FindRoot();
        private static readonly string Configuration = new DirectoryInfo(AppContext.BaseDirectory).Parent.Name;

        private readonly Process process = new Process();
        private readonly StringBuilder output = new StringBuilder();

        /// <summary>The folder whose subfolder "work" the program runs in.</summary>
        public string Folder { get; } = Directory.CreateTempSubdirectory("demo-").FullName;

        /// <summary>The Px stand-in's card file: programs given the same one share one bus.</summary>
        public string BusFile { get; }

        private static string FindRoot()
        {
            DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "calvivan.slnx")))
                dir = dir.Parent;
            return dir.FullName;
        }

        /// <param name="part">The numbered folder, such as "003_cmdFunctions".</param>
        /// <param name="program">The program's name, such as "demo_information_4000_CS".</param>
        /// <param name="terminal">Runs it under script(1), for programs that ask the console for keys.</param>
        /// <param name="busFile">The Px stand-in's bus file, shared by the programs on one bus.</param>
        public Demo(string part, string program, string arguments, string input = "", bool terminal = false, string busFile = null)
        {
            string path = Path.Combine(Root, part, "bin", Configuration, "net10.0", program);
            string work = Directory.CreateDirectory(Path.Combine(Folder, "work")).FullName;
            ProcessStartInfo start = terminal
                ? new ProcessStartInfo("script", new[] { "-qec", path + " " + arguments, "/dev/null" })
                : new ProcessStartInfo(path, arguments);
            start.WorkingDirectory = work;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            BusFile = busFile ?? Path.Combine(Folder, "card.bus");
            start.Environment["LORMENIX_BUS_FILE"] = BusFile;
            process.StartInfo = start;
            process.OutputDataReceived += (sender, e) => { lock (output) output.AppendLine(e.Data); };
            process.ErrorDataReceived += (sender, e) => { lock (output) output.AppendLine(e.Data); };
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            process.StandardInput.Write(input);
            process.StandardInput.Flush();
        }

        public string Output
        {
            get { lock (output) return output.ToString(); }
        }

        /// <summary>Waits for the program to end by itself and returns all it printed.</summary>
        public string Finish(int seconds = 30)
        {
            Assert.True(process.WaitForExit(seconds * 1000), "still running after " + seconds + " s:\n" + Output);
            process.WaitForExit();
            return Output;
        }

        /// <summary>Waits until the program has printed the text.</summary>
        public void WaitFor(string text, int seconds = 30)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!Output.Contains(text))
            {
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "no \"" + text + "\" after " + seconds + " s:\n" + Output);
                Thread.Sleep(50);
            }
        }

        /// <summary>The report a program wrote, found by the name it printed after the label.</summary>
        public string Report(string label)
        {
            string line = Output.Split('\n').First(l => l.Contains(label));
            return File.ReadAllText(line.Substring(line.IndexOf(label) + label.Length).Trim());
        }

        public void Dispose()
        {
            if (!process.HasExited)
                process.Kill(true);
            process.Dispose();
            Directory.Delete(Folder, true);
        }
    }
}
