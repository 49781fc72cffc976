// Stand-in for the F# 1.9-era runtime (FSharp.Core): the lexing engine under
// Microsoft.FSharp.Text.Lexing that MILexer drives, written from its callers.
using System;
using System.Linq;
using Microsoft.FSharp.Core;

namespace Microsoft.FSharp.Text.Lexing
{
    [Serializable]
    public sealed class Position
    {
        /// <summary>Offset of the start of the current line, and offset of this position.</summary>
        public readonly int pos_bol, pos_cnum;

        public Position(int pos_bol, int pos_cnum)
        {
            this.pos_bol = pos_bol;
            this.pos_cnum = pos_cnum;
        }
    }

    /// <summary>A buffer over the whole input; the lexeme is the span the last match covered.</summary>
    public class LexBuffer<TChar>
    {
        internal readonly TChar[] buffer;
        internal int lexemeStart, lexemeEnd;

        LexBuffer(TChar[] buffer) { this.buffer = buffer; }

        public static LexBuffer<byte> FromBytes(byte[] bytes) { return new LexBuffer<byte>(bytes); }

        public TChar[] Lexeme { get { return buffer.Skip(lexemeStart).Take(Math.Min(lexemeEnd, buffer.Length) - lexemeStart).ToArray(); } }

        public Position EndPos { get { return new Position(0, Math.Min(lexemeEnd, buffer.Length)); } }

        /// <summary>True once the end of input has been matched as a token of its own.</summary>
        public bool IsPastEndOfStream { get { return lexemeEnd > buffer.Length; } }
    }

    /// <summary>A DFA over bytes: trans[state][byte] is the next state, column 256 is the end of
    /// input, and actions[state] is the action accepted in that state; 0xFFFF means none.</summary>
    public class AsciiTables
    {
        const ushort None = 0xFFFF;
        readonly ushort[][] trans;
        readonly ushort[] actions;

        public AsciiTables(ushort[][] trans, ushort[] actions)
        {
            this.trans = trans;
            this.actions = actions;
        }

        /// <summary>Takes the longest match from the end of the last lexeme and returns its action.</summary>
        public int Interpret(int initialState, LexBuffer<byte> lexbuf)
        {
            int state = initialState, pos = lexbuf.lexemeEnd, length = lexbuf.buffer.Length;
            int action = None, matchEnd = pos;
            while (true)
            {
                if (actions[state] != None)
                {
                    action = actions[state];
                    matchEnd = pos;
                }
                int column = pos < length ? lexbuf.buffer[pos] : pos == length ? 256 : -1;
                if (column < 0 || trans[state][column] == None) break;
                state = trans[state][column];
                pos++;
            }
            lexbuf.lexemeStart = Math.Min(lexbuf.lexemeEnd, length);
            lexbuf.lexemeEnd = action == None ? pos : matchEnd;
            if (action == None) throw new FailureException("unrecognized input");
            return action;
        }
    }
}
