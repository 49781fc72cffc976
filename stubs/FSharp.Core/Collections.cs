// Stand-in for the F# 1.9-era runtime (FSharp.Core): immutable lists and maps and the List, Seq,
// Map and Array module functions that src/ calls, with F#'s semantics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.FSharp.Core;

namespace Microsoft.FSharp.Collections
{
    /// <summary>An immutable cons list; the empty list is the shared uniq_Empty.</summary>
    [Serializable]
    public class FSharpList<T> : IEnumerable<T>, IStructuralEquatable, IStructuralComparable, IComparable
    {
        public static readonly FSharpList<T> uniq_Empty = new FSharpList<T>();

        private protected FSharpList() { }

        public static FSharpList<T> get_uniq_Empty() { return uniq_Empty; }

        public static FSharpList<T> Empty { get { return uniq_Empty; } }

        public static FSharpList<T> Cons(T head, FSharpList<T> tail) { return new _Cons(head, tail); }

        [Serializable]
        public sealed class _Cons : FSharpList<T>
        {
            internal readonly T head;
            internal readonly FSharpList<T> tail;
            public _Cons(T head, FSharpList<T> tail) { this.head = head; this.tail = tail; }
        }

        public bool IsEmpty { get { return !(this is _Cons); } }

        public T Head
        {
            get
            {
                if (IsEmpty) throw new InvalidOperationException("The input list was empty.");
                return ((_Cons)this).head;
            }
        }

        public int Length { get { return this.Count(); } }

        internal static FSharpList<T> OfSeq(IEnumerable<T> items)
        {
            FSharpList<T> list = uniq_Empty;
            foreach (var item in items.Reverse()) list = new _Cons(item, list);
            return list;
        }

        public IEnumerator<T> GetEnumerator()
        {
            for (var node = this as _Cons; node != null; node = node.tail as _Cons) yield return node.head;
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        public bool Equals(object other, IEqualityComparer comparer)
        {
            var that = other as FSharpList<T>;
            if (that == null || Length != that.Length) return false;
            T[] x = this.ToArray(), y = that.ToArray();
            return Enumerable.Range(0, x.Length).All(i => LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comparer, x[i], y[i]));
        }

        public int GetHashCode(IEqualityComparer comparer)
        {
            return this.Aggregate(0, (hash, x) => unchecked(hash * 31 + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comparer, x)));
        }

        public int CompareTo(object other, IComparer comparer)
        {
            using (IEnumerator<T> x = GetEnumerator(), y = ((FSharpList<T>)other).GetEnumerator())
            {
                while (true)
                {
                    bool moreX = x.MoveNext(), moreY = y.MoveNext();
                    if (!moreX || !moreY) return moreX ? 1 : moreY ? -1 : 0;
                    int c = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comparer, x.Current, y.Current);
                    if (c != 0) return c;
                }
            }
        }

        public int CompareTo(object other) { return CompareTo(other, LanguagePrimitives.FSharpComparer()); }

        public override bool Equals(object other) { return Equals(other, LanguagePrimitives.FSharpEqualityComparer()); }

        public override int GetHashCode() { return GetHashCode(LanguagePrimitives.FSharpEqualityComparer()); }

        public override string ToString() { return Microsoft.FSharp.Text.Printf.AnyToString(this); }
    }

    /// <summary>An immutable map ordered by key under F# generic comparison.</summary>
    [Serializable]
    public sealed class Map<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>>, IStructuralEquatable, IStructuralComparable, IComparable
    {
        readonly TKey[] keys;
        readonly TValue[] values;

        Map(TKey[] keys, TValue[] values) { this.keys = keys; this.values = values; }

        public static Map<TKey, TValue> Empty { get; } = new Map<TKey, TValue>(new TKey[0], new TValue[0]);

        public int Count { get { return keys.Length; } }

        int IndexOf(TKey key)
        {
            int low = 0, high = keys.Length - 1;
            while (low <= high)
            {
                int mid = (low + high) / 2;
                int c = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(LanguagePrimitives.FSharpComparer(), keys[mid], key);
                if (c == 0) return mid;
                if (c < 0) low = mid + 1; else high = mid - 1;
            }
            return ~low;
        }

        public bool ContainsKey(TKey key) { return IndexOf(key) >= 0; }

        public TValue this[TKey key]
        {
            get
            {
                int i = IndexOf(key);
                if (i < 0) throw new KeyNotFoundException("The given key was not present in the map: " + key);
                return values[i];
            }
        }

        public Option<TValue> TryFind(TKey key)
        {
            int i = IndexOf(key);
            return i < 0 ? null : new Option<TValue>(values[i]);
        }

        public Map<TKey, TValue> Add(TKey key, TValue value)
        {
            int i = IndexOf(key);
            var newKeys = new List<TKey>(keys);
            var newValues = new List<TValue>(values);
            if (i >= 0)
            {
                newValues[i] = value;
            }
            else
            {
                newKeys.Insert(~i, key);
                newValues.Insert(~i, value);
            }
            return new Map<TKey, TValue>(newKeys.ToArray(), newValues.ToArray());
        }

        public Map<TKey, TValue> Remove(TKey key)
        {
            int i = IndexOf(key);
            if (i < 0) return this;
            var newKeys = new List<TKey>(keys);
            var newValues = new List<TValue>(values);
            newKeys.RemoveAt(i);
            newValues.RemoveAt(i);
            return new Map<TKey, TValue>(newKeys.ToArray(), newValues.ToArray());
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            for (int i = 0; i < keys.Length; i++) yield return new KeyValuePair<TKey, TValue>(keys[i], values[i]);
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        public bool Equals(object other, IEqualityComparer comparer)
        {
            var that = other as Map<TKey, TValue>;
            if (that == null || that.Count != Count) return false;
            for (int i = 0; i < keys.Length; i++)
            {
                if (!LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comparer, keys[i], that.keys[i]) ||
                    !LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comparer, values[i], that.values[i]))
                    return false;
            }
            return true;
        }

        public int GetHashCode(IEqualityComparer comparer)
        {
            int hash = 0;
            for (int i = 0; i < keys.Length; i++)
            {
                hash = unchecked(hash * 31 + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comparer, keys[i]));
                hash = unchecked(hash * 31 + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comparer, values[i]));
            }
            return hash;
        }

        public int CompareTo(object other, IComparer comparer)
        {
            var that = (Map<TKey, TValue>)other;
            for (int i = 0; i < keys.Length && i < that.keys.Length; i++)
            {
                int c = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comparer, keys[i], that.keys[i]);
                if (c == 0) c = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comparer, values[i], that.values[i]);
                if (c != 0) return c;
            }
            return Count.CompareTo(that.Count);
        }

        public int CompareTo(object other) { return CompareTo(other, LanguagePrimitives.FSharpComparer()); }

        public override bool Equals(object other) { return Equals(other, LanguagePrimitives.FSharpEqualityComparer()); }

        public override int GetHashCode() { return GetHashCode(LanguagePrimitives.FSharpEqualityComparer()); }

        public override string ToString() { return Microsoft.FSharp.Text.Printf.AnyToString(this); }
    }

    public static class MapModule
    {
        public static Map<TKey, TValue> empty<TKey, TValue>() { return Map<TKey, TValue>.Empty; }

        public static bool contains<TKey, TValue>(TKey key, Map<TKey, TValue> table) { return table.ContainsKey(key); }

        public static TValue find<TKey, TValue>(TKey key, Map<TKey, TValue> table) { return table[key]; }

        /// <summary>Later entries replace earlier ones with the same key.</summary>
        public static Map<TKey, TValue> of_seq<TKey, TValue>(IEnumerable<Tuple<TKey, TValue>> elements)
        {
            return elements.Aggregate(Map<TKey, TValue>.Empty, (table, kv) => table.Add(kv.Item1, kv.Item2));
        }

        public static Map<TKey, TValue> of_list<TKey, TValue>(FSharpList<Tuple<TKey, TValue>> elements) { return of_seq(elements); }
    }

    public static class ListModule
    {
        public static FSharpList<TResult> map<T, TResult>(FastFunc<T, TResult> mapping, FSharpList<T> list)
        {
            return FSharpList<TResult>.OfSeq(list.Select(mapping.Invoke));
        }

        /// <summary>Throws ArgumentException when the lists differ in length.</summary>
        public static FSharpList<TResult> map2<T1, T2, TResult>(FastFunc<T1, FastFunc<T2, TResult>> mapping, FSharpList<T1> list1, FSharpList<T2> list2)
        {
            if (list1.Length != list2.Length) throw new ArgumentException("The lists had different lengths.");
            T1[] x = list1.ToArray();
            T2[] y = list2.ToArray();
            return FSharpList<TResult>.OfSeq(Enumerable.Range(0, x.Length).Select(i => OptimizedClosures.FastFunc2<T1, T2, TResult>.Apply(mapping, x[i], y[i])));
        }

        public static FSharpList<T> filter<T>(FastFunc<T, bool> predicate, FSharpList<T> list)
        {
            return FSharpList<T>.OfSeq(list.Where(predicate.Invoke));
        }

        public static T find<T>(FastFunc<T, bool> predicate, FSharpList<T> list) { return SeqModule.find(predicate, list); }

        public static TState fold<TState, T>(FastFunc<TState, FastFunc<T, TState>> folder, TState state, FSharpList<T> list)
        {
            return SeqModule.fold(folder, state, list);
        }

        public static FSharpList<T> rev<T>(FSharpList<T> list) { return FSharpList<T>.OfSeq(list.Reverse()); }
    }

    public static class SeqModule
    {
        public static IEnumerable<TResult> map<T, TResult>(FastFunc<T, TResult> mapping, IEnumerable<T> source) { return source.Select(mapping.Invoke); }

        public static IEnumerable<T> filter<T>(FastFunc<T, bool> predicate, IEnumerable<T> source) { return source.Where(predicate.Invoke); }

        public static IEnumerable<TResult> collect<T, TCollection, TResult>(FastFunc<T, TCollection> mapping, IEnumerable<T> source)
            where TCollection : IEnumerable<TResult>
        {
            return source.SelectMany(x => (IEnumerable<TResult>)mapping.Invoke(x));
        }

        public static TState fold<TState, T>(FastFunc<TState, FastFunc<T, TState>> folder, TState state, IEnumerable<T> source)
        {
            return source.Aggregate(state, (acc, x) => OptimizedClosures.FastFunc2<TState, T, TState>.Apply(folder, acc, x));
        }

        public static void iter<T>(FastFunc<T, Unit> action, IEnumerable<T> source)
        {
            foreach (var x in source) action.Invoke(x);
        }

        /// <summary>Throws KeyNotFoundException when no element matches.</summary>
        public static T find<T>(FastFunc<T, bool> predicate, IEnumerable<T> source)
        {
            var found = tryFind(predicate, source);
            if (found == null) throw new KeyNotFoundException("An index satisfying the predicate was not found in the collection.");
            return found.Value;
        }

        public static Option<T> tryFind<T>(FastFunc<T, bool> predicate, IEnumerable<T> source)
        {
            foreach (var x in source)
            {
                if (predicate.Invoke(x)) return new Option<T>(x);
            }
            return null;
        }

        public static T[] to_array<T>(IEnumerable<T> source) { return source.ToArray(); }

        public static IEnumerable<T> cast<T>(IEnumerable source) { return source.Cast<T>(); }
    }

    public static class ArrayModule
    {
        public static TResult[] map<T, TResult>(FastFunc<T, TResult> mapping, T[] array) { return array.Select(mapping.Invoke).ToArray(); }

        public static T[] of_list<T>(FSharpList<T> list) { return list.ToArray(); }
    }
}
