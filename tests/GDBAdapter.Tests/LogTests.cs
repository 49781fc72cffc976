/*
 * Checks that adapter logging reaches the shared log file through both GDBTrace and the formatted
 * Debug writer, and that a Logger appends to an existing file but never creates one.
 */
using System;
using System.IO;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Text;
using Xunit;

namespace GDBAdapter.Tests
{
    public class LogTests
    {
        /// <summary>
        /// Builds an F# printf format from text, typed for formats that take one string argument
        /// and write to a TextWriter.
        /// </summary>
        static PrintfFormat<FastFunc<string, Unit>, TextWriter, Unit, Unit> Format(string text)
        {
            return new PrintfFormat<FastFunc<string, Unit>, TextWriter, Unit, Unit>(text);
        }

        [Fact]
        public void TracesIntoTheLogFile()
        {
            string id = Guid.NewGuid().ToString("N");
            Log.GDBTrace.Invoke("trace " + id);
            Log.Debug<string>().Invoke(Format("debug %s")).Invoke(id);
            string log = TestEnvironment.ReadLog();
            Assert.Contains("trace " + id + Environment.NewLine, log);
            Assert.Contains("debug " + id + Environment.NewLine, log);
        }

        [Fact]
        public void LoggerWritesOnlyIntoAFileThatExists()
        {
            string path = Path.GetTempFileName();
            var logger = new Logger(path);
            logger.Print<string>(Format("[%s]")).Invoke("a");
            logger.Printfn<string>(Format("%s]")).Invoke("[b");
            // Print adds no newline and Printfn adds one, so the two calls join into a single
            // line.
            Assert.Equal("[a][b]" + Environment.NewLine, File.ReadAllText(path));
            File.Delete(path);
            // The file was deleted, so this write is dropped and nothing recreates the file.
            new Logger(path).Printfn<string>(Format("%s")).Invoke("lost");
            Assert.False(File.Exists(path));
        }
    }
}
