// Stand-in for the F# 1.9-era runtime (FSharp.Core): the LALR parsing engine under
// Microsoft.FSharp.Text.Parsing that MIParser's tables drive, written from its callers.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Text.Lexing;

namespace Microsoft.FSharp.Text.Parsing
{
    public interface IParseState
    {
        /// <summary>The value of the index-th symbol (from 1) of the right-hand side being reduced.</summary>
        object GetInput(int index);
    }

    public class ParseErrorContext<TToken>
    {
        public ParseErrorContext(string message) { Message = message; }
        public string Message { get; }
    }

    /// <summary>Thrown by the reduction of the start production with the parse's result.</summary>
    [Serializable]
    public class AcceptException : Exception
    {
        public AcceptException(object value) { Value = value; }
        public object Value { get; }
    }

    /// <summary>
    /// Parse tables. An action is 0 (error), 0x4000|s (shift to state s) or 0x8000|p (reduce by
    /// production p). actionTableRowOffsets[state] starts a row of actionTableElements: the number
    /// of pairs, the default action, then (terminal, action) pairs. immediateActions[state] is an
    /// action taken without looking ahead, or 0. sparseGotoTableRowOffsets[nonterminal] starts a
    /// row of gotos: the number of pairs, then (state, target) pairs. The productions of a state's
    /// items run from stateToProdIdxsTableRowOffsets[state] to the next state's offset.
    /// </summary>
    public class Tables<TToken>
    {
        const int Shift = 0x4000, Reduce = 0x8000, Kind = 0xC000;
        readonly FastFunc<IParseState, object>[] reductions;
        readonly int endOfInputTag;
        readonly FastFunc<TToken, int> tagOfToken;
        readonly FastFunc<TToken, object> dataOfToken;
        readonly ushort[] actionTableElements, actionTableRowOffsets, reductionSymbolCounts, immediateActions, gotos,
            sparseGotoTableRowOffsets, stateToProdIdxsTableElements, stateToProdIdxsTableRowOffsets, productionToNonTerminalTable;
        readonly FastFunc<ParseErrorContext<TToken>, Unit> parseError;

        /// <summary>
        /// The numTerminals and tagOfErrorTerminal arguments are ignored here, so the error
        /// terminal never drives any recovery, unlike the F# parsing engine, which uses it to
        /// resume parsing after a syntax error.
        /// </summary>
        public Tables(FastFunc<IParseState, object>[] reductions, int endOfInputTag, FastFunc<TToken, int> tagOfToken,
            FastFunc<TToken, object> dataOfToken, ushort[] actionTableElements, ushort[] actionTableRowOffsets,
            ushort[] reductionSymbolCounts, ushort[] immediateActions, ushort[] gotos, ushort[] sparseGotoTableRowOffsets,
            ushort[] stateToProdIdxsTableElements, ushort[] stateToProdIdxsTableRowOffsets, ushort[] productionToNonTerminalTable,
            FastFunc<ParseErrorContext<TToken>, Unit> parseError, int numTerminals, int tagOfErrorTerminal)
        {
            this.reductions = reductions;
            this.endOfInputTag = endOfInputTag;
            this.tagOfToken = tagOfToken;
            this.dataOfToken = dataOfToken;
            this.actionTableElements = actionTableElements;
            this.actionTableRowOffsets = actionTableRowOffsets;
            this.reductionSymbolCounts = reductionSymbolCounts;
            this.immediateActions = immediateActions;
            this.gotos = gotos;
            this.sparseGotoTableRowOffsets = sparseGotoTableRowOffsets;
            this.stateToProdIdxsTableElements = stateToProdIdxsTableElements;
            this.stateToProdIdxsTableRowOffsets = stateToProdIdxsTableRowOffsets;
            this.productionToNonTerminalTable = productionToNonTerminalTable;
            this.parseError = parseError;
        }

        sealed class ParseState : IParseState
        {
            internal object[] inputs;
            public object GetInput(int index) { return inputs[index - 1]; }
        }

        int Action(int state, int tag)
        {
            int row = actionTableRowOffsets[state], count = actionTableElements[row];
            for (int i = 0; i < count; i++)
            {
                if (actionTableElements[row + 2 + 2 * i] == tag) return actionTableElements[row + 3 + 2 * i];
            }
            return actionTableElements[row + 1];
        }

        int Goto(int nonTerminal, int state)
        {
            int row = sparseGotoTableRowOffsets[nonTerminal], count = gotos[row];
            for (int i = 0; i < count; i++)
            {
                if (gotos[row + 1 + 2 * i] == state) return gotos[row + 2 + 2 * i];
            }
            throw new InvalidOperationException("no goto for nonterminal " + nonTerminal + " in state " + state);
        }

        public object Interpret<TChar>(FastFunc<LexBuffer<TChar>, TToken> lexer, LexBuffer<TChar> lexbuf, int initialState)
        {
            var states = new List<int> { initialState };
            var values = new List<object> { null };
            var parseState = new ParseState();
            TToken lookahead = default(TToken);
            int tag = -1;
            while (true)
            {
                int state = states[states.Count - 1];
                int action = immediateActions[state];
                if (action == 0)
                {
                    if (tag < 0)
                    {
                        if (lexbuf.IsPastEndOfStream)
                        {
                            tag = endOfInputTag;
                        }
                        else
                        {
                            lookahead = lexer.Invoke(lexbuf);
                            tag = tagOfToken.Invoke(lookahead);
                        }
                    }
                    action = Action(state, tag);
                }
                if ((action & Kind) == Shift)
                {
                    states.Add(action & ~Kind);
                    values.Add(tag == endOfInputTag ? null : dataOfToken.Invoke(lookahead));
                    tag = -1;
                }
                else if ((action & Kind) == Reduce)
                {
                    int production = action & ~Kind, length = reductionSymbolCounts[production];
                    parseState.inputs = values.Skip(values.Count - length).ToArray();
                    states.RemoveRange(states.Count - length, length);
                    values.RemoveRange(values.Count - length, length);
                    object value;
                    try
                    {
                        value = reductions[production].Invoke(parseState);
                    }
                    catch (AcceptException accept)
                    {
                        return accept.Value;
                    }
                    states.Add(Goto(productionToNonTerminalTable[production], states[states.Count - 1]));
                    values.Add(value);
                }
                else
                {
                    var productions = stateToProdIdxsTableElements.Skip(stateToProdIdxsTableRowOffsets[state])
                        .Take(stateToProdIdxsTableRowOffsets[state + 1] - stateToProdIdxsTableRowOffsets[state]);
                    string message = "syntax error at token " + tag + " in state " + state + " within productions " +
                        string.Join(", ", productions.Select(p => p.ToString()).ToArray());
                    // After the error callback returns, this stub always throws FailureException,
                    // with its own message built from the token tag, the state and the state's
                    // production numbers, and without attempting the error-production recovery
                    // that the F# engine performs.
                    parseError.Invoke(new ParseErrorContext<TToken>(message));
                    throw new FailureException(message);
                }
            }
        }
    }
}
