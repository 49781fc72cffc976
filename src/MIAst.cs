/*
 * Represents parsed output records as immutable tagged unions with structural equality, ordering,
 * hashing and typed accessors. MIOutput wraps an OutOfBandRecord, a ResultRecord or a payload-free
 * null record. Those records carry a string or a Map from string keys to Value, and Value nests
 * recursively as a constant, a keyed map, a list or a multi-value list. MultimapOfList builds such
 * maps from key/value pairs, folding repeated keys into a MultiVal with the newest value first.
 * Ordering always compares case tags before payloads, and accessors throw FailureException with a
 * formatted message when the case lacks the requested data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using StringComparison = System.StringComparison;

using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Text;


/// <summary>
/// Static holder for the union types and shared helpers; the CompilationMapping attribute marks it
/// as a module so FSharp.Core reflection and printing treat its members as module members.
/// </summary>
[CompilationMapping(SourceConstructFlags.Module)]
public static class MIAst {
  /// <summary>
  /// Builds a key-to-Value map from an ordered list of pairs, keeping every value of a repeated key
  /// instead of letting a later one overwrite an earlier one. Example: [("a",C1);("b",C2);("a",C3)]
  /// gives b→C2 and a→MultiVal[C3;C1], so the newest value sits at the head of the list. An empty
  /// list gives an empty map, and a key seen once keeps its bare value, so readers should use
  /// Value.Multi to get a uniform list.
  /// </summary>
  public static Map<string,Value> MultimapOfList(FSharpList<Microsoft.FSharp.Core.Tuple<string,Value>> kvList) {
    // Folds from left to right, starting from an empty map, so list order decides the order inside
    // each MultiVal; MultimapFolder does the per-pair merge.
    return ListModule.fold<Map<string, Value>, Microsoft.FSharp.Core.Tuple<string, Value>>(new MultimapFolder(), MapModule.empty<string, Value>(), kvList);
  }

  /// <summary>
  /// Compares the payloads of two OutOfBandRecords that the caller has already found to share a
  /// tag; CompareTo only calls it after that check, because each branch casts both arguments to the
  /// same case class and would throw on a mismatch. String cases compare ordinally, map cases use
  /// FSharp.Core generic comparison with its default comparer. The trailing Unit argument is never
  /// read and callers pass null.
  /// </summary>
  internal static int ComparePayloads(MIAst.OutOfBandRecord _this, MIAst.OutOfBandRecord obj, Microsoft.FSharp.Core.Unit unitVar) {
    switch (_this.tag) {
      case 1:
        return string.CompareOrdinal(((MIAst.OutOfBandRecord._Target)_this).target1, ((MIAst.OutOfBandRecord._Target)obj).target1);
      case 2:
        return string.CompareOrdinal(((MIAst.OutOfBandRecord._Log)_this).log1, ((MIAst.OutOfBandRecord._Log)obj).log1);
      case 3:
        // Map payloads compare structurally, so ordering descends into the nested Value entries,
        // each of which orders by its own tag and payload.
        return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Map<string, MIAst.Value>>(LanguagePrimitives.FSharpComparer(), ((MIAst.OutOfBandRecord._Stopped)_this).stopped1, ((MIAst.OutOfBandRecord._Stopped)obj).stopped1);
      case 4:
        return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Map<string, MIAst.Value>>(LanguagePrimitives.FSharpComparer(), ((MIAst.OutOfBandRecord._ThreadCreated)_this).threadCreated1, ((MIAst.OutOfBandRecord._ThreadCreated)obj).threadCreated1);
      case 5:
        return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Map<string, MIAst.Value>>(LanguagePrimitives.FSharpComparer(), ((MIAst.OutOfBandRecord._ThreadExited)_this).threadExited1, ((MIAst.OutOfBandRecord._ThreadExited)obj).threadExited1);
      case 6:
        return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Map<string, MIAst.Value>>(LanguagePrimitives.FSharpComparer(), ((MIAst.OutOfBandRecord._ThreadGroupCreated)_this).threadGroupCreated1, ((MIAst.OutOfBandRecord._ThreadGroupCreated)obj).threadGroupCreated1);
      case 7:
        return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Map<string, MIAst.Value>>(LanguagePrimitives.FSharpComparer(), ((MIAst.OutOfBandRecord._ThreadGroupExited)_this).threadGroupExited1, ((MIAst.OutOfBandRecord._ThreadGroupExited)obj).threadGroupExited1);
      case 8:
        return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Map<string, MIAst.Value>>(LanguagePrimitives.FSharpComparer(), ((MIAst.OutOfBandRecord._RunningAsync)_this).runningAsync1, ((MIAst.OutOfBandRecord._RunningAsync)obj).runningAsync1);
      case 9:
        return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Map<string, MIAst.Value>>(LanguagePrimitives.FSharpComparer(), ((MIAst.OutOfBandRecord._LibraryLoaded)_this).libraryLoaded1, ((MIAst.OutOfBandRecord._LibraryLoaded)obj).libraryLoaded1);
      case 10:
        return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Map<string, MIAst.Value>>(LanguagePrimitives.FSharpComparer(), ((MIAst.OutOfBandRecord._LibraryUnloaded)_this).libraryUnloaded1, ((MIAst.OutOfBandRecord._LibraryUnloaded)obj).libraryUnloaded1);
      case 11:
        return string.CompareOrdinal(((MIAst.OutOfBandRecord._NullObRecord)_this).nullObRecord1, ((MIAst.OutOfBandRecord._NullObRecord)obj).nullObRecord1);
      // The default label also lands here, so any tag outside 1 to 11 is treated as a Console
      // record and cast accordingly.
      case 0:
      default:
        return string.CompareOrdinal(((MIAst.OutOfBandRecord._Console)_this).console1, ((MIAst.OutOfBandRecord._Console)obj).console1);
    }
  }

  /// <summary>
  /// Same tag-dispatched payload comparison as ComparePayloads, but the map cases pass the caller's
  /// comparer down into nested comparison. The string cases stay ordinal and do not consult the
  /// comparer, so a custom comparer only affects map payloads.
  /// </summary>
  internal static int ComparePayloadsWithComparer(IComparer comp, MIAst.OutOfBandRecord _this, MIAst.OutOfBandRecord thatCast, Microsoft.FSharp.Core.Unit unitVar) {
    switch (_this.tag) {
      case 1:
        return string.CompareOrdinal(((MIAst.OutOfBandRecord._Target)_this).target1, ((MIAst.OutOfBandRecord._Target)thatCast).target1);
      case 2:
        return string.CompareOrdinal(((MIAst.OutOfBandRecord._Log)_this).log1, ((MIAst.OutOfBandRecord._Log)thatCast).log1);
      case 3:
        return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Map<string, MIAst.Value>>(comp, ((MIAst.OutOfBandRecord._Stopped)_this).stopped1, ((MIAst.OutOfBandRecord._Stopped)thatCast).stopped1);
      case 4:
        return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Map<string, MIAst.Value>>(comp, ((MIAst.OutOfBandRecord._ThreadCreated)_this).threadCreated1, ((MIAst.OutOfBandRecord._ThreadCreated)thatCast).threadCreated1);
      case 5:
        return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Map<string, MIAst.Value>>(comp, ((MIAst.OutOfBandRecord._ThreadExited)_this).threadExited1, ((MIAst.OutOfBandRecord._ThreadExited)thatCast).threadExited1);
      case 6:
        return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Map<string, MIAst.Value>>(comp, ((MIAst.OutOfBandRecord._ThreadGroupCreated)_this).threadGroupCreated1, ((MIAst.OutOfBandRecord._ThreadGroupCreated)thatCast).threadGroupCreated1);
      case 7:
        return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Map<string, MIAst.Value>>(comp, ((MIAst.OutOfBandRecord._ThreadGroupExited)_this).threadGroupExited1, ((MIAst.OutOfBandRecord._ThreadGroupExited)thatCast).threadGroupExited1);
      case 8:
        return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Map<string, MIAst.Value>>(comp, ((MIAst.OutOfBandRecord._RunningAsync)_this).runningAsync1, ((MIAst.OutOfBandRecord._RunningAsync)thatCast).runningAsync1);
      case 9:
        return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Map<string, MIAst.Value>>(comp, ((MIAst.OutOfBandRecord._LibraryLoaded)_this).libraryLoaded1, ((MIAst.OutOfBandRecord._LibraryLoaded)thatCast).libraryLoaded1);
      case 10:
        return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Map<string, MIAst.Value>>(comp, ((MIAst.OutOfBandRecord._LibraryUnloaded)_this).libraryUnloaded1, ((MIAst.OutOfBandRecord._LibraryUnloaded)thatCast).libraryUnloaded1);
      case 11:
        return string.CompareOrdinal(((MIAst.OutOfBandRecord._NullObRecord)_this).nullObRecord1, ((MIAst.OutOfBandRecord._NullObRecord)thatCast).nullObRecord1);
      case 0:
      default:
        return string.CompareOrdinal(((MIAst.OutOfBandRecord._Console)_this).console1, ((MIAst.OutOfBandRecord._Console)thatCast).console1);
    }
  }

  /// <summary>
  /// Payload equality for two OutOfBandRecords already known to share a tag, used by Equals(object,
  /// IEqualityComparer). String payloads use string.Equals, which is ordinal and treats two nulls
  /// as equal; map payloads use generic structural equality with the given comparer.
  /// </summary>
  internal static bool EqualPayloadsWithComparer(IEqualityComparer comp, MIAst.OutOfBandRecord _this, MIAst.OutOfBandRecord thatCast, Microsoft.FSharp.Core.Unit unitVar) {
    switch (_this.tag) {
      case 1:
        return string.Equals(((MIAst.OutOfBandRecord._Target)_this).target1, ((MIAst.OutOfBandRecord._Target)thatCast).target1);
      case 2:
        return string.Equals(((MIAst.OutOfBandRecord._Log)_this).log1, ((MIAst.OutOfBandRecord._Log)thatCast).log1);
      case 3:
        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Map<string, MIAst.Value>>(comp, ((MIAst.OutOfBandRecord._Stopped)_this).stopped1, ((MIAst.OutOfBandRecord._Stopped)thatCast).stopped1);
      case 4:
        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Map<string, MIAst.Value>>(comp, ((MIAst.OutOfBandRecord._ThreadCreated)_this).threadCreated1, ((MIAst.OutOfBandRecord._ThreadCreated)thatCast).threadCreated1);
      case 5:
        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Map<string, MIAst.Value>>(comp, ((MIAst.OutOfBandRecord._ThreadExited)_this).threadExited1, ((MIAst.OutOfBandRecord._ThreadExited)thatCast).threadExited1);
      case 6:
        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Map<string, MIAst.Value>>(comp, ((MIAst.OutOfBandRecord._ThreadGroupCreated)_this).threadGroupCreated1, ((MIAst.OutOfBandRecord._ThreadGroupCreated)thatCast).threadGroupCreated1);
      case 7:
        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Map<string, MIAst.Value>>(comp, ((MIAst.OutOfBandRecord._ThreadGroupExited)_this).threadGroupExited1, ((MIAst.OutOfBandRecord._ThreadGroupExited)thatCast).threadGroupExited1);
      case 8:
        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Map<string, MIAst.Value>>(comp, ((MIAst.OutOfBandRecord._RunningAsync)_this).runningAsync1, ((MIAst.OutOfBandRecord._RunningAsync)thatCast).runningAsync1);
      case 9:
        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Map<string, MIAst.Value>>(comp, ((MIAst.OutOfBandRecord._LibraryLoaded)_this).libraryLoaded1, ((MIAst.OutOfBandRecord._LibraryLoaded)thatCast).libraryLoaded1);
      case 10:
        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Map<string, MIAst.Value>>(comp, ((MIAst.OutOfBandRecord._LibraryUnloaded)_this).libraryUnloaded1, ((MIAst.OutOfBandRecord._LibraryUnloaded)thatCast).libraryUnloaded1);
      case 11:
        return string.Equals(((MIAst.OutOfBandRecord._NullObRecord)_this).nullObRecord1, ((MIAst.OutOfBandRecord._NullObRecord)thatCast).nullObRecord1);
      case 0:
      default:
        return string.Equals(((MIAst.OutOfBandRecord._Console)_this).console1, ((MIAst.OutOfBandRecord._Console)thatCast).console1);
    }
  }

  /// <summary>
  /// Payload equality for same-tag OutOfBandRecords with no external comparer, used by the typed
  /// Equals; the map cases fall back to FSharp.Core generic equality. Keep its case list aligned
  /// with the comparer version so both Equals overloads agree.
  /// </summary>
  internal static bool EqualPayloads(MIAst.OutOfBandRecord _this, MIAst.OutOfBandRecord obj, Microsoft.FSharp.Core.Unit unitVar) {
    switch (_this.tag) {
      case 1:
        return string.Equals(((MIAst.OutOfBandRecord._Target)_this).target1, ((MIAst.OutOfBandRecord._Target)obj).target1);
      case 2:
        return string.Equals(((MIAst.OutOfBandRecord._Log)_this).log1, ((MIAst.OutOfBandRecord._Log)obj).log1);
      case 3:
        return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Map<string, MIAst.Value>>(((MIAst.OutOfBandRecord._Stopped)_this).stopped1, ((MIAst.OutOfBandRecord._Stopped)obj).stopped1);
      case 4:
        return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Map<string, MIAst.Value>>(((MIAst.OutOfBandRecord._ThreadCreated)_this).threadCreated1, ((MIAst.OutOfBandRecord._ThreadCreated)obj).threadCreated1);
      case 5:
        return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Map<string, MIAst.Value>>(((MIAst.OutOfBandRecord._ThreadExited)_this).threadExited1, ((MIAst.OutOfBandRecord._ThreadExited)obj).threadExited1);
      case 6:
        return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Map<string, MIAst.Value>>(((MIAst.OutOfBandRecord._ThreadGroupCreated)_this).threadGroupCreated1, ((MIAst.OutOfBandRecord._ThreadGroupCreated)obj).threadGroupCreated1);
      case 7:
        return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Map<string, MIAst.Value>>(((MIAst.OutOfBandRecord._ThreadGroupExited)_this).threadGroupExited1, ((MIAst.OutOfBandRecord._ThreadGroupExited)obj).threadGroupExited1);
      case 8:
        return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Map<string, MIAst.Value>>(((MIAst.OutOfBandRecord._RunningAsync)_this).runningAsync1, ((MIAst.OutOfBandRecord._RunningAsync)obj).runningAsync1);
      case 9:
        return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Map<string, MIAst.Value>>(((MIAst.OutOfBandRecord._LibraryLoaded)_this).libraryLoaded1, ((MIAst.OutOfBandRecord._LibraryLoaded)obj).libraryLoaded1);
      case 10:
        return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Map<string, MIAst.Value>>(((MIAst.OutOfBandRecord._LibraryUnloaded)_this).libraryUnloaded1, ((MIAst.OutOfBandRecord._LibraryUnloaded)obj).libraryUnloaded1);
      case 11:
        return string.Equals(((MIAst.OutOfBandRecord._NullObRecord)_this).nullObRecord1, ((MIAst.OutOfBandRecord._NullObRecord)obj).nullObRecord1);
      case 0:
      default:
        return string.Equals(((MIAst.OutOfBandRecord._Console)_this).console1, ((MIAst.OutOfBandRecord._Console)obj).console1);
    }
  }

  /// <summary>
  /// Top-level union with three cases: an out-of-band record, a result record, or a payload-free
  /// null record. Unlike OutOfBandRecord it stores no tag field; the tag is worked out from the
  /// runtime subclass each time it is needed.
  /// </summary>
  [Serializable]
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
  [DebuggerDisplay("{__DebugDisplay()}")]
  [CompilationMapping(SourceConstructFlags.SumType)]
  public abstract class MIOutput : Microsoft.FSharp.Core.IStructuralEquatable, IComparable, Microsoft.FSharp.Core.IStructuralComparable {
    /// <summary>
    /// Tag numbers for the three cases; the Tag property, CompareTo, Equals and GetHashCode all
    /// hard-code the same 0, 1 and 2 mapping, so these constants and those expressions must change
    /// together.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public const int tag_OutOfBand = 0;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public const int tag_Result = 1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public const int tag_NullRecord = 2;

    /// <summary>
    /// Shared instance handed out for the null case. Equality tests the subclass, not the
    /// reference, so a separately constructed _NullRecord still compares equal to it.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly MIAst.MIOutput NullRecord_uniq = new MIOutput._NullRecord();
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public int Tag {
      [DebuggerNonUserCode]
      get {
        // Tests the payload-free case first, then Result, and treats anything else as OutOfBand
        // (0).
        return this is MIAst.MIOutput._NullRecord ? 2 : this is MIAst.MIOutput._Result ? 1 : 0;
      }
    }

    /// <summary>
    /// Private protected, so only derived classes inside this assembly, namely the nested case
    /// classes, can extend the union.
    /// </summary>
    [DebuggerNonUserCode]
    private protected MIOutput() {
    }

    [DebuggerNonUserCode]
    public bool IsOutOfBand() {
      return this is MIAst.MIOutput._OutOfBand;
    }

    [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
    [DebuggerNonUserCode]
    public MIAst.OutOfBandRecord OutOfBand1 {
      [DebuggerNonUserCode]
      get {
        return ((MIAst.MIOutput._OutOfBand) this).outOfBand1;
      }
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
    public static MIAst.MIOutput OutOfBand(MIAst.OutOfBandRecord OutOfBand1) {
      return new MIOutput._OutOfBand(OutOfBand1);
    }


    [DebuggerNonUserCode]
    public bool IsResult() {
      return this is MIAst.MIOutput._Result;
    }

    [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
    [DebuggerNonUserCode]
    public MIAst.ResultRecord Result1 {
      [DebuggerNonUserCode]
      get {
        // Valid only on the Result case; the cast throws InvalidCastException otherwise.
        return ((MIAst.MIOutput._Result) this).result1;
      }
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
    public static MIAst.MIOutput Result(MIAst.ResultRecord Result1) {
      return new MIOutput._Result(Result1);
    }


    [DebuggerNonUserCode]
    public static MIAst.MIOutput get_uniq_NullRecord() {
      return NullRecord_uniq;
    }

    [DebuggerNonUserCode]
    public bool IsNullRecord() {
      return this is MIAst.MIOutput._NullRecord;
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static MIAst.MIOutput NullRecord {
      [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
      get {
        return MIAst.MIOutput.get_uniq_NullRecord();
      }
    }

    /// <summary>
    /// Case class holding the out-of-band payload; its DebuggerTypeProxy exposes the payload under
    /// the name OutOfBand1 while the raw field stays hidden.
    /// </summary>
    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [DebuggerTypeProxy(typeof(MIOutput.OutOfBandProxy))]
    [DebuggerDisplay("{__DebugDisplay()}")]
    public class _OutOfBand: MIOutput {

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public readonly MIAst.OutOfBandRecord outOfBand1;

      [DebuggerNonUserCode]
      public _OutOfBand(MIAst.OutOfBandRecord outOfBand1) {
        this.outOfBand1 = outOfBand1;
      }
    }

    /// <summary>
    /// Case class holding a ResultRecord payload, shown in debuggers through ResultProxy.
    /// </summary>
    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [DebuggerTypeProxy(typeof(MIOutput.ResultProxy))]
    [DebuggerDisplay("{__DebugDisplay()}")]
    public class _Result: MIOutput {

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public readonly MIAst.ResultRecord result1;

      [DebuggerNonUserCode]
      public _Result(MIAst.ResultRecord result1) {
        this.result1 = result1;
      }
    }

    /// <summary>
    /// Payload-free case; instances carry no state, so all of them behave alike under Equals,
    /// CompareTo and hashing.
    /// </summary>
    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [DebuggerTypeProxy(typeof(MIOutput.NullRecordProxy))]
    [DebuggerDisplay("{__DebugDisplay()}")]
    public class _NullRecord: MIOutput {

      [DebuggerNonUserCode]
      public _NullRecord() {
      }
    }

    
    /// <summary>
    /// Debugger view for _OutOfBand that shows only the OutOfBand1 property instead of the hidden
    /// field.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal class OutOfBandProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private MIAst.MIOutput._OutOfBand _obj;

      [DebuggerNonUserCode]
      public OutOfBandProxy(_OutOfBand obj) {
        _obj = obj;
      }
      
      [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
      [DebuggerNonUserCode]
      public MIAst.OutOfBandRecord OutOfBand1 {
        [DebuggerNonUserCode]
        get {
          return _obj.outOfBand1;
        }
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal class ResultProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private MIAst.MIOutput._Result _obj;

      [DebuggerNonUserCode]
      public ResultProxy(_Result obj) {
        _obj = obj;
      }
      
      [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
      [DebuggerNonUserCode]
      public MIAst.ResultRecord Result1 {
        [DebuggerNonUserCode]
        get {
          return _obj.result1;
        }
      }
    }

    /// <summary>
    /// Debugger view for the null case; it has no properties, so the debugger shows no children.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal class NullRecordProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private MIAst.MIOutput._NullRecord _obj;

      [DebuggerNonUserCode]
      public NullRecordProxy(_NullRecord obj) {
        _obj = obj;
      }
    }

    [DebuggerNonUserCode]
    public override int GetHashCode() {
      return GetHashCode(LanguagePrimitives.FSharpEqualityComparer());
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal object __DebugDisplay() {
      return new System.Text.StringBuilder(ExtraTopLevelOperators.sprintf<FastFunc<MIAst.MIOutput,string>>(new PrintfFormat<FastFunc<MIAst.MIOutput,string>,Unit,string,string,string>("%+0.8A")).Invoke(this));
    }

    public int CompareTo(MIAst.MIOutput obj) {
      // Orders first by case number and only compares payloads when the cases match. Example: an
      // OutOfBand (0) against a NullRecord (2) returns 0 − 2 = −2 without looking at payloads; two
      // Result cases defer to ResultRecord.CompareTo; two null records return 0. A null argument
      // sorts below this value and returns 1.
      return this == null ? -1 : obj == null ? 1 : (this is MIAst.MIOutput._NullRecord ? 2 : (this is MIAst.MIOutput._Result ? 1 : 0)) == (obj is MIAst.MIOutput._NullRecord ? 2 : (obj is MIAst.MIOutput._Result ? 1 : 0)) ? (this is MIAst.MIOutput._OutOfBand ? ((MIAst.MIOutput._OutOfBand) this).outOfBand1.CompareTo((object) ((MIAst.MIOutput._OutOfBand) obj).outOfBand1, LanguagePrimitives.FSharpComparer()) : this is MIAst.MIOutput._Result ? ((MIAst.MIOutput._Result) this).result1.CompareTo((object) ((MIAst.MIOutput._Result) obj).result1, LanguagePrimitives.FSharpComparer()) : 0) : (this is MIAst.MIOutput._NullRecord ? 2 : (this is MIAst.MIOutput._Result ? 1 : 0)) - (obj is MIAst.MIOutput._NullRecord ? 2 : (obj is MIAst.MIOutput._Result ? 1 : 0));
    }

    public int CompareTo(object obj) {
      // The cast throws InvalidCastException for an argument of another type; a null argument
      // casts cleanly and yields 1.
      return this.CompareTo((MIAst.MIOutput) obj);
    }

    public int CompareTo(object obj, IComparer comp) {
      MIAst.MIOutput thatCast = (MIAst.MIOutput)obj;
      // Same ordering as the typed CompareTo, but passes the supplied comparer into the nested
      // record comparison so generic comparers reach the maps inside.
      return this == null ? -1 : thatCast == null ? 1 : (this is MIAst.MIOutput._NullRecord ? 2 : (this is MIAst.MIOutput._Result ? 1 : 0)) == (thatCast is MIAst.MIOutput._NullRecord ? 2 : (thatCast is MIAst.MIOutput._Result ? 1 : 0)) ? (this is MIAst.MIOutput._OutOfBand ? ((MIAst.MIOutput._OutOfBand) this).outOfBand1.CompareTo((object) ((MIAst.MIOutput._OutOfBand) thatCast).outOfBand1, comp) : this is MIAst.MIOutput._Result ? ((MIAst.MIOutput._Result) this).result1.CompareTo((object) ((MIAst.MIOutput._Result) thatCast).result1, comp) : 0) : (this is MIAst.MIOutput._NullRecord ? 2 : (this is MIAst.MIOutput._Result ? 1 : 0)) - (thatCast is MIAst.MIOutput._NullRecord ? 2 : (thatCast is MIAst.MIOutput._Result ? 1 : 0));
    }

    /// <summary>
    /// Hash that mixes the case number with the payload hash; equal values always produce equal
    /// hashes because both use the same case and payload.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp) {
      MIAst.MIOutput obj = this;
      int hashCode;
            // Case number in hash order: OutOfBand 0, Result 1, NullRecord 2.
            hashCode = obj is MIAst.MIOutput._OutOfBand ? 0 : (obj is MIAst.MIOutput._Result ? 1 : (obj is MIAst.MIOutput._NullRecord ? 2 : 0));
            if (hashCode == 0) {
              var _OutOfBand1 = (MIAst.MIOutput._OutOfBand) obj;

              // Mixes the payload hash with the case number by adding a fixed constant to the
              // payload hash and the shifted tag. For case 0 the shift term (0<<6)+(0>>2) is 0, so
              // the result is the constant plus the record's hash.
              return hashCode = -1640531527 + (_OutOfBand1.outOfBand1.GetHashCode(comp) + ((hashCode << 6) + (hashCode >> 2)));
            }
            else if (hashCode == 1) {
              var _Result1 = (MIAst.MIOutput._Result) obj;

              // For case 1 the shift term is (1<<6)+(1>>2) = 64, so a Result hashes to the
              // constant plus its record hash plus 64.
              return hashCode = -1640531527 + (_Result1.result1.GetHashCode(comp) + ((hashCode << 6) + (hashCode >> 2)));
            }
            else {
              // The null record has no payload, so its hash is just the case number 2.
              return hashCode;
            }
    }

    /// <summary>
    /// Structural equality under a supplied comparer: false for null, false for different cases,
    /// otherwise delegates to the payload's comparer-aware Equals. Two null records are equal. The
    /// cast throws for a non-MIOutput argument.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp) {
      MIAst.MIOutput thatCast = (MIAst.MIOutput)obj;
      return this == null ? false : thatCast == null ? false : (this is MIAst.MIOutput._NullRecord ? 2 : (this is MIAst.MIOutput._Result ? 1 : 0)) == (thatCast is MIAst.MIOutput._NullRecord ? 2 : (thatCast is MIAst.MIOutput._Result ? 1 : 0)) ? (this is MIAst.MIOutput._OutOfBand ? ((MIAst.MIOutput._OutOfBand) this).outOfBand1.Equals((object) ((MIAst.MIOutput._OutOfBand) thatCast).outOfBand1, comp) : this is MIAst.MIOutput._Result ? ((MIAst.MIOutput._Result) this).result1.Equals((object) ((MIAst.MIOutput._Result) thatCast).result1, comp) : true) : false;
    }

    public bool Equals(MIAst.MIOutput obj) {
      // Typed structural equality without an external comparer; payloads compare through their own
      // typed Equals.
      return this == null ? false : obj == null ? false : (this is MIAst.MIOutput._NullRecord ? 2 : (this is MIAst.MIOutput._Result ? 1 : 0)) == (obj is MIAst.MIOutput._NullRecord ? 2 : (obj is MIAst.MIOutput._Result ? 1 : 0)) ? (this is MIAst.MIOutput._OutOfBand ? ((MIAst.MIOutput._OutOfBand) this).outOfBand1.Equals(((MIAst.MIOutput._OutOfBand) obj).outOfBand1) : this is MIAst.MIOutput._Result ? ((MIAst.MIOutput._Result) this).result1.Equals(((MIAst.MIOutput._Result) obj).result1) : true) : false;
    }

    public sealed override bool Equals(object obj) {
      // Returns false for any non-MIOutput, including null, instead of throwing, then uses the
      // typed overload.
      return !(obj is MIAst.MIOutput) ? false : Equals((MIAst.MIOutput) obj);
    }
  }

  /// <summary>
  /// Continuation for ksprintf: receives the already formatted message and throws FailureException
  /// with it, so a failed string accessor raises instead of returning.
  /// </summary>
  [Serializable]
  internal class FailingStringFunc: FastFunc<string,string> {

    internal FailingStringFunc() {
    }

    public override string Invoke(string message) {
      throw new FailureException(message);
    }
  }

  /// <summary>
  /// Same throwing continuation, typed to return Value so it can end the indexer's formatting
  /// chain.
  /// </summary>
  [Serializable]
  internal class FailingValueFunc: FastFunc<string,MIAst.Value> {

    internal FailingValueFunc() {
    }

    public override MIAst.Value Invoke(string message) {
      throw new FailureException(message);
    }
  }

  /// <summary>
  /// Union of twelve out-of-band record kinds. Console, Target, Log and NullObRecord carry a
  /// string; the other eight carry a Map from string keys to Value. It stores its case number in
  /// the tag field, and all dispatch, comparison, equality and hashing read that field.
  /// </summary>
  [Serializable]
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
  [DebuggerDisplay("{__DebugDisplay()}")]
  [CompilationMapping(SourceConstructFlags.SumType)]
  public abstract class OutOfBandRecord : Microsoft.FSharp.Core.IStructuralEquatable, IComparable, Microsoft.FSharp.Core.IStructuralComparable {
    /// <summary>
    /// Case number set once by the base constructor from each case class; it is public and
    /// writable, so it must always match the concrete subclass or the casts in every switch will
    /// throw.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public int tag;

    /// <summary>
    /// Tag numbers for the twelve cases. The static payload helpers, GetHashCode, the indexer and
    /// String switch on these raw values, so renumbering must update every switch.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public const int tag_Console = 0;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public const int tag_Target = 1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public const int tag_Log = 2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public const int tag_Stopped = 3;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public const int tag_ThreadCreated = 4;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public const int tag_ThreadExited = 5;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public const int tag_ThreadGroupCreated = 6;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public const int tag_ThreadGroupExited = 7;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public const int tag_RunningAsync = 8;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public const int tag_LibraryLoaded = 9;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public const int tag_LibraryUnloaded = 10;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public const int tag_NullObRecord = 11;
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public int Tag {
      [DebuggerNonUserCode]
      get {
        // Returns the stored tag directly, so unlike MIOutput no type tests are needed.
        return this.tag;
      }
    }

    /// <summary>
    /// Each case class passes its own fixed number here; that is the only place tag is written.
    /// </summary>
    [DebuggerNonUserCode]
    private protected OutOfBandRecord(int tag) {
      this.tag = tag;
    }

    [DebuggerNonUserCode]
    public bool IsConsole() {
      // Like the other IsX methods, this reads the stored tag instead of testing the runtime type.
      return this.tag == 0;
    }

    [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
    [DebuggerNonUserCode]
    public string Console1 {
      [DebuggerNonUserCode]
      get {
        // Valid only for the Console case; on any other case the cast throws InvalidCastException.
        return ((MIAst.OutOfBandRecord._Console) this).console1;
      }
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
    public static MIAst.OutOfBandRecord Console(string Console1) {
      // Factory for the Console case; the string is stored as given, null included.
      return new OutOfBandRecord._Console(Console1);
    }


    [DebuggerNonUserCode]
    public bool IsTarget() {
      return this.tag == 1;
    }

    [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
    [DebuggerNonUserCode]
    public string Target1 {
      [DebuggerNonUserCode]
      get {
        return ((MIAst.OutOfBandRecord._Target) this).target1;
      }
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
    public static MIAst.OutOfBandRecord Target(string Target1) {
      return new OutOfBandRecord._Target(Target1);
    }


    [DebuggerNonUserCode]
    public bool IsLog() {
      return this.tag == 2;
    }

    [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
    [DebuggerNonUserCode]
    public string Log1 {
      [DebuggerNonUserCode]
      get {
        return ((MIAst.OutOfBandRecord._Log) this).log1;
      }
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
    public static MIAst.OutOfBandRecord Log(string Log1) {
      return new OutOfBandRecord._Log(Log1);
    }


    [DebuggerNonUserCode]
    public bool IsStopped() {
      return this.tag == 3;
    }

    [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
    [DebuggerNonUserCode]
    public Map<string,MIAst.Value> Stopped1 {
      [DebuggerNonUserCode]
      get {
        // Valid only for the Stopped case; the cast throws otherwise, so check IsStopped first or
        // use the indexer, which reports a FailureException instead.
        return ((MIAst.OutOfBandRecord._Stopped) this).stopped1;
      }
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
    public static MIAst.OutOfBandRecord Stopped(Map<string,MIAst.Value> Stopped1) {
      // Factory for the Stopped case; the map is stored by reference and, being immutable, cannot
      // change afterwards.
      return new OutOfBandRecord._Stopped(Stopped1);
    }


    [DebuggerNonUserCode]
    public bool IsThreadCreated() {
      return this.tag == 4;
    }

    [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
    [DebuggerNonUserCode]
    public Map<string,MIAst.Value> ThreadCreated1 {
      [DebuggerNonUserCode]
      get {
        return ((MIAst.OutOfBandRecord._ThreadCreated) this).threadCreated1;
      }
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
    public static MIAst.OutOfBandRecord ThreadCreated(Map<string,MIAst.Value> ThreadCreated1) {
      return new OutOfBandRecord._ThreadCreated(ThreadCreated1);
    }


    [DebuggerNonUserCode]
    public bool IsThreadExited() {
      return this.tag == 5;
    }

    [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
    [DebuggerNonUserCode]
    public Map<string,MIAst.Value> ThreadExited1 {
      [DebuggerNonUserCode]
      get {
        return ((MIAst.OutOfBandRecord._ThreadExited) this).threadExited1;
      }
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
    public static MIAst.OutOfBandRecord ThreadExited(Map<string,MIAst.Value> ThreadExited1) {
      return new OutOfBandRecord._ThreadExited(ThreadExited1);
    }


    [DebuggerNonUserCode]
    public bool IsThreadGroupCreated() {
      return this.tag == 6;
    }

    [CompilationMapping(SourceConstructFlags.Field, 6, 0)]
    [DebuggerNonUserCode]
    public Map<string,MIAst.Value> ThreadGroupCreated1 {
      [DebuggerNonUserCode]
      get {
        return ((MIAst.OutOfBandRecord._ThreadGroupCreated) this).threadGroupCreated1;
      }
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
    public static MIAst.OutOfBandRecord ThreadGroupCreated(Map<string,MIAst.Value> ThreadGroupCreated1) {
      return new OutOfBandRecord._ThreadGroupCreated(ThreadGroupCreated1);
    }


    [DebuggerNonUserCode]
    public bool IsThreadGroupExited() {
      return this.tag == 7;
    }

    [CompilationMapping(SourceConstructFlags.Field, 7, 0)]
    [DebuggerNonUserCode]
    public Map<string,MIAst.Value> ThreadGroupExited1 {
      [DebuggerNonUserCode]
      get {
        return ((MIAst.OutOfBandRecord._ThreadGroupExited) this).threadGroupExited1;
      }
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 7)]
    public static MIAst.OutOfBandRecord ThreadGroupExited(Map<string,MIAst.Value> ThreadGroupExited1) {
      return new OutOfBandRecord._ThreadGroupExited(ThreadGroupExited1);
    }


    [DebuggerNonUserCode]
    public bool IsRunningAsync() {
      return this.tag == 8;
    }

    [CompilationMapping(SourceConstructFlags.Field, 8, 0)]
    [DebuggerNonUserCode]
    public Map<string,MIAst.Value> RunningAsync1 {
      [DebuggerNonUserCode]
      get {
        return ((MIAst.OutOfBandRecord._RunningAsync) this).runningAsync1;
      }
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 8)]
    public static MIAst.OutOfBandRecord RunningAsync(Map<string,MIAst.Value> RunningAsync1) {
      return new OutOfBandRecord._RunningAsync(RunningAsync1);
    }


    [DebuggerNonUserCode]
    public bool IsLibraryLoaded() {
      return this.tag == 9;
    }

    [CompilationMapping(SourceConstructFlags.Field, 9, 0)]
    [DebuggerNonUserCode]
    public Map<string,MIAst.Value> LibraryLoaded1 {
      [DebuggerNonUserCode]
      get {
        return ((MIAst.OutOfBandRecord._LibraryLoaded) this).libraryLoaded1;
      }
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 9)]
    public static MIAst.OutOfBandRecord LibraryLoaded(Map<string,MIAst.Value> LibraryLoaded1) {
      return new OutOfBandRecord._LibraryLoaded(LibraryLoaded1);
    }


    [DebuggerNonUserCode]
    public bool IsLibraryUnloaded() {
      return this.tag == 10;
    }

    [CompilationMapping(SourceConstructFlags.Field, 10, 0)]
    [DebuggerNonUserCode]
    public Map<string,MIAst.Value> LibraryUnloaded1 {
      [DebuggerNonUserCode]
      get {
        return ((MIAst.OutOfBandRecord._LibraryUnloaded) this).libraryUnloaded1;
      }
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 10)]
    public static MIAst.OutOfBandRecord LibraryUnloaded(Map<string,MIAst.Value> LibraryUnloaded1) {
      return new OutOfBandRecord._LibraryUnloaded(LibraryUnloaded1);
    }


    [DebuggerNonUserCode]
    public bool IsNullObRecord() {
      return this.tag == 11;
    }

    [CompilationMapping(SourceConstructFlags.Field, 11, 0)]
    [DebuggerNonUserCode]
    public string NullObRecord1 {
      [DebuggerNonUserCode]
      get {
        return ((MIAst.OutOfBandRecord._NullObRecord) this).nullObRecord1;
      }
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 11)]
    public static MIAst.OutOfBandRecord NullObRecord(string NullObRecord1) {
      // Factory for the NullObRecord case, which carries a string like Console, Target and Log yet
      // is not accepted by the String property.
      return new OutOfBandRecord._NullObRecord(NullObRecord1);
    }

    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [DebuggerTypeProxy(typeof(MIAst.OutOfBandRecord.ConsoleProxy))]
    [DebuggerDisplay("{__DebugDisplay()}")]
    public class _Console: OutOfBandRecord {

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public readonly string console1;

      [DebuggerNonUserCode]
      public _Console(string console1): base(0) {
        this.console1 = console1;
      }
    }

    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [DebuggerTypeProxy(typeof(MIAst.OutOfBandRecord.TargetProxy))]
    [DebuggerDisplay("{__DebugDisplay()}")]
    public class _Target : OutOfBandRecord {

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public readonly string target1;

      [DebuggerNonUserCode]
      public _Target(string target1): base(1) {
        this.target1 = target1;
      }
    }

    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [DebuggerTypeProxy(typeof(MIAst.OutOfBandRecord.LogProxy))]
    [DebuggerDisplay("{__DebugDisplay()}")]
    public class _Log : OutOfBandRecord {

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public readonly string log1;

      [DebuggerNonUserCode]
      public _Log(string log1): base(2) {
        this.log1 = log1;
      }
    }

    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [DebuggerTypeProxy(typeof(MIAst.OutOfBandRecord.StoppedProxy))]
    [DebuggerDisplay("{__DebugDisplay()}")]
    public class _Stopped : OutOfBandRecord {

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public readonly Map<string,MIAst.Value> stopped1;

      [DebuggerNonUserCode]
      public _Stopped(Map<string,MIAst.Value> stopped1): base(3) {
        this.stopped1 = stopped1;
      }
    }

    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [DebuggerTypeProxy(typeof(MIAst.OutOfBandRecord.ThreadCreatedProxy))]
    [DebuggerDisplay("{__DebugDisplay()}")]
    public class _ThreadCreated : OutOfBandRecord {

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public readonly Map<string,MIAst.Value> threadCreated1;

      [DebuggerNonUserCode]
      public _ThreadCreated(Map<string,MIAst.Value> threadCreated1): base(4) {
        this.threadCreated1 = threadCreated1;
      }
    }

    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [DebuggerTypeProxy(typeof(MIAst.OutOfBandRecord.ThreadExitedProxy))]
    [DebuggerDisplay("{__DebugDisplay()}")]
    public class _ThreadExited : OutOfBandRecord {

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public readonly Map<string,MIAst.Value> threadExited1;

      [DebuggerNonUserCode]
      public _ThreadExited(Map<string,MIAst.Value> threadExited1): base(5) {
        this.threadExited1 = threadExited1;
      }
    }

    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [DebuggerTypeProxy(typeof(MIAst.OutOfBandRecord.ThreadGroupCreatedProxy))]
    [DebuggerDisplay("{__DebugDisplay()}")]
    public class _ThreadGroupCreated : OutOfBandRecord {

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public readonly Map<string,MIAst.Value> threadGroupCreated1;

      [DebuggerNonUserCode]
      public _ThreadGroupCreated(Map<string,MIAst.Value> threadGroupCreated1): base(6) {
        this.threadGroupCreated1 = threadGroupCreated1;
      }
    }

    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [DebuggerTypeProxy(typeof(MIAst.OutOfBandRecord.ThreadGroupExitedProxy))]
    [DebuggerDisplay("{__DebugDisplay()}")]
    public class _ThreadGroupExited : OutOfBandRecord {

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public readonly Map<string,MIAst.Value> threadGroupExited1;

      [DebuggerNonUserCode]
      public _ThreadGroupExited(Map<string,MIAst.Value> threadGroupExited1): base(7) {
        this.threadGroupExited1 = threadGroupExited1;
      }
    }

    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [DebuggerTypeProxy(typeof(MIAst.OutOfBandRecord.RunningAsyncProxy))]
    [DebuggerDisplay("{__DebugDisplay()}")]
    public class _RunningAsync : OutOfBandRecord {

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public readonly Map<string,MIAst.Value> runningAsync1;

      [DebuggerNonUserCode]
      public _RunningAsync(Map<string,MIAst.Value> runningAsync1): base(8) {
        this.runningAsync1 = runningAsync1;
      }
    }

    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [DebuggerTypeProxy(typeof(MIAst.OutOfBandRecord.LibraryLoadedProxy))]
    [DebuggerDisplay("{__DebugDisplay()}")]
    public class _LibraryLoaded : OutOfBandRecord {

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public readonly Map<string,MIAst.Value> libraryLoaded1;

      [DebuggerNonUserCode]
      public _LibraryLoaded(Map<string,MIAst.Value> libraryLoaded1): base(9) {
        this.libraryLoaded1 = libraryLoaded1;
      }
    }

    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [DebuggerTypeProxy(typeof(MIAst.OutOfBandRecord.LibraryUnloadedProxy))]
    [DebuggerDisplay("{__DebugDisplay()}")]
    public class _LibraryUnloaded : OutOfBandRecord {

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public readonly Map<string,MIAst.Value> libraryUnloaded1;

      [DebuggerNonUserCode]
      public _LibraryUnloaded(Map<string,MIAst.Value> libraryUnloaded1): base(10) {
        this.libraryUnloaded1 = libraryUnloaded1;
      }
    }

    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [DebuggerTypeProxy(typeof(MIAst.OutOfBandRecord.NullObRecordProxy))]
    [DebuggerDisplay("{__DebugDisplay()}")]
    public class _NullObRecord : OutOfBandRecord {

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public readonly string nullObRecord1;

      /// <summary>
      /// Passes 11, the highest tag, marking the NullObRecord case.
      /// </summary>
      [DebuggerNonUserCode]
      public _NullObRecord(string nullObRecord1): base(11) {
        this.nullObRecord1 = nullObRecord1;
      }
    }
    
    /// <summary>
    /// Debugger view that shows the Console text as Console1; every other case has a proxy of the
    /// same shape for its own payload.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal class ConsoleProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private MIAst.OutOfBandRecord._Console _obj;

      [DebuggerNonUserCode]
      public ConsoleProxy(_Console obj) {
        _obj = obj;
      }
      
      [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
      [DebuggerNonUserCode]
      public string Console1 {
        [DebuggerNonUserCode]
        get {
          return _obj.console1;
        }
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal class TargetProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private MIAst.OutOfBandRecord._Target _obj;

      [DebuggerNonUserCode]
      public TargetProxy(_Target obj) {
        _obj = obj;
      }
      
      [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
      [DebuggerNonUserCode]
      public string Target1 {
        [DebuggerNonUserCode]
        get {
          return _obj.target1;
        }
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal class LogProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private MIAst.OutOfBandRecord._Log _obj;

      [DebuggerNonUserCode]
      public LogProxy(_Log obj) {
        _obj = obj;
      }
      
      [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
      [DebuggerNonUserCode]
      public string Log1 {
        [DebuggerNonUserCode]
        get {
          return _obj.log1;
        }
      }
    }

    /// <summary>
    /// Debugger view that exposes the Stopped map so its keys and values can be expanded in a
    /// debugger.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal class StoppedProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private MIAst.OutOfBandRecord._Stopped _obj;

      [DebuggerNonUserCode]
      public StoppedProxy(_Stopped obj) {
        _obj = obj;
      }
      
      [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
      [DebuggerNonUserCode]
      public Map<string,MIAst.Value> Stopped1 {
        [DebuggerNonUserCode]
        get {
          return _obj.stopped1;
        }
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal class ThreadCreatedProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private MIAst.OutOfBandRecord._ThreadCreated _obj;

      [DebuggerNonUserCode]
      public ThreadCreatedProxy(_ThreadCreated obj) {
        _obj = obj;
      }
      
      [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
      [DebuggerNonUserCode]
      public Map<string,MIAst.Value> ThreadCreated1 {
        [DebuggerNonUserCode]
        get {
          return _obj.threadCreated1;
        }
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal class ThreadExitedProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private MIAst.OutOfBandRecord._ThreadExited _obj;

      [DebuggerNonUserCode]
      public ThreadExitedProxy(_ThreadExited obj) {
        _obj = obj;
      }
      
      [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
      [DebuggerNonUserCode]
      public Map<string,MIAst.Value> ThreadExited1 {
        [DebuggerNonUserCode]
        get {
          return _obj.threadExited1;
        }
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal class ThreadGroupCreatedProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private MIAst.OutOfBandRecord._ThreadGroupCreated _obj;

      [DebuggerNonUserCode]
      public ThreadGroupCreatedProxy(_ThreadGroupCreated obj) {
        _obj = obj;
      }
      
      [CompilationMapping(SourceConstructFlags.Field, 6, 0)]
      [DebuggerNonUserCode]
      public Map<string,MIAst.Value> ThreadGroupCreated1 {
        [DebuggerNonUserCode]
        get {
          return _obj.threadGroupCreated1;
        }
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal class ThreadGroupExitedProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private MIAst.OutOfBandRecord._ThreadGroupExited _obj;

      [DebuggerNonUserCode]
      public ThreadGroupExitedProxy(_ThreadGroupExited obj) {
        _obj = obj;
      }
      
      [CompilationMapping(SourceConstructFlags.Field, 7, 0)]
      [DebuggerNonUserCode]
      public Map<string,MIAst.Value> ThreadGroupExited1 {
        [DebuggerNonUserCode]
        get {
          return _obj.threadGroupExited1;
        }
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal class RunningAsyncProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private MIAst.OutOfBandRecord._RunningAsync _obj;

      [DebuggerNonUserCode]
      public RunningAsyncProxy(_RunningAsync obj) {
        _obj = obj;
      }
      
      [CompilationMapping(SourceConstructFlags.Field, 8, 0)]
      [DebuggerNonUserCode]
      public Map<string,MIAst.Value> RunningAsync1 {
        [DebuggerNonUserCode]
        get {
          return _obj.runningAsync1;
        }
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal class LibraryLoadedProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private MIAst.OutOfBandRecord._LibraryLoaded _obj;

      [DebuggerNonUserCode]
      public LibraryLoadedProxy(_LibraryLoaded obj) {
        _obj = obj;
      }
      
      [CompilationMapping(SourceConstructFlags.Field, 9, 0)]
      [DebuggerNonUserCode]
      public Map<string,MIAst.Value> LibraryLoaded1 {
        [DebuggerNonUserCode]
        get {
          return _obj.libraryLoaded1;
        }
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal class LibraryUnloadedProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private MIAst.OutOfBandRecord._LibraryUnloaded _obj;

      [DebuggerNonUserCode]
      public LibraryUnloadedProxy(_LibraryUnloaded obj) {
        _obj = obj;
      }
      
      [CompilationMapping(SourceConstructFlags.Field, 10, 0)]
      [DebuggerNonUserCode]
      public Map<string,MIAst.Value> LibraryUnloaded1 {
        [DebuggerNonUserCode]
        get {
          return _obj.libraryUnloaded1;
        }
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal class NullObRecordProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private MIAst.OutOfBandRecord._NullObRecord _obj;

      [DebuggerNonUserCode]
      public NullObRecordProxy(_NullObRecord obj) {
        _obj = obj;
      }
      
      [CompilationMapping(SourceConstructFlags.Field, 11, 0)]
      [DebuggerNonUserCode]
      public string NullObRecord1 {
        [DebuggerNonUserCode]
        get {
          return _obj.nullObRecord1;
        }
      }
    }

    [DebuggerNonUserCode]
    public override int GetHashCode() {
      // Structural hash using the FSharp.Core default equality comparer, matching the
      // payload-based Equals.
      return GetHashCode(LanguagePrimitives.FSharpEqualityComparer());
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal object __DebugDisplay() {
      // DebuggerDisplay text for any case, printed with %A structured formatting.
      return new System.Text.StringBuilder(ExtraTopLevelOperators.sprintf<FastFunc<MIAst.OutOfBandRecord,string>>(new PrintfFormat<FastFunc<MIAst.OutOfBandRecord,string>,Unit,string,string,string>("%+0.8A")).Invoke(this));
    }

    public int CompareTo(MIAst.OutOfBandRecord obj) {
      // Orders by stored tag, then by payload through ComparePayloads. Example: a Log (2) against
      // a Stopped (3) returns 2 − 3 = −1 with no payload access; two Log records compare their
      // text ordinally. A null argument returns 1.
      return this == null ? -1 : obj == null ? 1 : this.tag == obj.tag ? MIAst.ComparePayloads(this, obj, null) : this.tag - obj.tag;
    }

    public int CompareTo(object obj) {
      // Casting throws InvalidCastException for another type; null passes through and returns 1.
      return this.CompareTo((MIAst.OutOfBandRecord) obj);
    }

    public int CompareTo(object obj, IComparer comp) {
      MIAst.OutOfBandRecord thatCast = (MIAst.OutOfBandRecord)obj;
      // Same ordering as the typed overload, handing the supplied comparer to
      // ComparePayloadsWithComparer for map payloads.
      return this == null ? -1 : thatCast == null ? 1 : this.tag == thatCast.tag ? MIAst.ComparePayloadsWithComparer(comp, this, thatCast, null) : this.tag - thatCast.tag;
    }

    /// <summary>
    /// Hash built from the stored tag and the case payload: string cases hash their text, with null
    /// hashing as 0, and map cases hash through the supplied comparer.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp) {
      MIAst.OutOfBandRecord obj = this;
      int hashCode;
            // Starts from the tag so the mixing term differs per case and equal payloads under
            // different cases usually hash apart.
            hashCode = obj.tag;
            switch (hashCode) {
              case 1:
                {
                  
                  var _Target1 = (MIAst.OutOfBandRecord._Target) obj;

                  // For tag 1 the mixing term is (1<<6)+(1>>2) = 64 + 0 = 64, so a Target hashes
                  // to the constant plus its string hash plus 64.
                  return hashCode = -1640531527 + ((_Target1.target1 != null ? _Target1.target1.GetHashCode() : 0) + ((hashCode << 6) + (hashCode >> 2)));
                }
              case 2:
                {
                  
                  var _Log1 = (MIAst.OutOfBandRecord._Log) obj;

                  // Tag 2 gives (2<<6)+(2>>2) = 128 + 0 = 128 added to the Log text's hash.
                  return hashCode = -1640531527 + ((_Log1.log1 != null ? _Log1.log1.GetHashCode() : 0) + ((hashCode << 6) + (hashCode >> 2)));
                }
              case 3:
                {
                  
                  var _Stopped1 = (MIAst.OutOfBandRecord._Stopped) obj;

                  // Tag 3 gives 192 + 0 = 192; the map hash comes from the supplied comparer, so
                  // nested Values contribute structurally.
                  return hashCode = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Map<string,MIAst.Value>>(comp, _Stopped1.stopped1) + ((hashCode << 6) + (hashCode >> 2)));
                }
              case 4:
                {
                  
                  var _ThreadCreated1 = (MIAst.OutOfBandRecord._ThreadCreated) obj;

                  // Tag 4 gives (4<<6)+(4>>2) = 256 + 1 = 257 added to the map hash.
                  return hashCode = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Map<string,MIAst.Value>>(comp, _ThreadCreated1.threadCreated1) + ((hashCode << 6) + (hashCode >> 2)));
                }
              case 5:
                {
                  
                  var _ThreadExited1 = (MIAst.OutOfBandRecord._ThreadExited) obj;

                  return hashCode = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Map<string,MIAst.Value>>(comp, _ThreadExited1.threadExited1) + ((hashCode << 6) + (hashCode >> 2)));
                }
              case 6:
                {
                  
                  var _ThreadGroupCreated1 = (MIAst.OutOfBandRecord._ThreadGroupCreated) obj;

                  return hashCode = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Map<string,MIAst.Value>>(comp, _ThreadGroupCreated1.threadGroupCreated1) + ((hashCode << 6) + (hashCode >> 2)));
                }
              case 7:
                {
                  
                  var _ThreadGroupExited1 = (MIAst.OutOfBandRecord._ThreadGroupExited) obj;

                  return hashCode = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Map<string,MIAst.Value>>(comp, _ThreadGroupExited1.threadGroupExited1) + ((hashCode << 6) + (hashCode >> 2)));
                }
              case 8:
                {
                  
                  var _RunningAsync1 = (MIAst.OutOfBandRecord._RunningAsync) obj;

                  // Tag 8 gives 512 + 2 = 514 added to the RunningAsync map hash.
                  return hashCode = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Map<string,MIAst.Value>>(comp, _RunningAsync1.runningAsync1) + ((hashCode << 6) + (hashCode >> 2)));
                }
              case 9:
                {
                  
                  var _LibraryLoaded1 = (MIAst.OutOfBandRecord._LibraryLoaded) obj;

                  return hashCode = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Map<string,MIAst.Value>>(comp, _LibraryLoaded1.libraryLoaded1) + ((hashCode << 6) + (hashCode >> 2)));
                }
              case 10:
                {
                  
                  var _LibraryUnloaded1 = (MIAst.OutOfBandRecord._LibraryUnloaded) obj;

                  return hashCode = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Map<string,MIAst.Value>>(comp, _LibraryUnloaded1.libraryUnloaded1) + ((hashCode << 6) + (hashCode >> 2)));
                }
              case 11:
                {
                  
                  var _NullObRecord1 = (MIAst.OutOfBandRecord._NullObRecord) obj;

                  // Tag 11 gives 704 + 2 = 706; a null string contributes 0.
                  return hashCode = -1640531527 + ((_NullObRecord1.nullObRecord1 != null ? _NullObRecord1.nullObRecord1.GetHashCode() : 0) + ((hashCode << 6) + (hashCode >> 2)));
                }
              // Tag 0 and any unlisted tag land here and are treated as Console.
              default:
                {
                  
                  var _Console1 = (MIAst.OutOfBandRecord._Console) obj;
                  // Resets the mixing input to 0, so a Console record hashes to the constant plus
                  // its text hash with no tag term.
                  hashCode = 0;

                  return hashCode = -1640531527 + ((_Console1.console1 != null ? _Console1.console1.GetHashCode() : 0) + ((hashCode << 6) + (hashCode >> 2)));
                }
            }
    }

    /// <summary>
    /// Equality under a supplied comparer: same tag required, then EqualPayloadsWithComparer checks
    /// payloads. The cast throws for a non-OutOfBandRecord argument, and null gives false.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp) {
      MIAst.OutOfBandRecord thatCast = (MIAst.OutOfBandRecord)obj;
      return this == null ? false : thatCast == null ? false : this.tag == thatCast.tag ? MIAst.EqualPayloadsWithComparer(comp, this, thatCast, null) : false;
    }

    /// <summary>
    /// Looks up a key in the map payload of tags 3 through 10. A missing key raises the F# Map's
    /// KeyNotFoundException; a string-carrying case (0, 1, 2, 11) raises FailureException with a
    /// "Cannot index" message naming the record and key.
    /// </summary>
    public MIAst.Value this[string key] { 
      get {
        switch (this.tag) {
          case 3:
            return ((MIAst.OutOfBandRecord._Stopped) this).stopped1[key];
          case 4:
            return ((MIAst.OutOfBandRecord._ThreadCreated) this).threadCreated1[key];
          case 5:
            return ((MIAst.OutOfBandRecord._ThreadExited) this).threadExited1[key];
          case 6:
            return ((MIAst.OutOfBandRecord._ThreadGroupCreated) this).threadGroupCreated1[key];
          case 7:
            return ((MIAst.OutOfBandRecord._ThreadGroupExited) this).threadGroupExited1[key];
          case 8:
            return ((MIAst.OutOfBandRecord._RunningAsync) this).runningAsync1[key];
          case 9:
            return ((MIAst.OutOfBandRecord._LibraryLoaded) this).libraryLoaded1[key];
          case 10:
            return ((MIAst.OutOfBandRecord._LibraryUnloaded) this).libraryUnloaded1[key];
          default:
            // ksprintf formats the record and key, then hands the string to FailingValueFunc,
            // which throws; the Value return type only satisfies the indexer signature.
            return Printf.ksprintf<MIAst.Value, FastFunc<MIAst.OutOfBandRecord,FastFunc<string,MIAst.Value>>>(new FailingValueFunc(), new PrintfFormat<FastFunc<MIAst.OutOfBandRecord,FastFunc<string,MIAst.Value>>,Unit,string,MIAst.Value,Microsoft.FSharp.Core.Tuple<MIAst.OutOfBandRecord,string>>("Cannot index %A with %s")).Invoke(this).Invoke(key);
        }
      }
    }

    /// <summary>
    /// Text payload for Console, Target and Log only; every other case, including NullObRecord with
    /// its string, throws FailureException saying the record has no string value.
    /// </summary>
    public string String { 
      get {
        MIAst.OutOfBandRecord _this = this;
        // Tests tags in ascending order and falls through to the formatted failure for tag 3 and
        // above.
        return _this.tag == 0 ? ((MIAst.OutOfBandRecord._Console) _this).console1 : _this.tag == 1 ? ((MIAst.OutOfBandRecord._Target) _this).target1 : _this.tag == 2 ? ((MIAst.OutOfBandRecord._Log) _this).log1 : Printf.ksprintf<string, FastFunc<MIAst.OutOfBandRecord,string>>(new FailingStringFunc(), new PrintfFormat<FastFunc<MIAst.OutOfBandRecord,string>,Unit,string,string,MIAst.OutOfBandRecord>("%A does not have a string value")).Invoke(this); 
      }
    }

    public bool Equals(MIAst.OutOfBandRecord obj) {
      // Typed equality: false for null or a different tag, otherwise EqualPayloads on the two
      // payloads.
      return this == null ? false : obj == null ? false : this.tag == obj.tag ? MIAst.EqualPayloads(this, obj, null) : false;
    }

    public sealed override bool Equals(object obj) {
      // Returns false for a non-OutOfBandRecord instead of throwing, then uses the typed overload.
      return !(obj is MIAst.OutOfBandRecord) ? false : Equals((MIAst.OutOfBandRecord) obj);
    }
  }

  /// <summary>
  /// Throwing ksprintf continuation used by ResultRecord.String when the case has no text.
  /// </summary>
  [Serializable]
  internal class FailingResultStringFunc: FastFunc<string,string> {

    internal FailingResultStringFunc() {
    }

    public override string Invoke(string message) {
      throw new FailureException(message);
    }
  }

  /// <summary>
  /// Throwing ksprintf continuation used by the ResultRecord indexer when the case has no map.
  /// </summary>
  [Serializable]
  internal class FailingResultValueFunc: FastFunc<string,MIAst.Value> {

    internal FailingResultValueFunc() {
    }

    public override MIAst.Value Invoke(string message) {
      throw new FailureException(message);
    }
  }

  /// <summary>
  /// Union of five result kinds: Running, Connected and Exit carry nothing, Error carries a string,
  /// Done carries a Map from string keys to Value. Like MIOutput it keeps no tag field and derives
  /// the case number from the runtime subclass.
  /// </summary>
  [Serializable]
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
  [DebuggerDisplay("{__DebugDisplay()}")]
  [CompilationMapping(SourceConstructFlags.SumType)]
  public abstract class ResultRecord : Microsoft.FSharp.Core.IStructuralEquatable, IComparable, Microsoft.FSharp.Core.IStructuralComparable {
    /// <summary>
    /// Case numbers 0 to 4, repeated by hand in Tag, CompareTo, Equals and GetHashCode; keep them
    /// in step.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public const int tag_Running = 0;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public const int tag_Connected = 1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public const int tag_Exit = 2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public const int tag_Error = 3;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public const int tag_Done = 4;

    /// <summary>
    /// Shared instances for the three payload-free cases; equality tests the subclass, so fresh
    /// instances from the public constructors still compare equal.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly MIAst.ResultRecord Running_uniq = new ResultRecord._Running();

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly MIAst.ResultRecord Connected_uniq = new ResultRecord._Connected();

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly MIAst.ResultRecord Exit_uniq = new ResultRecord._Exit();
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public int Tag {
      [DebuggerNonUserCode]
      get {
        // Tests the subclasses from Done downwards and treats anything else as Running (0).
        return this is MIAst.ResultRecord._Done ? 4 : this is MIAst.ResultRecord._Error ? 3 : this is MIAst.ResultRecord._Exit ? 2 : this is MIAst.ResultRecord._Connected ? 1 : 0;
      }
    }

    [DebuggerNonUserCode]
    private protected ResultRecord() {
    }

    [DebuggerNonUserCode]
    public static MIAst.ResultRecord get_uniq_Running() {
      return MIAst.ResultRecord.Running_uniq;
    }

    [DebuggerNonUserCode]
    public bool IsRunning() {
      return this is MIAst.ResultRecord._Running;
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static MIAst.ResultRecord Running {
      [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
      get {
        return MIAst.ResultRecord.get_uniq_Running();
      }
    }

    [DebuggerNonUserCode]
    public static MIAst.ResultRecord get_uniq_Connected() {
      return MIAst.ResultRecord.Connected_uniq;
    }

    [DebuggerNonUserCode]
    public bool IsConnected() {
      return this is MIAst.ResultRecord._Connected;
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static MIAst.ResultRecord Connected {
      [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
      get {
        return MIAst.ResultRecord.get_uniq_Connected();
      }
    }

    [DebuggerNonUserCode]
    public static MIAst.ResultRecord get_uniq_Exit() {
      return MIAst.ResultRecord.Exit_uniq;
    }

    [DebuggerNonUserCode]
    public bool IsExit() {
      return this is MIAst.ResultRecord._Exit;
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static MIAst.ResultRecord Exit {
      [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
      get {
        return MIAst.ResultRecord.get_uniq_Exit();
      }
    }

    [DebuggerNonUserCode]
    public bool IsError() {
      return this is MIAst.ResultRecord._Error;
    }

    [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
    [DebuggerNonUserCode]
    public string Error1 {
      [DebuggerNonUserCode]
      get {
        return ((MIAst.ResultRecord._Error) this).error1;
      }
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
    public static MIAst.ResultRecord Error(string Error1) {
      return new ResultRecord._Error(Error1);
    }


    [DebuggerNonUserCode]
    public bool IsDone() {
      return this is MIAst.ResultRecord._Done;
    }

    [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
    [DebuggerNonUserCode]
    public Map<string,MIAst.Value> Done1 {
      [DebuggerNonUserCode]
      get {
        return ((MIAst.ResultRecord._Done) this).done1;
      }
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
    public static MIAst.ResultRecord Done(Map<string,MIAst.Value> Done1) {
      return new ResultRecord._Done(Done1);
    }

    /// <summary>
    /// Payload-free case; its proxy has no properties, so a debugger shows only the case.
    /// </summary>
    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [DebuggerTypeProxy(typeof(MIAst.ResultRecord.RunningProxy))]
    [DebuggerDisplay("{__DebugDisplay()}")]
    public class _Running: ResultRecord {

      [DebuggerNonUserCode]
      public _Running() {
      }
    }

    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [DebuggerTypeProxy(typeof(MIAst.ResultRecord.ConnectedProxy))]
    [DebuggerDisplay("{__DebugDisplay()}")]
    public class _Connected: ResultRecord {

      [DebuggerNonUserCode]
      public _Connected() {
      }
    }

    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [DebuggerTypeProxy(typeof(MIAst.ResultRecord.ExitProxy))]
    [DebuggerDisplay("{__DebugDisplay()}")]
    public class _Exit: ResultRecord {

      [DebuggerNonUserCode]
      public _Exit() {
      }
    }

    /// <summary>
    /// Case class holding the error text; String returns this text as is.
    /// </summary>
    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [DebuggerTypeProxy(typeof(MIAst.ResultRecord.ErrorProxy))]
    [DebuggerDisplay("{__DebugDisplay()}")]
    public class _Error: ResultRecord {

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public readonly string error1;

      [DebuggerNonUserCode]
      public _Error(string error1) {
        this.error1 = error1;
      }
    }

    /// <summary>
    /// Case class holding the key/value payload read by the indexer and Done1.
    /// </summary>
    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [DebuggerTypeProxy(typeof(MIAst.ResultRecord.DoneProxy))]
    [DebuggerDisplay("{__DebugDisplay()}")]
    public class _Done: ResultRecord {

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public readonly Map<string,MIAst.Value> done1;

      [DebuggerNonUserCode]
      public _Done(Map<string,MIAst.Value> done1) {
        this.done1 = done1;
      }
    }

    /// <summary>
    /// Debugger view for Running with nothing to show; the Connected and Exit proxies are the same.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal class RunningProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private MIAst.ResultRecord._Running _obj;

      [DebuggerNonUserCode]
      public RunningProxy(_Running obj) {
        _obj = obj;
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal class ConnectedProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private MIAst.ResultRecord._Connected _obj;

      [DebuggerNonUserCode]
      public ConnectedProxy(_Connected obj) {
        _obj = obj;
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal class ExitProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private MIAst.ResultRecord._Exit _obj;

      [DebuggerNonUserCode]
      public ExitProxy(_Exit obj) {
        _obj = obj;
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal class ErrorProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private MIAst.ResultRecord._Error _obj;

      [DebuggerNonUserCode]
      public ErrorProxy(_Error obj) {
        _obj = obj;
      }
      
      [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
      [DebuggerNonUserCode]
      public string Error1 {
        [DebuggerNonUserCode]
        get {
          return _obj.error1;
        }
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal class DoneProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private MIAst.ResultRecord._Done _obj;

      [DebuggerNonUserCode]
      public DoneProxy(_Done obj) {
        _obj = obj;
      }
      
      [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
      [DebuggerNonUserCode]
      public Map<string,MIAst.Value> Done1 {
        [DebuggerNonUserCode]
        get {
          return _obj.done1;
        }
      }
    }

    [DebuggerNonUserCode]
    public override int GetHashCode() {
      return GetHashCode(LanguagePrimitives.FSharpEqualityComparer());
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal object __DebugDisplay() {
      return new System.Text.StringBuilder(ExtraTopLevelOperators.sprintf<FastFunc<MIAst.ResultRecord,string>>(new PrintfFormat<FastFunc<MIAst.ResultRecord,string>,Unit,string,string,string>("%+0.8A")).Invoke(this));
    }

    public int CompareTo(MIAst.ResultRecord obj) {
      // Orders by case number, then compares Error text ordinally or Done maps structurally;
      // payload-free cases of the same kind return 0. Example: Connected (1) against Error (3)
      // returns 1 − 3 = −2, and Error "a" against Error "b" returns a negative ordinal difference.
      return this == null ? -1 : obj == null ? 1 : (this is MIAst.ResultRecord._Done ? 4 : (this is MIAst.ResultRecord._Error ? 3 : (this is MIAst.ResultRecord._Exit ? 2 : (this is MIAst.ResultRecord._Connected ? 1 : 0)))) == (obj is MIAst.ResultRecord._Done ? 4 : (obj is MIAst.ResultRecord._Error ? 3 : (obj is MIAst.ResultRecord._Exit ? 2 : (obj is MIAst.ResultRecord._Connected ? 1 : 0)))) ? (this is MIAst.ResultRecord._Error ? string.CompareOrdinal(((MIAst.ResultRecord._Error) this).error1, ((MIAst.ResultRecord._Error) obj).error1) : this is MIAst.ResultRecord._Done ? Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Collections.Map<string, MIAst.Value>>(Microsoft.FSharp.Core.LanguagePrimitives.FSharpComparer(), ((MIAst.ResultRecord._Done) this).done1, ((MIAst.ResultRecord._Done) obj).done1) : 0) : (this is MIAst.ResultRecord._Done ? 4 : (this is MIAst.ResultRecord._Error ? 3 : (this is MIAst.ResultRecord._Exit ? 2 : (this is MIAst.ResultRecord._Connected ? 1 : 0)))) - (obj is MIAst.ResultRecord._Done ? 4 : (obj is MIAst.ResultRecord._Error ? 3 : (obj is MIAst.ResultRecord._Exit ? 2 : (obj is MIAst.ResultRecord._Connected ? 1 : 0))));
    }

    public int CompareTo(object obj) {
      return this.CompareTo((MIAst.ResultRecord) obj);
    }

    public int CompareTo(object obj, IComparer comp) {
      // Same ordering, with the supplied comparer passed into the Done map comparison; Error text
      // still compares ordinally.
      MIAst.ResultRecord thatCast = (MIAst.ResultRecord)obj;
      return this == null ? -1 : thatCast == null ? 1 : (this is MIAst.ResultRecord._Done ? 4 : (this is MIAst.ResultRecord._Error ? 3 : (this is MIAst.ResultRecord._Exit ? 2 : (this is MIAst.ResultRecord._Connected ? 1 : 0)))) == (thatCast is MIAst.ResultRecord._Done ? 4 : (thatCast is MIAst.ResultRecord._Error ? 3 : (thatCast is MIAst.ResultRecord._Exit ? 2 : (thatCast is MIAst.ResultRecord._Connected ? 1 : 0)))) ? (this is MIAst.ResultRecord._Error ? string.CompareOrdinal(((MIAst.ResultRecord._Error) this).error1, ((MIAst.ResultRecord._Error) thatCast).error1) : this is MIAst.ResultRecord._Done ? Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Collections.Map<string, MIAst.Value>>(comp, ((MIAst.ResultRecord._Done) this).done1, ((MIAst.ResultRecord._Done) thatCast).done1) : 0) : (this is MIAst.ResultRecord._Done ? 4 : (this is MIAst.ResultRecord._Error ? 3 : (this is MIAst.ResultRecord._Exit ? 2 : (this is MIAst.ResultRecord._Connected ? 1 : 0)))) - (thatCast is MIAst.ResultRecord._Done ? 4 : (thatCast is MIAst.ResultRecord._Error ? 3 : (thatCast is MIAst.ResultRecord._Exit ? 2 : (thatCast is MIAst.ResultRecord._Connected ? 1 : 0))));
    }

    /// <summary>
    /// Hash that is just the case number for payload-free cases and mixes in the payload for Error
    /// and Done.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp) {
      MIAst.ResultRecord obj = this;
      int hashCode;
            // Case number in declaration order: Running 0, Connected 1, Exit 2, Error 3, Done 4.
            hashCode = obj is MIAst.ResultRecord._Running ? 0 : (obj is MIAst.ResultRecord._Connected ? 1 : (obj is MIAst.ResultRecord._Exit ? 2 : (obj is MIAst.ResultRecord._Error ? 3 : (obj is MIAst.ResultRecord._Done ? 4 : 0))));
            if (hashCode == 3) {
              string error1 = ((MIAst.ResultRecord._Error) obj).error1;
              // Error has tag 3, so the mixing term is 192 + 0 = 192; a null message hashes as the
              // constant plus 192.
              return hashCode = -1640531527 + ((error1 != null ? error1.GetHashCode() : 0) + ((hashCode << 6) + (hashCode >> 2)));
            }
            else if (hashCode == 4) {
              // Done has tag 4, mixing term 256 + 1 = 257, added to the map hash from the supplied
              // comparer.
              return hashCode = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Map<string, MIAst.Value>>(comp, ((MIAst.ResultRecord._Done) obj).done1) + ((hashCode << 6) + (hashCode >> 2)));
            }
            else {
              // Running, Connected and Exit hash to 0, 1 and 2, so all instances of one of these
              // cases share a hash, as equality requires.
              return hashCode;
            }
    }

    public bool Equals(object obj, IEqualityComparer comp) {
      MIAst.ResultRecord thatCast = (MIAst.ResultRecord)obj;
      // Comparer-aware equality: same case, then Error text by string.Equals or Done maps by
      // generic equality; the payload-free cases are equal by case alone.
      return this == null ? false : thatCast == null ? false : (this is MIAst.ResultRecord._Done ? 4 : (this is MIAst.ResultRecord._Error ? 3 : (this is MIAst.ResultRecord._Exit ? 2 : (this is MIAst.ResultRecord._Connected ? 1 : 0)))) == (thatCast is MIAst.ResultRecord._Done ? 4 : (thatCast is MIAst.ResultRecord._Error ? 3 : (thatCast is MIAst.ResultRecord._Exit ? 2 : (thatCast is MIAst.ResultRecord._Connected ? 1 : 0)))) ? (this is MIAst.ResultRecord._Error ? string.Equals(((MIAst.ResultRecord._Error) this).error1, ((MIAst.ResultRecord._Error) thatCast).error1) : this is MIAst.ResultRecord._Done ? Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Microsoft.FSharp.Collections.Map<string, MIAst.Value>>(comp, ((MIAst.ResultRecord._Done) this).done1, ((MIAst.ResultRecord._Done) thatCast).done1) : true) : false;
    }

    public MIAst.Value this[string key] { 
      get {
        MIAst.ResultRecord _this = this;
        // Only Done can be indexed; a missing key raises the Map's KeyNotFoundException, and every
        // other case raises FailureException with a "Cannot index" message.
        return _this is MIAst.ResultRecord._Done ? ((MIAst.ResultRecord._Done) _this).done1[key] : Printf.ksprintf<MIAst.Value, FastFunc<MIAst.ResultRecord,FastFunc<string,MIAst.Value>>>(new FailingResultValueFunc(), new PrintfFormat<FastFunc<MIAst.ResultRecord,FastFunc<string,MIAst.Value>>,Unit,string,MIAst.Value,Microsoft.FSharp.Core.Tuple<MIAst.ResultRecord,string>>("Cannot index %A with %s")).Invoke(_this).Invoke(key); 
      }
    }

    public string String { 
      get {
        MIAst.ResultRecord _this = this;
        // Payload-free cases return their case name as text, Error returns its message, and Done
        // throws FailureException because it holds a map instead of text.
        return _this is MIAst.ResultRecord._Running ? "Running" : _this is MIAst.ResultRecord._Connected ? "Connected" : _this is MIAst.ResultRecord._Exit ? "Exit" : _this is MIAst.ResultRecord._Error ? ((MIAst.ResultRecord._Error) _this).error1 : Printf.ksprintf<string, FastFunc<MIAst.ResultRecord,string>>(new FailingResultStringFunc(), new PrintfFormat<FastFunc<MIAst.ResultRecord,string>,Unit,string,string,MIAst.ResultRecord>("%A does not have a string value")).Invoke(this); 
      }
    }

    public bool Equals(MIAst.ResultRecord obj) {
      // Typed equality with the same rules as the comparer overload, using FSharp.Core default
      // equality for Done maps.
      return this == null ? false : obj == null ? false : (this is MIAst.ResultRecord._Done ? 4 : (this is MIAst.ResultRecord._Error ? 3 : (this is MIAst.ResultRecord._Exit ? 2 : (this is MIAst.ResultRecord._Connected ? 1 : 0)))) == (obj is MIAst.ResultRecord._Done ? 4 : (obj is MIAst.ResultRecord._Error ? 3 : (obj is MIAst.ResultRecord._Exit ? 2 : (obj is MIAst.ResultRecord._Connected ? 1 : 0)))) ? (this is MIAst.ResultRecord._Error ? string.Equals(((MIAst.ResultRecord._Error) this).error1, ((MIAst.ResultRecord._Error) obj).error1) : this is MIAst.ResultRecord._Done ? Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Microsoft.FSharp.Collections.Map<string, MIAst.Value>>(((MIAst.ResultRecord._Done) this).done1, ((MIAst.ResultRecord._Done) obj).done1) : true) : false;
    }

    public sealed override bool Equals(object obj) {
      // Returns false for a non-ResultRecord instead of throwing.
      return !(obj is MIAst.ResultRecord) ? false : Equals((MIAst.ResultRecord) obj);
    }
  }

  /// <summary>
  /// Two-argument fold step behind MultimapOfList that merges one key/value pair into the
  /// accumulating map.
  /// </summary>
  [Serializable]
  internal class MultimapFolder: OptimizedClosures.FastFunc2<Map<string,MIAst.Value>, Microsoft.FSharp.Core.Tuple<string,MIAst.Value>, Map<string,MIAst.Value>> {

    internal MultimapFolder() {
    }

    /// <summary>
    /// Returns a new map and never changes acc, since F# maps are immutable; the previous map stays
    /// valid.
    /// </summary>
    public override Map<string,MIAst.Value> Invoke(Map<string,MIAst.Value> acc, Microsoft.FSharp.Core.Tuple<string,MIAst.Value> tupledArg) {
      string item1 = tupledArg.Item1;
      MIAst.Value curVal = tupledArg.Item2;
      // Looks up earlier values for the key; F# represents None as null, which the next test
      // relies on.
      Option<MIAst.Value> matchValue = acc.TryFind(item1);
      
        if (matchValue == null) {
          // First time the key appears: store the bare value with no MultiVal wrapper.
          return acc.Add(item1, curVal);
        }
        else {
          MIAst.Value origVal = matchValue.Value;
          // Existing values as a list: a MultiVal already holds them, a single earlier value
          // becomes a one-item list. A first value that was itself a MultiVal is therefore spliced
          // in element by element.
          FSharpList<MIAst.Value> ys = origVal is MIAst.Value._MultiVal ? ((MIAst.Value._MultiVal) origVal).multiVal1 : FSharpList<MIAst.Value>.Cons(origVal, FSharpList<MIAst.Value>.Empty);
          // Prepends the new value and stores the list under the key, replacing the old entry.
          // Example: a→MultiVal[C2;C1] plus ("a",C3) becomes a→MultiVal[C3;C2;C1].
          return acc.Remove(item1).Add(item1, new MIAst.Value._MultiVal(FSharpList<MIAst.Value>.Cons(curVal, ys)));
        }
    }
  }

  /// <summary>
  /// Throwing continuation for Value.Map, typed to the map return type.
  /// </summary>
  [Serializable]
  internal class FailingMapFunc: FastFunc<string, Map<string,MIAst.Value>> {

    internal FailingMapFunc() {
    }

    public override Map<string,MIAst.Value> Invoke(string message) {
      throw new FailureException(message);
    }
  }

  /// <summary>
  /// Throwing continuation for Value.List, typed to the list return type.
  /// </summary>
  [Serializable]
  internal class FailingListFunc: FastFunc<string, FSharpList<MIAst.Value>> {

    internal FailingListFunc() {
    }

    public override FSharpList<MIAst.Value> Invoke(string message) {
      throw new FailureException(message);
    }
  }

  /// <summary>
  /// Throwing continuation for Value.String.
  /// </summary>
  [Serializable]
  internal class FailingValueStringFunc: FastFunc<string,string> {

    internal FailingValueStringFunc() {
    }

    public override string Invoke(string message) {
      throw new FailureException(message);
    }
  }

  /// <summary>
  /// Throwing continuation for the Value indexer.
  /// </summary>
  [Serializable]
  internal class FailingValueIndexFunc: FastFunc<string,MIAst.Value> {

    internal FailingValueIndexFunc() {
    }

    public override MIAst.Value Invoke(string message) {
      throw new FailureException(message);
    }
  }

  /// <summary>
  /// Recursive payload type: a string constant, a keyed map of further Values, an ordered list of
  /// Values, or a MultiVal list that collects repeated keys. The case number comes from the runtime
  /// subclass.
  /// </summary>
  [Serializable]
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
  [DebuggerDisplay("{__DebugDisplay()}")]
  [CompilationMapping(SourceConstructFlags.SumType)]
  public abstract class Value : Microsoft.FSharp.Core.IStructuralEquatable, IComparable, Microsoft.FSharp.Core.IStructuralComparable {
    /// <summary>
    /// Case numbers 0 to 3, repeated by hand in Tag, Equals, CompareTo and GetHashCode.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public const int tag_Const = 0;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public const int tag_ResultList = 1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public const int tag_ValueList = 2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public const int tag_MultiVal = 3;
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public int Tag {
      [DebuggerNonUserCode]
      get {
        // Tests MultiVal, then ValueList, then ResultList, and treats anything else as Const (0).
        return this is MIAst.Value._MultiVal ? 3 : this is MIAst.Value._ValueList ? 2 : this is MIAst.Value._ResultList ? 1 : 0;
      }
    }

    [DebuggerNonUserCode]
    private protected Value() {
    }

    [DebuggerNonUserCode]
    public bool IsConst() {
      return this is MIAst.Value._Const;
    }

    [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
    [DebuggerNonUserCode]
    public string Const1 {
      [DebuggerNonUserCode]
      get {
        return ((MIAst.Value._Const) this).const1;
      }
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
    public static MIAst.Value Const(string Const1) {
      return new Value._Const(Const1);
    }


    [DebuggerNonUserCode]
    public bool IsResultList() {
      return this is MIAst.Value._ResultList;
    }

    [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
    [DebuggerNonUserCode]
    public Map<string,MIAst.Value> ResultList1 {
      [DebuggerNonUserCode]
      get {
        return ((MIAst.Value._ResultList) this).resultList1;
      }
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
    public static MIAst.Value ResultList(Map<string,MIAst.Value> ResultList1) {
      return new Value._ResultList(ResultList1);
    }


    [DebuggerNonUserCode]
    public bool IsValueList() {
      return this is MIAst.Value._ValueList;
    }

    [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
    [DebuggerNonUserCode]
    public FSharpList<MIAst.Value> ValueList1 {
      [DebuggerNonUserCode]
      get {
        return ((MIAst.Value._ValueList) this).valueList1;
      }
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
    public static MIAst.Value ValueList(FSharpList<MIAst.Value> ValueList1) {
      return new Value._ValueList(ValueList1);
    }


    [DebuggerNonUserCode]
    public bool IsMultiVal() {
      return this is MIAst.Value._MultiVal;
    }

    [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
    [DebuggerNonUserCode]
    public FSharpList<MIAst.Value> MultiVal1 {
      [DebuggerNonUserCode]
      get {
        return ((MIAst.Value._MultiVal) this).multiVal1;
      }
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
    public static MIAst.Value MultiVal(FSharpList<MIAst.Value> MultiVal1) {
      return new Value._MultiVal(MultiVal1);
    }

    /// <summary>
    /// Case class holding the constant text.
    /// </summary>
    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [DebuggerTypeProxy(typeof(MIAst.Value.ConstProxy))]
    [DebuggerDisplay("{__DebugDisplay()}")]
    public class _Const: Value {

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public readonly string const1;

      [DebuggerNonUserCode]
      public _Const(string const1) {
        this.const1 = const1;
      }
    }

    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [DebuggerTypeProxy(typeof(MIAst.Value.ResultListProxy))]
    [DebuggerDisplay("{__DebugDisplay()}")]
    public class _ResultList : Value {

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public readonly Map<string,MIAst.Value> resultList1;

      [DebuggerNonUserCode]
      public _ResultList(Map<string,MIAst.Value> resultList1) {
        this.resultList1 = resultList1;
      }
    }

    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [DebuggerTypeProxy(typeof(MIAst.Value.ValueListProxy))]
    [DebuggerDisplay("{__DebugDisplay()}")]
    public class _ValueList : Value {

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public readonly FSharpList<MIAst.Value> valueList1;

      [DebuggerNonUserCode]
      public _ValueList(FSharpList<MIAst.Value> valueList1) {
        this.valueList1 = valueList1;
      }
    }

    /// <summary>
    /// Case class holding the collected values; Multi returns this list directly.
    /// </summary>
    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [DebuggerTypeProxy(typeof(MIAst.Value.MultiValProxy))]
    [DebuggerDisplay("{__DebugDisplay()}")]
    public class _MultiVal : Value {

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public readonly FSharpList<MIAst.Value> multiVal1;

      [DebuggerNonUserCode]
      public _MultiVal(FSharpList<MIAst.Value> multiVal1) {
        this.multiVal1 = multiVal1;
      }
    }
    
    /// <summary>
    /// Debugger view exposing the constant as Const1; the other Value proxies expose their map or
    /// list the same way.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal class ConstProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private MIAst.Value._Const _obj;

      [DebuggerNonUserCode]
      public ConstProxy(_Const obj) {
        _obj = obj;
      }
      
      [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
      [DebuggerNonUserCode]
      public string Const1 {
        [DebuggerNonUserCode]
        get {
          return _obj.const1;
        }
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal class ResultListProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private MIAst.Value._ResultList _obj;

      [DebuggerNonUserCode]
      public ResultListProxy(_ResultList obj) {
        _obj = obj;
      }
      
      [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
      [DebuggerNonUserCode]
      public Map<string,MIAst.Value> ResultList1 {
        [DebuggerNonUserCode]
        get {
          return _obj.resultList1;
        }
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal class ValueListProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private MIAst.Value._ValueList _obj;

      [DebuggerNonUserCode]
      public ValueListProxy(_ValueList obj) {
        _obj = obj;
      }
      
      [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
      [DebuggerNonUserCode]
      public FSharpList<MIAst.Value> ValueList1 {
        [DebuggerNonUserCode]
        get {
          return _obj.valueList1;
        }
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal class MultiValProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private MIAst.Value._MultiVal _obj;

      [DebuggerNonUserCode]
      public MultiValProxy(_MultiVal obj) {
        _obj = obj;
      }
      
      [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
      [DebuggerNonUserCode]
      public FSharpList<MIAst.Value> MultiVal1 {
        [DebuggerNonUserCode]
        get {
          return _obj.multiVal1;
        }
      }
    }

    /// <summary>
    /// Indexes only a ResultList; a missing key raises the Map's KeyNotFoundException and any other
    /// case raises FailureException naming the value and key.
    /// </summary>
    public MIAst.Value this[string key] { 
      get {
        MIAst.Value _this = this;
        return _this is MIAst.Value._ResultList ? ((MIAst.Value._ResultList) _this).resultList1[key] : Printf.ksprintf<MIAst.Value, FastFunc<MIAst.Value,FastFunc<string,MIAst.Value>>>(new FailingValueIndexFunc(), new PrintfFormat<FastFunc<MIAst.Value,FastFunc<string,MIAst.Value>>,Unit,string,MIAst.Value,Microsoft.FSharp.Core.Tuple<MIAst.Value,string>>("Cannot index %A with %s")).Invoke(_this).Invoke(key); 
      }
    }

    /// <summary>
    /// Returns the text of a Const and throws FailureException for every other case.
    /// </summary>
    public string String { 
      get {
        MIAst.Value _this = this;
        return _this is MIAst.Value._Const ? ((MIAst.Value._Const) _this).const1 : Printf.ksprintf<string, FastFunc<MIAst.Value,string>>(new FailingValueStringFunc(), new PrintfFormat<FastFunc<MIAst.Value,string>,Unit,string,string,MIAst.Value>("%A does not have a string value")).Invoke(this); 
      }
    }

    /// <summary>
    /// Returns the items of a ValueList only; a MultiVal also holds a list but still throws here,
    /// so use Multi for repeated keys.
    /// </summary>
    public FSharpList<MIAst.Value> List { 
      get {
        MIAst.Value _this = this;
        return _this is MIAst.Value._ValueList ? ((MIAst.Value._ValueList) _this).valueList1 : Printf.ksprintf<FSharpList<MIAst.Value>, FastFunc<MIAst.Value,FSharpList<MIAst.Value>>>(new FailingListFunc(), new PrintfFormat<FastFunc<MIAst.Value,FSharpList<MIAst.Value>>,Unit,string,FSharpList<MIAst.Value>,MIAst.Value>("%A does not have a list value")).Invoke(this); 
      }
    }

    /// <summary>
    /// Returns the map of a ResultList and throws FailureException for every other case.
    /// </summary>
    public Map<string,MIAst.Value> Map { 
      get {
        MIAst.Value _this = this;
        return _this is MIAst.Value._ResultList ? ((MIAst.Value._ResultList) _this).resultList1 : Printf.ksprintf<Map<string,MIAst.Value>, FastFunc<MIAst.Value,Map<string,MIAst.Value>>>(new FailingMapFunc(), new PrintfFormat<FastFunc<MIAst.Value,Map<string,MIAst.Value>>,Unit,string,Map<string,MIAst.Value>,MIAst.Value>("%A does not have a map value")).Invoke(this); 
      }
    }

    /// <summary>
    /// Never throws: a MultiVal gives its own list and any other case is wrapped in a one-item
    /// list, so a key seen once or many times reads the same way.
    /// </summary>
    public FSharpList<MIAst.Value> Multi { 
      get {
        MIAst.Value _this = this;
        return _this is MIAst.Value._MultiVal ? ((MIAst.Value._MultiVal) _this).multiVal1 : FSharpList<MIAst.Value>.Cons(this, FSharpList<MIAst.Value>.Empty); 
      }
    }

    public bool Equals(MIAst.Value obj) {
      // Typed structural equality: different cases are unequal, Const compares text with
      // string.Equals, and the map and list cases compare recursively with FSharp.Core generic
      // equality.
      return this == null ? false : obj == null ? false : (this is MIAst.Value._MultiVal ? 3 : (this is MIAst.Value._ValueList ? 2 : (this is MIAst.Value._ResultList ? 1 : 0))) == (obj is MIAst.Value._MultiVal ? 3 : (obj is MIAst.Value._ValueList ? 2 : (obj is MIAst.Value._ResultList ? 1 : 0))) ? (this is MIAst.Value._Const ? string.Equals(((MIAst.Value._Const) this).const1, ((MIAst.Value._Const) obj).const1) : this is MIAst.Value._ResultList ? Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Microsoft.FSharp.Collections.Map<string, MIAst.Value>>(((MIAst.Value._ResultList) this).resultList1, ((MIAst.Value._ResultList) obj).resultList1) : this is MIAst.Value._ValueList ? Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Microsoft.FSharp.Collections.FSharpList<MIAst.Value>>(((MIAst.Value._ValueList) this).valueList1, ((MIAst.Value._ValueList) obj).valueList1) : Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Microsoft.FSharp.Collections.FSharpList<MIAst.Value>>(((MIAst.Value._MultiVal) this).multiVal1, ((MIAst.Value._MultiVal) obj).multiVal1)) : false;
    }

    public sealed override bool Equals(object obj) {
      // Returns false for a non-Value instead of throwing.
      return !(obj is MIAst.Value) ? false : Equals((MIAst.Value) obj);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal object __DebugDisplay() {
      // DebuggerDisplay text printed with %A structured formatting, which walks the nested Values.
      return new System.Text.StringBuilder(ExtraTopLevelOperators.sprintf<FastFunc<MIAst.Value,string>>(new PrintfFormat<FastFunc<MIAst.Value,string>,Unit,string,string,string>("%+0.8A")).Invoke(this));
    }

    [DebuggerNonUserCode]
    public override int GetHashCode() {
      return GetHashCode(LanguagePrimitives.FSharpEqualityComparer());
    }

    public int CompareTo(MIAst.Value obj) {
      // Orders by case number, then by payload: Const ordinally, maps and lists recursively by
      // generic comparison. Example: a Const (0) against a ValueList (2) returns −2; two lists
      // compare element by element.
      return this == null ? -1 : obj == null ? 1 : (this is MIAst.Value._MultiVal ? 3 : (this is MIAst.Value._ValueList ? 2 : (this is MIAst.Value._ResultList ? 1 : 0))) == (obj is MIAst.Value._MultiVal ? 3 : (obj is MIAst.Value._ValueList ? 2 : (obj is MIAst.Value._ResultList ? 1 : 0))) ? (this is MIAst.Value._Const ? string.CompareOrdinal(((MIAst.Value._Const) this).const1, ((MIAst.Value._Const) obj).const1) : this is MIAst.Value._ResultList ? Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Collections.Map<string, MIAst.Value>>(Microsoft.FSharp.Core.LanguagePrimitives.FSharpComparer(), ((MIAst.Value._ResultList) this).resultList1, ((MIAst.Value._ResultList) obj).resultList1) : this is MIAst.Value._ValueList ? Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Collections.FSharpList<MIAst.Value>>(Microsoft.FSharp.Core.LanguagePrimitives.FSharpComparer(), ((MIAst.Value._ValueList) this).valueList1, ((MIAst.Value._ValueList) obj).valueList1) : Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Collections.FSharpList<MIAst.Value>>(Microsoft.FSharp.Core.LanguagePrimitives.FSharpComparer(), ((MIAst.Value._MultiVal) this).multiVal1, ((MIAst.Value._MultiVal) obj).multiVal1)) : (this is MIAst.Value._MultiVal ? 3 : (this is MIAst.Value._ValueList ? 2 : (this is MIAst.Value._ResultList ? 1 : 0))) - (obj is MIAst.Value._MultiVal ? 3 : (obj is MIAst.Value._ValueList ? 2 : (obj is MIAst.Value._ResultList ? 1 : 0)));
    }

    public int CompareTo(object obj) {
      return this.CompareTo((MIAst.Value) obj);
    }

    public int CompareTo(object obj, IComparer comp) {
      // Same ordering with the supplied comparer threaded into the nested map and list
      // comparisons.
      MIAst.Value thatCast = (MIAst.Value)obj;
      return this == null ? -1 : thatCast == null ? 1 : (this is MIAst.Value._MultiVal ? 3 : (this is MIAst.Value._ValueList ? 2 : (this is MIAst.Value._ResultList ? 1 : 0))) == (thatCast is MIAst.Value._MultiVal ? 3 : (thatCast is MIAst.Value._ValueList ? 2 : (thatCast is MIAst.Value._ResultList ? 1 : 0))) ? (this is MIAst.Value._Const ? string.CompareOrdinal(((MIAst.Value._Const) this).const1, ((MIAst.Value._Const) thatCast).const1) : this is MIAst.Value._ResultList ? Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Collections.Map<string, MIAst.Value>>(comp, ((MIAst.Value._ResultList) this).resultList1, ((MIAst.Value._ResultList) thatCast).resultList1) : this is MIAst.Value._ValueList ? Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Collections.FSharpList<MIAst.Value>>(comp, ((MIAst.Value._ValueList) this).valueList1, ((MIAst.Value._ValueList) thatCast).valueList1) : Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Collections.FSharpList<MIAst.Value>>(comp, ((MIAst.Value._MultiVal) this).multiVal1, ((MIAst.Value._MultiVal) thatCast).multiVal1)) : (this is MIAst.Value._MultiVal ? 3 : (this is MIAst.Value._ValueList ? 2 : (this is MIAst.Value._ResultList ? 1 : 0))) - (thatCast is MIAst.Value._MultiVal ? 3 : (thatCast is MIAst.Value._ValueList ? 2 : (thatCast is MIAst.Value._ResultList ? 1 : 0)));
    }

    /// <summary>
    /// Hash mixing the case number with the payload hash; nested maps and lists are hashed through
    /// the supplied comparer.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp) {
      MIAst.Value obj = this;
      int hashCode;
            // Case number in declaration order, with Const as 0.
            hashCode = obj is MIAst.Value._Const ? 0 : (obj is MIAst.Value._ResultList ? 1 : (obj is MIAst.Value._ValueList ? 2 : (obj is MIAst.Value._MultiVal ? 3 : 0)));
            switch (hashCode) {
              case 1:
                // ResultList has tag 1, so the mixing term is (1<<6)+(1>>2) = 64 added to the map
                // hash.
                return hashCode = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Map<string, MIAst.Value>>(comp, ((MIAst.Value._ResultList) obj).resultList1) + ((hashCode << 6) + (hashCode >> 2)));
              case 2:
                // ValueList has tag 2, giving a mixing term of 128 + 0 = 128.
                return hashCode = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpList<MIAst.Value>>(comp, ((MIAst.Value._ValueList) obj).valueList1) + ((hashCode << 6) + (hashCode >> 2)));
              case 3:
                // MultiVal has tag 3, giving 192 + 0 = 192.
                return hashCode = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpList<MIAst.Value>>(comp, ((MIAst.Value._MultiVal) obj).multiVal1) + ((hashCode << 6) + (hashCode >> 2)));
              default:
                {
                  string const1 = ((MIAst.Value._Const) obj).const1;
                  // Const has tag 0, so the mixing term is 0 and a null text hashes to the
                  // constant alone.
                  return hashCode = -1640531527 + ((const1 != null ? const1.GetHashCode() : 0) + ((hashCode << 6) + (hashCode >> 2)));
                }
            }
    }

    public bool Equals(object obj, IEqualityComparer comp) {
      MIAst.Value thatCast = (MIAst.Value)obj;
      // Comparer-aware equality with the same case-then-payload rules as the typed overload; the
      // cast throws for a non-Value argument and null gives false.
      return this == null ? false : thatCast == null ? false : (this is MIAst.Value._MultiVal ? 3 : (this is MIAst.Value._ValueList ? 2 : (this is MIAst.Value._ResultList ? 1 : 0))) == (thatCast is MIAst.Value._MultiVal ? 3 : (thatCast is MIAst.Value._ValueList ? 2 : (thatCast is MIAst.Value._ResultList ? 1 : 0))) ? (this is MIAst.Value._Const ? string.Equals(((MIAst.Value._Const) this).const1, ((MIAst.Value._Const) thatCast).const1) : this is MIAst.Value._ResultList ? Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Microsoft.FSharp.Collections.Map<string, MIAst.Value>>(comp, ((MIAst.Value._ResultList) this).resultList1, ((MIAst.Value._ResultList) thatCast).resultList1) : this is MIAst.Value._ValueList ? Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Microsoft.FSharp.Collections.FSharpList<MIAst.Value>>(comp, ((MIAst.Value._ValueList) this).valueList1, ((MIAst.Value._ValueList) thatCast).valueList1) : Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Microsoft.FSharp.Collections.FSharpList<MIAst.Value>>(comp, ((MIAst.Value._MultiVal) this).multiVal1, ((MIAst.Value._MultiVal) thatCast).multiVal1)) : false;
    }
  }
}
