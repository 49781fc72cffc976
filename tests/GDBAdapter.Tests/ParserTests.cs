/*
 * Exercises the gdb machine-interface parser and the values it yields. Parse runs the parser
 * tables over the ASCII bytes of one line. Result and OutOfBand unwrap the result-record and
 * out-of-band cases, and VariableRulesTests reuses Parse. The tests cover each record kind, lines
 * that must be rejected, repeated names, and access to the wrong value case. A GDBOutputReader is
 * also fed by cat, so its records arrive through a real process stream.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Text.Lexing;
using Xunit;

namespace GDBAdapter.Tests
{
    public class ParserTests
    {
        /// <summary>Parses one line as GDBOutputReader does.</summary>
        internal static MIAst.MIOutput Parse(string line)
        {
            // Starts the table interpreter in state 0 with MiTokenizer as the lexer; a line it
            // cannot parse raises FailureException, which RejectsLinesThatAreNotMI relies on.
            return (MIAst.MIOutput)MIParser.tables().Interpret(new Closures.GdbMiHelpers.MiTokenizer(), LexBuffer<byte>.FromBytes(Encoding.ASCII.GetBytes(line)), 0);
        }

        /// <summary>
        /// Throws InvalidCastException when the line is not a result record.
        /// </summary>
        static MIAst.ResultRecord Result(string line) { return ((MIAst.MIOutput._Result)Parse(line)).result1; }

        static MIAst.OutOfBandRecord OutOfBand(string line) { return ((MIAst.MIOutput._OutOfBand)Parse(line)).outOfBand1; }

        [Fact]
        public void ReaderQueuesTheRecordsOfGdbLines()
        {
            string lines = Path.GetTempFileName();
            File.WriteAllLines(lines, new[] {
                "=thread-group-added,id=\"i1\"",
                "(gdb) ",
                "*stopped,reason=\"breakpoint-hit\",disp=\"keep\",bkptno=\"1\",frame={addr=\"0x0000000000400690\",func=\"add\",args=[{name=\"a\",value=\"3\"},{name=\"b\",value=\"4\"}],file=\"sample.c\",line=\"6\"},thread-id=\"1\"",
                "7",
                "^done,stack-args=[frame={level=\"0\",args=[{name=\"a\",value=\"3\"},{name=\"b\",value=\"4\"}]}]" });
            // cat prints the file and exits, which gives the reader an ordinary process whose
            // standard output carries the lines.
            var cat = Process.Start(new ProcessStartInfo("cat", lines) { UseShellExecute = false, RedirectStandardOutput = true });
            var reader = new GDBOutputReader(cat);
            reader.Start();
            // The thread-group-added line is rejected by the parser and the prompt is a null
            // record, so the stopped record is the first out-of-band record queued.
            var stopped = (MIAst.OutOfBandRecord._Stopped)reader.GetNextOBRecord(10000).Value;
            Assert.Equal("breakpoint-hit", stopped["reason"].String);
            Assert.Equal(new[] { "3", "4" }, stopped["frame"]["args"].List.Select(arg => arg["value"].String));
            var done = (MIAst.ResultRecord._Done)reader.GetNextResultRecord().Value;
            Assert.Equal("b", done["stack-args"]["frame"]["args"].List.ElementAt(1)["name"].String);
            // Nothing else was queued, so this wait runs out after half a second and yields null.
            Assert.Null(reader.GetNextOBRecord(500));
            reader.Cancel();
            // Lines that fail to parse are logged and skipped, and reading goes on.
            Assert.Contains("parse error at 19", TestEnvironment.ReadLog());
        }

        [Fact]
        public void ParsesEachRecordKind()
        {
            Assert.IsType<MIAst.MIOutput._NullRecord>(Parse("(gdb) "));
            Assert.IsType<MIAst.MIOutput._NullRecord>(Parse(""));
            Assert.Equal(new[] { "Running", "Connected", "Exit", "failed" },
                new[] { "^running", "^connected", "^exit", "^error,\"failed\"" }.Select(line => Result(line).String));
            Assert.Contains("-var-create: unable to create variable object", Result("^error,msg=\"-var-create: unable to create variable object\"").String);
            Assert.Empty(((MIAst.ResultRecord._Done)Result("^done")).done1);
            // Escaped quotes stay escaped: the string value keeps the backslashes exactly as they
            // appear in the line.
            Assert.Equal("0x400860 \\\"first\\\"", Result("^done,value=\"0x400860 \\\"first\\\"\"")["value"].String);
            Assert.Equal(new[] { "Reading symbols\\n", "target", "log" }, new[] { "~\"Reading symbols\\n\"", "@\"target\"", "&\"log\"" }.Select(line => OutOfBand(line).String));
            var records = new[] {
                "*stopped", "*running,thread-id=\"all\"", "+stopped,reason=\"x\"", "=thread-created,id=\"1\",group-id=\"i1\"",
                "=thread-exited,id=\"1\"", "=thread-group-created,id=\"i1\"", "=thread-group-exited,id=\"i1\",exit-code=\"0\"",
                "=library-loaded,id=\"/lib/libc.so.6\",ranges=[{from=\"0x1000\",to=\"0x2000\"}]", "=library-unloaded,id=\"/lib/libm.so.6\"" }.Select(OutOfBand);
            // Tag is the index of the union case; *stopped and +stopped both give 3, so the two
            // forms map to one case.
            Assert.Equal(new[] { 3, 8, 3, 4, 5, 6, 7, 9, 10 }, records.Select(r => r.Tag));
            Assert.Equal("0x2000", OutOfBand("=library-loaded,id=\"l\",ranges=[{from=\"0x1000\",to=\"0x2000\"}]")["ranges"].List.Head["to"].String);
        }

        [Fact]
        public void RejectsLinesThatAreNotMI()
        {
            // Covers a bare number, a dangling comma, results with no comma between them, an
            // unterminated string, an async class the grammar does not accept, and trailing text
            // after a record.
            foreach (var line in new[] { "7", "^done,", "^done,a=\"1\"b=\"2\"", "\"unterminated", "=thread-group-added,id=\"i1\"", "^done extra" })
                Assert.Throws<FailureException>(() => Parse(line));
        }

        [Fact]
        public void RepeatedResultNamesInListsBecomeMultiValues()
        {
            var done = Result("^done,numchild=\"2\",children=[child={name=\"var1.x\",exp=\"x\"},child={name=\"var1.y\",exp=\"y\"}]");
            // Repeated child= entries inside a list are collected, in order, into one Multi value
            // keyed by child.
            Assert.Equal(new[] { "x", "y" }, done["children"]["child"].Multi.Select(child => child["exp"].String));
            // A single child= entry still comes back as a Multi with one element.
            Assert.Equal(new[] { "x" }, Result("^done,children=[child={exp=\"x\"}]")["children"]["child"].Multi.Select(child => child["exp"].String));
            // Inside braces a repeated name keeps its first value, here 1.
            Assert.Equal("1", Result("^done,frame={x=\"1\",x=\"2\"}")["frame"]["x"].String);
        }

        [Fact]
        public void ValuesRefuseTheWrongCase()
        {
            var done = Result("^done,depth=\"2\",list=[\"a\"]");
            // Accessors used on the wrong value case throw FailureException and name the case;
            // only a missing key in a tuple throws KeyNotFoundException.
            Assert.Equal("Const \"2\" does not have a list value", Assert.Throws<FailureException>(() => done["depth"].List).Message);
            Assert.Throws<FailureException>(() => done["list"].String);
            Assert.Throws<FailureException>(() => done["depth"]["x"]);
            Assert.Throws<KeyNotFoundException>(() => done["missing"]);
            Assert.Throws<FailureException>(() => OutOfBand("*stopped").String);
            Assert.Equal("Cannot index Console \"text\" with key", Assert.Throws<FailureException>(() => OutOfBand("~\"text\"")["key"]).Message);
            Assert.Throws<FailureException>(() => Result("^running")["key"]);
        }
    }
}
