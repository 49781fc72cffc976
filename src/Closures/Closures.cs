/*
 * Reads GDB machine-interface output on a BackgroundWorker thread, parses each line into an MI
 * record and routes it to one of two message queues. OutputReaderWork is the worker body: it reads
 * lines from the GDB process's standard output and tokenizes them with MILexer through
 * MiTokenizer. It then runs MIParser's tables over the tokens and posts result records to resultQ
 * and out-of-band records to obQ. The event and adapter classes let F# functions subscribe to the
 * worker's DoWork and RunWorkerCompleted events, and CompletedFlagSetter marks the reader finished
 * when the worker ends.
 */
using GDBAdapter;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Text.Lexing;
namespace Closures
{
	static class GdbMiHelpers
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static int InitCounter;
		/// <summary>
		/// Returns None, represented as null, when the queue is empty; otherwise it wraps the
		/// dequeued message in Some.
		/// </summary>
		static internal Option<T> TryDequeue<T>(MsgQ<T> x,Unit unitVar0)
		{
			int count = x.messages.Count;
			if (count > 0)
			{
				return new Option<T>(x.messages.Dequeue());
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// Calls Get repeatedly until the underlying message collection reports zero items,
		/// discarding each result.
		/// </summary>
		static internal void DrainQueue<T>(MsgQ<T> x,Unit unitVar0)
		{
			while (x.messages.Count > 0)
			{
				Option<T> option = x.Get(1);
			}
		}
		[Serializable]
		internal class CompletedFlagSetter : FastFunc<System.ComponentModel.RunWorkerCompletedEventArgs,Unit>
		{
			/// <summary>
			/// The reader whose completed flag this handler sets; it must be assigned before the
			/// handler is subscribed.
			/// </summary>
			public GDBOutputReader @this;
			public override Unit Invoke(System.ComponentModel.RunWorkerCompletedEventArgs args)
			{
				this.@this.completed = true;
				return null;
			}
		}
		[CompilationMapping(SourceConstructFlags.Closure)]
		internal sealed class RunWorkerCompletedEvent : IEvent<RunWorkerCompletedEventHandler,RunWorkerCompletedEventArgs>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public BackgroundWorker eventTarget;
			public RunWorkerCompletedEvent(BackgroundWorker eventTarget)
			{
				this.eventTarget = eventTarget;
			}
			public void AddHandler(RunWorkerCompletedEventHandler handler)
			{
				eventTarget.RunWorkerCompleted += handler;
			}
			public void RemoveHandler(RunWorkerCompletedEventHandler handler)
			{
				eventTarget.RunWorkerCompleted -= handler;
			}
			public void Add(FastFunc<RunWorkerCompletedEventArgs,Unit> handler)
			{
				// Each call wraps the function in a fresh adapter and keeps no reference to it, so
				// a handler added this way cannot later be passed to RemoveHandler.
				eventTarget.RunWorkerCompleted += new RunWorkerCompletedAdapter(handler).Invoke;
			}
		}
		[Serializable()]
		[CompilationMapping(SourceConstructFlags.Closure)]
		internal sealed class RunWorkerCompletedAdapter
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FastFunc<RunWorkerCompletedEventArgs,Unit> eventDelegate;
			public RunWorkerCompletedAdapter(FastFunc<RunWorkerCompletedEventArgs,Unit> eventDelegate)
			{
				this.eventDelegate = eventDelegate;
			}
			/// <summary>
			/// Drops the sender so the BackgroundWorker delegate signature matches the
			/// single-argument F# function.
			/// </summary>
			internal void Invoke(object sender,RunWorkerCompletedEventArgs e)
			{
				eventDelegate.Invoke(e);
			}
		}
		[Serializable]
		internal class OutputReaderWork : FastFunc<System.ComponentModel.DoWorkEventArgs,Unit>
		{
			public GDBOutputReader @this;
			public override Unit Invoke(System.ComponentModel.DoWorkEventArgs args)
			{
				bool flag;
				flag = @this.worker.CancellationPending;
				// Cancellation is checked only between lines, so a ReadLine blocked on GDB delays
				// the stop until the next line arrives.
				while (flag == false)
				{
					string text = @this.gdbProcess.StandardOutput.ReadLine();
					// ReadLine returns null at end of stream; such a line is skipped, and the loop
					// continues until cancellation is requested.
					if (string.Equals(text, null) == false)
					{
						GDBAdapter.Log.GDBTrace.Invoke(text);
						// Each line is lexed on its own, so a record must fit on one output line.
						LexBuffer<byte> lexBuffer = LexBuffer<byte>.FromBytes(System.Text.Encoding.ASCII.GetBytes(text));
						try
						{
							// Parsing starts in parser state 0 and pulls tokens from MiTokenizer
							// until the grammar yields an MIOutput.
							MIAst.MIOutput output = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<MIAst.MIOutput>(MIParser.tables().Interpret<byte>(new MiTokenizer(), lexBuffer, 0));
							if (output is MIAst.MIOutput._Result)
							{
								MIAst.MIOutput._Result result = (MIAst.MIOutput._Result)output;
								@this.resultQ.Post(result.result1);
							}
							else if (!(output is MIAst.MIOutput._NullRecord))
							{
								// Anything that is neither a result nor a null record is taken to
								// be out-of-band; null records are dropped.
								MIAst.MIOutput._OutOfBand outOfBand = (MIAst.MIOutput._OutOfBand)output;
								@this.obQ.Post(outOfBand.outOfBand1);
							}
						}
						catch (Exception)
						{
							// The logged number is the column of the lexer's end position within
							// the line, pos_cnum minus pos_bol.
							Position endPos = lexBuffer.EndPos;
							GDBAdapter.Log.GDBTrace.Invoke("parse error at " + (endPos.pos_cnum - endPos.pos_bol).ToString());
						}
					}
					flag = @this.worker.CancellationPending;
				}
				// Marking the work cancelled makes the RunWorkerCompleted arguments report
				// Cancelled.
				args.Cancel = true;
				return null;
			}
		}
		[Serializable]
		internal class MiTokenizer : FastFunc<LexBuffer<byte>,MIParser.token>
		{
			internal MiTokenizer()
			{
			}
			/// <summary>
			/// Always starts the lexer in state 0, the same entry point as MILexer.token.
			/// </summary>
			override public MIParser.token Invoke(LexBuffer<byte> lexbuf)
			{
				return MILexer._fslex_token(0, lexbuf);
			}
		}
		[CompilationMapping(SourceConstructFlags.Closure)]
		internal sealed class DoWorkEvent : IEvent<DoWorkEventHandler,DoWorkEventArgs>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public BackgroundWorker eventTarget;
			public DoWorkEvent(BackgroundWorker eventTarget)
			{
				this.eventTarget = eventTarget;
			}
			public void AddHandler(DoWorkEventHandler handler)
			{
				eventTarget.DoWork += handler;
			}
			public void RemoveHandler(DoWorkEventHandler handler)
			{
				eventTarget.DoWork -= handler;
			}
			public void Add(FastFunc<DoWorkEventArgs,Unit> handler)
			{
				eventTarget.DoWork += new DoWorkAdapter(handler).Invoke;
			}
		}
		[Serializable()]
		[CompilationMapping(SourceConstructFlags.Closure)]
		internal sealed class DoWorkAdapter
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FastFunc<DoWorkEventArgs,Unit> eventDelegate;
			public DoWorkAdapter(FastFunc<DoWorkEventArgs,Unit> eventDelegate)
			{
				this.eventDelegate = eventDelegate;
			}
			internal void Invoke(object sender,DoWorkEventArgs e)
			{
				eventDelegate.Invoke(e);
			}
		}
	}
}

[CompilationMapping(SourceConstructFlags.Module)]
public static class MILexer
{
	[CompilationMapping(SourceConstructFlags.Value)]
	public static FSharpList<Microsoft.FSharp.Core.Tuple<string, MIParser.token>> ids
	{
		get
		{
			return Closures.LexerTables.ids;
		}
	}

	[CompilationMapping(SourceConstructFlags.Value)]
	public static Map<string, MIParser.token> idsMap
	{
		get
		{
			return Closures.LexerTables.idsMap;
		}
	}

	/// <summary>
	/// Text found in idsMap returns its mapped token; any other text becomes an _ID token carrying
	/// that text.
	/// </summary>
	public static MIParser.token ident(string tokenText)
	{
		if (MapModule.contains<string, MIParser.token>(tokenText, MILexer.idsMap))
		{
			return MapModule.find<string, MIParser.token>(tokenText, MILexer.idsMap);
		}
		return new MIParser.token._ID(tokenText);
	}

	[CompilationMapping(SourceConstructFlags.Value)]
	public static ushort[][] trans
	{
		get
		{
			return Closures.LexerTables.trans;
		}
	}

	[CompilationMapping(SourceConstructFlags.Value)]
	public static ushort[] actions
	{
		get
		{
			return Closures.LexerTables.actions;
		}
	}

	[CompilationMapping(SourceConstructFlags.Value)]
	public static AsciiTables _fslex_tables
	{
		get
		{
			return Closures.LexerTables.fslexTables;
		}
	}

	public static T _fslex_dummy<T>()
	{
		while (true)
		{
		}
	}

	public static MIParser.token token(LexBuffer<byte> lexbuf)
	{
		return MILexer._fslex_token(0, lexbuf);
	}

	/// <summary>
	/// Runs the lexer automaton from the given state, then maps the returned action number to a
	/// token.
	/// </summary>
	public static MIParser.token _fslex_token(int _fslex_state, LexBuffer<byte> lexbuf)
	{
		switch (MILexer._fslex_tables.Interpret(_fslex_state, lexbuf))
		{
		case 0:
			return MIParser.token.get_uniq_PROMPT();
		case 1:
			return MIParser.token.get_uniq_TILDA();
		case 2:
			return MIParser.token.get_uniq_CARROT();
		case 3:
			return MIParser.token.get_uniq_AT();
		case 4:
			return MIParser.token.get_uniq_AMPERSAND();
		case 5:
			return MIParser.token.get_uniq_STAR();
		case 6:
			return MIParser.token.get_uniq_PLUS();
		case 7:
			return MIParser.token.get_uniq_COMMA();
		case 8:
			return MIParser.token.get_uniq_EQUAL();
		case 9:
			return MIParser.token.get_uniq_LCURLY();
		case 10:
			return MIParser.token.get_uniq_RCURLY();
		case 11:
			return MIParser.token.get_uniq_LSQUARE();
		case 12:
			return MIParser.token.get_uniq_RSQUARE();
		case 13:
			return MIParser.token.get_uniq_NL();
		// The text between the opening and the closing quote.
		case 14:
			// For the five-byte lexeme "abc" including its quotes, GetString(1, 3) yields abc.
			return new MIParser.token._CSTRING(Encoding.ASCII.GetString(lexbuf.Lexeme, 1, lexbuf.Lexeme.Length - 2));
		case 15:
			// The whole lexeme is passed through ident, so the text it returns decides between a
			// mapped token and an _ID.
			return MILexer.ident(Encoding.ASCII.GetString(lexbuf.Lexeme, 0, lexbuf.Lexeme.Length));
		case 16:
			return MIParser.token.get_uniq_EOF();
		// Any action number outside 0 to 16 raises a FailureException.
		default:
			throw new FailureException("token");
		}
	}

	/// <summary>
	/// Runs once, before MILexer's first static member access, and resets LexerTables.initCounter
	/// to zero.
	/// </summary>
	static MILexer()
	{
		Closures.LexerTables.initCounter = 0;
		_ = Closures.LexerTables.initCounter;
	}
}
