using System;
using System.Linq;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Text.Lexing;

namespace Closures
{
    /// <summary>
    /// The DFA of MILexer: trans[state][byte] is the next state (column 256 is the end of input)
    /// and actions[state] the MILexer._fslex_token action a match ending there takes.
    /// </summary>
    internal static class LexerTables
    {
        const ushort None = 0xFFFF;
        const int Start = 0, Prompt = 5, Marks = 7, NewLine = 19, InString = 20, Escape = 21, EndString = 22, Word = 23, EndOfInput = 24;
        const string MarkChars = "~^@&*+,={}[]";

        internal static int initCounter;

        internal static readonly FSharpList<Tuple<string, MIParser.token>> ids = new[] {
            new Tuple<string, MIParser.token>("done", MIParser.token.get_uniq_DONE()),
            new Tuple<string, MIParser.token>("running", MIParser.token.get_uniq_RUNNING()),
            new Tuple<string, MIParser.token>("connected", MIParser.token.get_uniq_CONNECTED()),
            new Tuple<string, MIParser.token>("error", MIParser.token.get_uniq_ERROR()),
            new Tuple<string, MIParser.token>("exit", MIParser.token.get_uniq_EXIT()),
            new Tuple<string, MIParser.token>("stopped", MIParser.token.get_uniq_STOPPED()),
            new Tuple<string, MIParser.token>("thread-created", MIParser.token.get_uniq_THREAD_CREATED()),
            new Tuple<string, MIParser.token>("thread-exited", MIParser.token.get_uniq_THREAD_EXITED()),
            new Tuple<string, MIParser.token>("thread-group-created", MIParser.token.get_uniq_THREAD_GROUP_CREATED()),
            new Tuple<string, MIParser.token>("thread-group-exited", MIParser.token.get_uniq_THREAD_GROUP_EXITED()),
            new Tuple<string, MIParser.token>("library-loaded", MIParser.token.get_uniq_LIBRARY_LOADED()),
            new Tuple<string, MIParser.token>("library-unloaded", MIParser.token.get_uniq_LIBRARY_UNLOADED())
        }.Reverse().Aggregate(FSharpList<Tuple<string, MIParser.token>>.Empty, (list, id) => FSharpList<Tuple<string, MIParser.token>>.Cons(id, list));

        internal static readonly Map<string, MIParser.token> idsMap = MapModule.of_list(ids);

        internal static readonly ushort[] actions = Enumerable.Range(0, EndOfInput + 1).Select(state =>
            state == Prompt || state == Prompt + 1 ? (ushort)0 :
            state >= Marks && state <= NewLine ? (ushort)(state - Marks + 1) :
            state == EndString ? (ushort)14 : state == Word ? (ushort)15 : state == EndOfInput ? (ushort)16 : None).ToArray();

        internal static readonly ushort[][] trans = Enumerable.Range(0, EndOfInput + 1).Select(state => Enumerable.Repeat(None, 257).ToArray()).ToArray();

        internal static readonly AsciiTables fslexTables = new AsciiTables(trans, actions);

        static void Set(int state, Func<int, bool> columns, int next)
        {
            for (int c = 0; c < 257; c++)
            {
                if (columns(c)) trans[state][c] = (ushort)next;
            }
        }

        static LexerTables()
        {
            // "(gdb)" with or without its trailing space
            for (int i = 0; i < 6; i++) Set(i, c => c == "(gdb) "[i], i + 1);
            for (int i = 0; i < MarkChars.Length; i++) Set(Start, c => c == MarkChars[i], Marks + i);
            Set(Start, c => c == '\n', NewLine);
            // a C string: backslash escapes the next byte
            Set(Start, c => c == '"', InString);
            Set(InString, c => c < 256, InString);
            Set(InString, c => c == '\\', Escape);
            Set(InString, c => c == '"', EndString);
            Set(Escape, c => c < 256, InString);
            Func<int, bool> wordChar = c => c < 128 && (char.IsLetterOrDigit((char)c) || c == '-' || c == '_');
            Set(Start, wordChar, Word);
            Set(Word, wordChar, Word);
            Set(Start, c => c == 256, EndOfInput);
        }
    }
}
