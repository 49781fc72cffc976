using System;
using System.Linq;
using System.Text;
using Microsoft.FSharp.Text.Lexing;
using Xunit;

namespace GDBAdapter.Tests
{
    public class ParserTests
    {
        /// <summary>Parses one line as GDBOutputReader does.</summary>
        internal static MIAst.MIOutput Parse(string line)
        {
            return (MIAst.MIOutput)MIParser.tables().Interpret(new Closures.GdbMiHelpers.MiTokenizer(), LexBuffer<byte>.FromBytes(Encoding.ASCII.GetBytes(line)), 0);
        }

        [Fact]
        public void ParsesGdbLines()
        {
            var stopped = (MIAst.OutOfBandRecord._Stopped)((MIAst.MIOutput._OutOfBand)Parse(
                "*stopped,reason=\"breakpoint-hit\",disp=\"keep\",bkptno=\"1\",frame={addr=\"0x0000000000400690\",func=\"add\",args=[{name=\"a\",value=\"3\"},{name=\"b\",value=\"4\"}],file=\"sample.c\",line=\"6\"},thread-id=\"1\"")).outOfBand1;
            Assert.Equal("breakpoint-hit", stopped["reason"].String);
            Assert.Equal("4", stopped["frame"]["args"].List.ElementAt(1)["value"].String);
            Console.WriteLine(stopped);
        }
    }
}
