// Stand-in for the F# 1.9-era runtime (FSharp.Core): formatted printing for the formats src/ uses
// (plain text, %s and %A with any flags), curried through FastFunc as the call sites expect.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Microsoft.FSharp.Text
{
    public class PrintfFormat<TPrinter, TState, TResidue, TResult>
    {
        public PrintfFormat(string value) { Value = value; }
        public string Value { get; }
    }

    public class PrintfFormat<TPrinter, TState, TResidue, TResult, TTuple> : PrintfFormat<TPrinter, TState, TResidue, TResult>
    {
        public PrintfFormat(string value) : base(value) { }
    }

    public static class Printf
    {
        static readonly Regex Specifier = new Regex(@"%%|%[-+0 #]*[0-9]*(\.[0-9]+)?([a-zA-Z])");

        /// <summary>Collects one argument per specifier, then hands the text to the continuation.</summary>
        public static T ksprintf<TResult, T>(FastFunc<string, TResult> continuation, PrintfFormat<T, Unit, string, TResult> format)
        {
            string text = format.Value;
            int count = Specifier.Matches(text).Cast<Match>().Count(m => m.Value != "%%");
            return (T)Curry(typeof(T), count, new List<object>(), args => continuation.Invoke(Render(text, args)));
        }

        public static T fprintfn<T>(TextWriter writer, PrintfFormat<T, TextWriter, Unit, Unit> format)
        {
            return ksprintf(FastFunc<string, Unit>.FromConverter(text => { writer.WriteLine(text); return null; }),
                new PrintfFormat<T, Unit, string, Unit>(format.Value));
        }

        static object Curry(Type printer, int remaining, List<object> args, Func<List<object>, object> finish)
        {
            if (remaining == 0) return finish(args);
            Type[] argAndRest = printer.GetGenericArguments();
            Type collector = typeof(ArgumentCollector<,>).MakeGenericType(argAndRest[0], argAndRest[1]);
            return Activator.CreateInstance(collector, remaining, args, finish);
        }

        sealed class ArgumentCollector<TArg, TRest> : FastFunc<TArg, TRest>
        {
            readonly int remaining;
            readonly List<object> args;
            readonly Func<List<object>, object> finish;

            public ArgumentCollector(int remaining, List<object> args, Func<List<object>, object> finish)
            {
                this.remaining = remaining;
                this.args = args;
                this.finish = finish;
            }

            public override TRest Invoke(TArg arg)
            {
                return (TRest)Curry(typeof(TRest), remaining - 1, new List<object>(args) { arg }, finish);
            }
        }

        static string Render(string format, List<object> args)
        {
            int next = 0;
            return Specifier.Replace(format, m =>
            {
                if (m.Value == "%%") return "%";
                object arg = args[next++];
                // Width, precision and flags captured by Specifier are dropped, and every
                // specifier other than A and s goes through Convert.ToString, unlike F# printf,
                // which pads to the width and formats %d, %x, %f and the rest by their own rules.
                switch (m.Groups[2].Value)
                {
                    case "A": return AnyToString(arg);
                    case "s": return arg == null ? "" : arg.ToString();
                    default: return Convert.ToString(arg, System.Globalization.CultureInfo.InvariantCulture);
                }
            });
        }

        /// <summary>Structured text as %A gives it: a union case by its name and payload, strings
        /// quoted, lists as [a; b], maps as map [...], tuples as (a, b).</summary>
        internal static string AnyToString(object value)
        {
            // Output here is never wrapped and is built in one string, unlike F# %A, which breaks
            // long lists, maps and union values across several indented lines.
            if (value == null) return "<null>";
            if (value is string) return "\"" + value + "\"";
            if (value is bool) return (bool)value ? "true" : "false";
            Type type = value.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Tuple<,>))
            {
                return "(" + AnyToString(type.GetProperty("Item1").GetValue(value, null)) + ", " + AnyToString(type.GetProperty("Item2").GetValue(value, null)) + ")";
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Map<,>))
            {
                var pairs = ((IEnumerable)value).Cast<object>().Select(pair => "(" +
                    AnyToString(pair.GetType().GetProperty("Key").GetValue(pair, null)) + ", " +
                    AnyToString(pair.GetType().GetProperty("Value").GetValue(pair, null)) + ")");
                return "map [" + string.Join("; ", pairs.ToArray()) + "]";
            }
            if (IsList(type)) return "[" + string.Join("; ", ((IEnumerable)value).Cast<object>().Select(AnyToString).ToArray()) + "]";
            Type union = type;
            while (union != null && !IsMapped(union, SourceConstructFlags.SumType)) union = union.BaseType;
            if (union == null) return value.ToString();
            return UnionCaseToString(value, union);
        }

        static bool IsList(Type type)
        {
            for (; type != null; type = type.BaseType)
            {
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(FSharpList<>)) return true;
            }
            return false;
        }

        static bool IsMapped(MemberInfo member, SourceConstructFlags flags)
        {
            return member.GetCustomAttributes(typeof(CompilationMappingAttribute), false).Cast<CompilationMappingAttribute>()
                .Any(a => a.SourceConstructFlags == flags);
        }

        static string UnionCaseToString(object value, Type union)
        {
            int tag = (int)union.GetProperty("Tag").GetValue(value, null);
            MethodInfo caseMember = union.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).First(m =>
                m.GetCustomAttributes(typeof(CompilationMappingAttribute), false).Cast<CompilationMappingAttribute>()
                    .Any(a => a.SourceConstructFlags == SourceConstructFlags.UnionCase && a.SequenceNumber == tag));
            string name = caseMember.Name.StartsWith("get_") ? caseMember.Name.Substring(4) : caseMember.Name;
            if (value.GetType() == union) return name;
            string[] fields = value.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .Select(f => AnyToString(f.GetValue(value))).ToArray();
            if (fields.Length == 0) return name;
            if (fields.Length > 1) return name + " (" + string.Join(", ", fields) + ")";
            string payload = fields[0];
            bool bare = !payload.Contains(" ") || payload.StartsWith("\"") || payload.StartsWith("[") || payload.StartsWith("(");
            return name + " " + (bare ? payload : "(" + payload + ")");
        }
    }
}
