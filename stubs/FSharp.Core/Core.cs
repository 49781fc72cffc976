// Stand-in for the F# 1.9-era runtime (FSharp.Core) that GDBAdapter was compiled against: the core
// types and primitives that src/ calls, written on plain .NET from those callers.
using System;
using System.Collections;

namespace Microsoft.FSharp.Core
{
    /// <summary>The unit type; its only value is null.</summary>
    [Serializable]
    public sealed class Unit
    {
        Unit() { }
    }

    /// <summary>Some value; None is null.</summary>
    [Serializable]
    public sealed class Option<T>
    {
        public Option(T value) { Value = value; }
        public T Value { get; }
    }

    [Serializable]
    public sealed class Tuple<T1, T2>
    {
        public Tuple(T1 item1, T2 item2) { Item1 = item1; Item2 = item2; }
        public T1 Item1 { get; }
        public T2 Item2 { get; }
    }

    [Serializable]
    public abstract class FastFunc<T, TResult>
    {
        public abstract TResult Invoke(T arg);

        public static FastFunc<T, TResult> FromConverter(Converter<T, TResult> converter)
        {
            return new ConverterFunc(converter);
        }

        [Serializable]
        sealed class ConverterFunc : FastFunc<T, TResult>
        {
            readonly Converter<T, TResult> converter;
            internal ConverterFunc(Converter<T, TResult> converter) { this.converter = converter; }
            public override TResult Invoke(T arg) { return converter(arg); }
        }
    }

    public static class OptimizedClosures
    {
        /// <summary>A curried function of two arguments that can also be called with both at once.</summary>
        [Serializable]
        public abstract class FastFunc2<T1, T2, TResult> : FastFunc<T1, FastFunc<T2, TResult>>
        {
            public abstract TResult Invoke(T1 arg1, T2 arg2);

            public override FastFunc<T2, TResult> Invoke(T1 arg1)
            {
                return FastFunc<T2, TResult>.FromConverter(arg2 => Invoke(arg1, arg2));
            }

            internal static TResult Apply(FastFunc<T1, FastFunc<T2, TResult>> f, T1 arg1, T2 arg2)
            {
                var f2 = f as FastFunc2<T1, T2, TResult>;
                return f2 != null ? f2.Invoke(arg1, arg2) : f.Invoke(arg1).Invoke(arg2);
            }
        }
    }

    [Serializable]
    public class FailureException : Exception
    {
        public FailureException(string message) : base(message) { }
    }

    public interface IStructuralEquatable
    {
        bool Equals(object other, IEqualityComparer comparer);
        int GetHashCode(IEqualityComparer comparer);
    }

    public interface IStructuralComparable
    {
        int CompareTo(object other, IComparer comparer);
    }

    public enum SourceConstructFlags
    {
        None = 0, SumType = 1, RecordType = 2, ObjectType = 3, Field = 4, Exception = 5, Closure = 6,
        Module = 7, UnionCase = 8, Value = 9
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class CompilationMappingAttribute : Attribute
    {
        public CompilationMappingAttribute(SourceConstructFlags sourceConstructFlags) : this(sourceConstructFlags, 0, 0) { }
        public CompilationMappingAttribute(SourceConstructFlags sourceConstructFlags, int sequenceNumber) : this(sourceConstructFlags, 0, sequenceNumber) { }
        public CompilationMappingAttribute(SourceConstructFlags sourceConstructFlags, int variantNumber, int sequenceNumber)
        {
            SourceConstructFlags = sourceConstructFlags;
            VariantNumber = variantNumber;
            SequenceNumber = sequenceNumber;
        }
        public SourceConstructFlags SourceConstructFlags { get; }
        public int VariantNumber { get; }
        public int SequenceNumber { get; }
    }

    /// <summary>Marks a field that starts with its type's default value.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class DefaultValueAttribute : Attribute { }

    public static class LanguagePrimitives
    {
        /// <summary>F# generic equality, hashing and comparison over structural values.</summary>
        [Serializable]
        sealed class GenericComparer : IComparer, IEqualityComparer
        {
            public int Compare(object x, object y) { return HashCompare.GenericComparisonWithComparerIntrinsic(this, x, y); }
            bool IEqualityComparer.Equals(object x, object y) { return HashCompare.GenericEqualityWithComparerIntrinsic(this, x, y); }
            public int GetHashCode(object obj) { return HashCompare.GenericHashWithComparerIntrinsic(this, obj); }
        }

        static readonly GenericComparer comparer = new GenericComparer();

        public static IEqualityComparer FSharpEqualityComparer() { return comparer; }

        public static IComparer FSharpComparer() { return comparer; }

        public static class HashCompare
        {
            public static bool GenericEqualityIntrinsic<T>(T x, T y)
            {
                return GenericEqualityWithComparerIntrinsic(comparer, x, y);
            }

            /// <summary>
            /// Arrays are neither IStructuralEquatable nor given a structural Equals, so in this
            /// stub two distinct arrays with equal elements compare unequal and hash by reference,
            /// unlike F#, whose generic equality and hashing treat arrays element by element.
            /// </summary>
            public static bool GenericEqualityWithComparerIntrinsic<T>(IEqualityComparer comp, T x, T y)
            {
                object a = x, b = y;
                if (a == null || b == null) return a == null && b == null;
                var structural = a as IStructuralEquatable;
                return structural != null ? structural.Equals(b, comp) : a.Equals(b);
            }

            public static int GenericComparisonWithComparerIntrinsic<T>(IComparer comp, T x, T y)
            {
                object a = x, b = y;
                if (a == null) return b == null ? 0 : -1;
                if (b == null) return 1;
                if (a is string) return string.CompareOrdinal((string)a, (string)b);
                // An array is neither IStructuralComparable nor IComparable, so comparing two
                // arrays throws ArgumentException in this stub, unlike F#, whose generic
                // comparison orders arrays element by element.
                if (a is IStructuralComparable) return ((IStructuralComparable)a).CompareTo(b, comp);
                if (a is IComparable) return ((IComparable)a).CompareTo(b);
                throw new ArgumentException("The type " + a.GetType() + " does not support comparison");
            }

            public static int GenericHashWithComparerIntrinsic<T>(IEqualityComparer comp, T x)
            {
                object a = x;
                if (a == null) return 0;
                var structural = a as IStructuralEquatable;
                return structural != null ? structural.GetHashCode(comp) : a.GetHashCode();
            }
        }

        public static class IntrinsicFunctions
        {
            public static T UnboxGeneric<T>(object source) { return (T)source; }
        }

        /// <summary>Parses an optional sign, an optional 0x/0o/0b prefix and digits; a prefixed
        /// number may use all 32 bits, so "0xFFFFFFFF" is -1.</summary>
        public static int ParseInt32(string s)
        {
            bool negative, prefixed;
            ulong magnitude = ParseMagnitude(s, out negative, out prefixed);
            if (prefixed)
            {
                int bits = unchecked((int)checked((uint)magnitude));
                return negative ? -bits : bits;
            }
            return checked((int)(negative ? -(long)magnitude : (long)magnitude));
        }

        public static uint ParseUInt32(string s)
        {
            bool negative, prefixed;
            ulong magnitude = ParseMagnitude(s, out negative, out prefixed);
            if (negative && magnitude != 0) throw new OverflowException("Value was either too large or too small for a UInt32.");
            return checked((uint)magnitude);
        }

        static ulong ParseMagnitude(string s, out bool negative, out bool prefixed)
        {
            s = s.Trim();
            int i = 0;
            negative = s.Length > 0 && s[0] == '-';
            if (s.Length > 0 && (s[0] == '-' || s[0] == '+')) i++;
            int radix = 10;
            if (s.Length - i > 2 && s[i] == '0')
            {
                switch (char.ToLowerInvariant(s[i + 1]))
                {
                    case 'x': radix = 16; break;
                    case 'o': radix = 8; break;
                    case 'b': radix = 2; break;
                }
            }
            prefixed = radix != 10;
            if (prefixed) i += 2;
            if (i == s.Length) throw new FormatException("The input string '" + s + "' was not in a correct format.");
            ulong value = 0;
            for (; i < s.Length; i++)
            {
                int digit = char.IsDigit(s[i]) ? s[i] - '0' : char.IsLetter(s[i]) ? char.ToLowerInvariant(s[i]) - 'a' + 10 : -1;
                if (digit < 0 || digit >= radix) throw new FormatException("The input string '" + s + "' was not in a correct format.");
                value = checked(value * (ulong)radix + (ulong)digit);
            }
            return value;
        }
    }

    public static class ExtraTopLevelOperators
    {
        public static T sprintf<T>(Microsoft.FSharp.Text.PrintfFormat<T, Unit, string, string> format)
        {
            return Microsoft.FSharp.Text.Printf.ksprintf<string, T>(FastFunc<string, string>.FromConverter(text => text), format);
        }
    }
}

namespace Microsoft.FSharp.Control
{
    public interface IEvent<TDelegate, TArgs>
    {
        void AddHandler(TDelegate handler);
        void RemoveHandler(TDelegate handler);
        void Add(Microsoft.FSharp.Core.FastFunc<TArgs, Microsoft.FSharp.Core.Unit> callback);
    }
}
