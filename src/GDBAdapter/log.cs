/*
 * Writes formatted debug and GDB trace text to a log file in the temp folder, and writes nothing
 * when that file does not exist. Logger owns an optional stream writer, and Printfn and Print hand
 * a printf-style format to LogHub. LogHub returns a function that formats its arguments and writes
 * the result either as a line or as raw text. Log exposes the shared logger through Debug and
 * GDBTrace.
 */
using System;
using System.IO;
using System.Threading;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Text;
using Closures;

namespace GDBAdapter {
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public class Logger {

	internal Option<StreamWriter> textwriter;
	/// <summary>
	/// Appends to the file only if it already exists, with a writer that flushes after each write
	/// and shares the file for reading and writing. A missing file, or any exception while opening
	/// it, leaves textwriter null, which turns every later write into a no-op.
	/// </summary>
	public Logger(string logFile) {
	    try {
		if (System.IO.File.Exists(logFile)) {
		    var fileStream = new FileStream(logFile, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
		    var streamWriter = new StreamWriter(fileStream);
		    streamWriter.AutoFlush=true;
		    this.textwriter = new Option<StreamWriter>(streamWriter);
		} else {
		    /* absent file is like asyncs off, just
		     * suppress output */
		    this.textwriter = null;
		}
	    } catch (Exception) {
		this.textwriter = null;
	    }
	}

	public void NullPrint<a>(PrintfFormat<FastFunc<a, Unit>, TextWriter, Unit, Unit> fmt, a rest) {
	}

	/// <summary>
	/// Holds the Logger's monitor only while the formatting function is built; the write happens
	/// later, when the returned function is applied, under a lock on the writer.
	/// </summary>
	public FastFunc<a, Unit> Printfn<a>(PrintfFormat<FastFunc<a, Unit>, TextWriter, Unit, Unit> fmt) {
	    Monitor.Enter(this);
	    FastFunc<a, Unit> ret;
	    try {
		ret = LogHub.bprintf<a>(this, fmt, null);
	    } finally {
		Monitor.Exit(this);
	    }
	    return ret;
	}

	public FastFunc<a, Unit> Print<a>(PrintfFormat<FastFunc<a, Unit>, TextWriter, Unit, Unit> fmt) {
	    Monitor.Enter(this);
	    FastFunc<a, Unit> ret;
	    try {
		ret = LogHub.kbprintf<a>(this, fmt, null);
	    } finally {
		Monitor.Exit(this);
	    }
	    return ret;
	}
    }

    [CompilationMapping(SourceConstructFlags.Module)]
    public static class Log {
	/* Gdb output */
	[CompilationMapping(SourceConstructFlags.Value)]
	internal static Logger gdbOutputLogger { get { return LogHub.gdbOutputLogger; } }

	/// <summary>
	/// Each call returns a new DebugPrinter that sends its format to the shared logger's Printfn,
	/// so every debug message ends with a newline.
	/// </summary>
	public static FastFunc<PrintfFormat<FastFunc<a, Unit>, TextWriter, Unit, Unit>, FastFunc<a, Unit>> Debug<a>() {
	    return new DebugPrinter<a>();
	}

	[CompilationMapping(SourceConstructFlags.Value)]
	public static FastFunc<string, Unit> GDBTrace {
	    get {
		return LogHub.gdbTracer;
	    }
	}

	internal class DebugPrinter<a> : FastFunc<PrintfFormat<FastFunc<a, Unit>, TextWriter, Unit, Unit>, FastFunc<a, Unit>> {
	    internal DebugPrinter() {
	    }

	    public override FastFunc<a, Unit> Invoke(PrintfFormat<FastFunc<a, Unit>, TextWriter, Unit, Unit> arg00) {
		return Log.gdbOutputLogger.Printfn<a>(arg00);
	    }
	}
    }
}

namespace Closures {
    internal static class LogHub {
	/// <summary>
	/// The trace goes to GDBAdapter.log in the temp folder, and only when that file exists.
	/// </summary>
	internal static readonly GDBAdapter.Logger gdbOutputLogger = new GDBAdapter.Logger(Path.Combine(Path.GetTempPath(), "GDBAdapter.log"));

	/// <summary>
	/// Logs each string as one line through a plain %s format, so percent signs in the text are
	/// printed as they are.
	/// </summary>
	internal static readonly FastFunc<string, Unit> gdbTracer = FastFunc<string, Unit>.FromConverter(
	    text => gdbOutputLogger.Printfn<string>(new PrintfFormat<FastFunc<string, Unit>, TextWriter, Unit, Unit>("%s")).Invoke(text));

	/// <summary>
	/// Formats with fmt and writes the text as one line of the logger's file.
	/// </summary>
	internal static FastFunc<a, Unit> bprintf<a>(GDBAdapter.Logger logger, PrintfFormat<FastFunc<a, Unit>, TextWriter, Unit, Unit> fmt, Unit unitVar) {
	    return Write<a>(logger, fmt, true);
	}

	/// <summary>
	/// Formats with fmt and writes the text to the logger's file without ending the line.
	/// </summary>
	internal static FastFunc<a, Unit> kbprintf<a>(GDBAdapter.Logger logger, PrintfFormat<FastFunc<a, Unit>, TextWriter, Unit, Unit> fmt, Unit unitVar) {
	    return Write<a>(logger, fmt, false);
	}

	/// <summary>
	/// Rebuilds the format with a string result so ksprintf can produce the whole text first and
	/// then pass it to the continuation. The continuation checks textwriter for null at every write
	/// and returns null as the Unit value.
	/// </summary>
	static FastFunc<a, Unit> Write<a>(GDBAdapter.Logger logger, PrintfFormat<FastFunc<a, Unit>, TextWriter, Unit, Unit> fmt, bool newLine) {
	    return Printf.ksprintf<Unit, FastFunc<a, Unit>>(FastFunc<string, Unit>.FromConverter(text => {
		if (logger.textwriter != null) {
		    lock (logger.textwriter) {
			if (newLine) logger.textwriter.Value.WriteLine(text); else logger.textwriter.Value.Write(text);
		    }
		}
		return null;
	    }), new PrintfFormat<FastFunc<a, Unit>, Unit, string, Unit>(fmt.Value));
	}
    }
}
