/*
 * Turns a stream of tokens into one MIAst.MIOutput value using the table-driven parser interpreter
 * from Microsoft.FSharp.Text.Parsing. The nested token union carries what the lexer hands over.
 * tagOfToken and _fsyacc_dataOfToken split each token into an integer terminal index and an
 * optional payload. tables() bundles those selectors with the arrays exposed from
 * Closures.ParserTables and with the 58 reduction closures from _fsyacc_reductions. start and
 * engine build a fresh Tables value on every call and run its Interpret loop, which invokes the
 * matching reduction each time it reduces a production. Each reduction reads right-hand-side
 * values through IParseState.GetInput and returns the MIAst node for the left-hand side, until
 * production 0 throws AcceptException carrying the finished MIOutput.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;


/// <summary>
/// Every member is static. The class is organised in three layers that a parse uses in this order:
/// the token selectors (tagOfToken, _fsyacc_dataOfToken, token_to_string); table access (the
/// _fsyacc_ properties and tables()); and the reduction closures at the end, which build MIAst
/// values as productions are reduced. The only values shared between parses are the readonly
/// sentinel fields of the nested unions. tables() allocates its Tables object and its reduction
/// array anew on each call.
/// </summary>
[Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Module)]
public static class MIParser
{
  /// <summary>
  /// Union of the 30 token kinds the parser consumes, encoded as a base class whose tag field
  /// selects the case. Tags 1 to 27 carry no data and are served as shared sentinel instances. Tag
  /// 0 (_MIOutput), tag 28 (_CSTRING) and tag 29 (_ID) are subclasses that hold one payload each.
  /// Equality, ordering and hashing all test the tag first and only then the payload, so tokens of
  /// different cases never compare equal.
  /// </summary>
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
  [System.Diagnostics.DebuggerDisplay("{__DebugDisplay()}")]
  [System.Serializable, System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
  public class token : Microsoft.FSharp.Core.IStructuralEquatable, System.IComparable, Microsoft.FSharp.Core.IStructuralComparable
  {
    /// <summary>
    /// Case number, 0 to 29, matching the tag_ constants below. Every Is test, tagOfToken,
    /// token_to_string and _fsyacc_dataOfToken branch on it. The payload getters cast this instance
    /// to the subclass the tag implies, so the tag and the runtime type must agree. For example, a
    /// plain token built with tag 28 has no cSTRING1 field, and CSTRING1 then throws
    /// InvalidCastException at its cast. The field is public and writable, so assigning it on a
    /// shared sentinel would change that token everywhere it is used.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public int tag;
    /// <summary>
    /// Tag numbers run from 0 to 29 in declaration order. They are the same integers that
    /// tagOfToken returns and that tokenTagToTokenId accepts. tables() passes tagOfToken to the
    /// interpreter as its tag selector, so these numbers are the terminal indexes used to read the
    /// action tables. Renumbering a case means renumbering it in every switch here and in the
    /// tables alike.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_MIOutput = 0;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_LCURLY = 1;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_RCURLY = 2;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_LSQUARE = 3;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_RSQUARE = 4;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_THREAD_GROUP_CREATED = 5;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_THREAD_GROUP_EXITED = 6;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_LIBRARY_LOADED = 7;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_LIBRARY_UNLOADED = 8;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_PROMPT = 9;
    /// <summary>
    /// EOF (10) and NL (11) are ordinary terminals whose tags lie inside the token range. The
    /// interpreter's own end-of-input marker is the separate index 32 that tables() supplies, so to
    /// the tables EOF and end of input are two distinct terminals.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_EOF = 10;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_NL = 11;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_COMMA = 12;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_EQUAL = 13;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_STAR = 14;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_PLUS = 15;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_CARROT = 16;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TILDA = 17;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_AT = 18;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_AMPERSAND = 19;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_STOPPED = 20;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_THREAD_CREATED = 21;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_THREAD_EXITED = 22;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_DONE = 23;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_RUNNING = 24;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_CONNECTED = 25;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_ERROR = 26;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_EXIT = 27;
    /// <summary>
    /// Tags 28 and 29 are, besides MIOutput, the only cases that carry a value: a string each. They
    /// have no sentinel field and are built through the CSTRING and ID factory methods, one new
    /// object per token.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_CSTRING = 28;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_ID = 29;
    /// <summary>
    /// One shared instance exists for each payload-less case, tags 1 to 27. The get_uniq_ methods
    /// and the static properties return it, so producing such a token allocates nothing. Equality
    /// compares tags, not references, so a token built directly with new token(1) still equals this
    /// sentinel and hashes the same.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly token LCURLY_uniq = new token(1);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly token RCURLY_uniq = new token(2);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly token LSQUARE_uniq = new token(3);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly token RSQUARE_uniq = new token(4);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly token THREAD_GROUP_CREATED_uniq = new token(5);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly token THREAD_GROUP_EXITED_uniq = new token(6);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly token LIBRARY_LOADED_uniq = new token(7);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly token LIBRARY_UNLOADED_uniq = new token(8);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly token PROMPT_uniq = new token(9);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly token EOF_uniq = new token(10);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly token NL_uniq = new token(11);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly token COMMA_uniq = new token(12);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly token EQUAL_uniq = new token(13);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly token STAR_uniq = new token(14);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly token PLUS_uniq = new token(15);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly token CARROT_uniq = new token(16);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly token TILDA_uniq = new token(17);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly token AT_uniq = new token(18);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly token AMPERSAND_uniq = new token(19);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly token STOPPED_uniq = new token(20);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly token THREAD_CREATED_uniq = new token(21);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly token THREAD_EXITED_uniq = new token(22);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly token DONE_uniq = new token(23);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly token RUNNING_uniq = new token(24);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly token CONNECTED_uniq = new token(25);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly token ERROR_uniq = new token(26);
    /// <summary>
    /// EXIT, tag 27, is the last sentinel. The range check tag_LCURLY to tag_EXIT in
    /// GetHashCode(IEqualityComparer) covers exactly these 27 shared, payload-less cases.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly token EXIT_uniq = new token(27);
    /// <summary>
    /// Read-only accessor for tag. The parser helpers in this class read the field directly
    /// instead; both always give the same number.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public int Tag
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return this.tag;
      }
    }

    /// <summary>
    /// Sets only the tag. The subclasses pass their fixed tags 0, 28 and 29 through base(...).
    /// Calling this constructor directly with one of those tags yields an instance whose payload
    /// getter cannot cast it, because no payload field exists on the base type.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    public token(int tag)
    {
      this.tag = tag;
    }

    /// <summary>
    /// Every Is method is a plain comparison of tag against a literal; none of them looks at the
    /// runtime type. IsMIOutput therefore reports true for any instance whose tag is 0, even one
    /// that is not a _MIOutput.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsMIOutput()
    {
      return this.tag == 0;
    }

    /// <summary>
    /// Valid only when tag is 0. The getter casts this instance to _MIOutput, so on any other case
    /// it throws InvalidCastException rather than returning null. Test IsMIOutput first.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
    [System.Diagnostics.DebuggerNonUserCode]
    public MIAst.MIOutput MIOutput1
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return ((MIParser.token._MIOutput) this).mIOutput1;
      }
    }

    /// <summary>
    /// Wraps an MIAst.MIOutput in a new _MIOutput on every call. Unlike the payload-less cases
    /// there is no shared instance, so two calls with the same argument give two objects, which
    /// Equals(token) then compares by payload.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
    public static MIParser.token MIOutput(MIAst.MIOutput MIOutput1)
    {
      return (MIParser.token) new MIParser.token._MIOutput(MIOutput1);
    }

    /// <summary>
    /// The get_uniq_ accessor and the static property of the same case return the identical
    /// sentinel; the property simply calls the accessor. The same pair exists for every
    /// payload-less case through EXIT.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.token get_uniq_LCURLY()
    {
      return MIParser.token.LCURLY_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsLCURLY()
    {
      return this.tag == 1;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.token LCURLY
    {
      // The CompilationMapping attribute on this getter records union case 1. F# reflection and F#
      // structured printing use that record to treat the property as the LCURLY case; each other
      // case property carries its own index in the same way.
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
      get
      {
        return MIParser.token.get_uniq_LCURLY();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.token get_uniq_RCURLY()
    {
      return MIParser.token.RCURLY_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsRCURLY()
    {
      return this.tag == 2;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.token RCURLY
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
      get
      {
        return MIParser.token.get_uniq_RCURLY();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.token get_uniq_LSQUARE()
    {
      return MIParser.token.LSQUARE_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsLSQUARE()
    {
      return this.tag == 3;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.token LSQUARE
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 3)]
      get
      {
        return MIParser.token.get_uniq_LSQUARE();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.token get_uniq_RSQUARE()
    {
      return MIParser.token.RSQUARE_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsRSQUARE()
    {
      return this.tag == 4;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.token RSQUARE
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 4)]
      get
      {
        return MIParser.token.get_uniq_RSQUARE();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.token get_uniq_THREAD_GROUP_CREATED()
    {
      return MIParser.token.THREAD_GROUP_CREATED_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTHREAD_GROUP_CREATED()
    {
      return this.tag == 5;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.token THREAD_GROUP_CREATED
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 5)]
      get
      {
        return MIParser.token.get_uniq_THREAD_GROUP_CREATED();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.token get_uniq_THREAD_GROUP_EXITED()
    {
      return MIParser.token.THREAD_GROUP_EXITED_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTHREAD_GROUP_EXITED()
    {
      return this.tag == 6;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.token THREAD_GROUP_EXITED
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 6)]
      get
      {
        return MIParser.token.get_uniq_THREAD_GROUP_EXITED();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.token get_uniq_LIBRARY_LOADED()
    {
      return MIParser.token.LIBRARY_LOADED_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsLIBRARY_LOADED()
    {
      return this.tag == 7;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.token LIBRARY_LOADED
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 7)]
      get
      {
        return MIParser.token.get_uniq_LIBRARY_LOADED();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.token get_uniq_LIBRARY_UNLOADED()
    {
      return MIParser.token.LIBRARY_UNLOADED_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsLIBRARY_UNLOADED()
    {
      return this.tag == 8;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.token LIBRARY_UNLOADED
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 8)]
      get
      {
        return MIParser.token.get_uniq_LIBRARY_UNLOADED();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.token get_uniq_PROMPT()
    {
      return MIParser.token.PROMPT_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsPROMPT()
    {
      return this.tag == 9;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.token PROMPT
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 9)]
      get
      {
        return MIParser.token.get_uniq_PROMPT();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.token get_uniq_EOF()
    {
      return MIParser.token.EOF_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsEOF()
    {
      return this.tag == 10;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.token EOF
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 10)]
      get
      {
        return MIParser.token.get_uniq_EOF();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.token get_uniq_NL()
    {
      return MIParser.token.NL_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsNL()
    {
      return this.tag == 11;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.token NL
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 11)]
      get
      {
        return MIParser.token.get_uniq_NL();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.token get_uniq_COMMA()
    {
      return MIParser.token.COMMA_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsCOMMA()
    {
      return this.tag == 12;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.token COMMA
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 12)]
      get
      {
        return MIParser.token.get_uniq_COMMA();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.token get_uniq_EQUAL()
    {
      return MIParser.token.EQUAL_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsEQUAL()
    {
      return this.tag == 13;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.token EQUAL
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 13)]
      get
      {
        return MIParser.token.get_uniq_EQUAL();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.token get_uniq_STAR()
    {
      return MIParser.token.STAR_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsSTAR()
    {
      return this.tag == 14;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.token STAR
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 14)]
      get
      {
        return MIParser.token.get_uniq_STAR();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.token get_uniq_PLUS()
    {
      return MIParser.token.PLUS_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsPLUS()
    {
      return this.tag == 15;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.token PLUS
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 15)]
      get
      {
        return MIParser.token.get_uniq_PLUS();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.token get_uniq_CARROT()
    {
      return MIParser.token.CARROT_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsCARROT()
    {
      return this.tag == 16;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.token CARROT
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 16)]
      get
      {
        return MIParser.token.get_uniq_CARROT();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.token get_uniq_TILDA()
    {
      return MIParser.token.TILDA_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTILDA()
    {
      return this.tag == 17;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.token TILDA
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 17)]
      get
      {
        return MIParser.token.get_uniq_TILDA();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.token get_uniq_AT()
    {
      return MIParser.token.AT_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsAT()
    {
      return this.tag == 18;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.token AT
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 18)]
      get
      {
        return MIParser.token.get_uniq_AT();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.token get_uniq_AMPERSAND()
    {
      return MIParser.token.AMPERSAND_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsAMPERSAND()
    {
      return this.tag == 19;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.token AMPERSAND
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 19)]
      get
      {
        return MIParser.token.get_uniq_AMPERSAND();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.token get_uniq_STOPPED()
    {
      return MIParser.token.STOPPED_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsSTOPPED()
    {
      return this.tag == 20;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.token STOPPED
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 20)]
      get
      {
        return MIParser.token.get_uniq_STOPPED();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.token get_uniq_THREAD_CREATED()
    {
      return MIParser.token.THREAD_CREATED_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTHREAD_CREATED()
    {
      return this.tag == 21;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.token THREAD_CREATED
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 21)]
      get
      {
        return MIParser.token.get_uniq_THREAD_CREATED();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.token get_uniq_THREAD_EXITED()
    {
      return MIParser.token.THREAD_EXITED_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTHREAD_EXITED()
    {
      return this.tag == 22;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.token THREAD_EXITED
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 22)]
      get
      {
        return MIParser.token.get_uniq_THREAD_EXITED();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.token get_uniq_DONE()
    {
      return MIParser.token.DONE_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsDONE()
    {
      return this.tag == 23;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.token DONE
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 23)]
      get
      {
        return MIParser.token.get_uniq_DONE();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.token get_uniq_RUNNING()
    {
      return MIParser.token.RUNNING_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsRUNNING()
    {
      return this.tag == 24;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.token RUNNING
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 24)]
      get
      {
        return MIParser.token.get_uniq_RUNNING();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.token get_uniq_CONNECTED()
    {
      return MIParser.token.CONNECTED_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsCONNECTED()
    {
      return this.tag == 25;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.token CONNECTED
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 25)]
      get
      {
        return MIParser.token.get_uniq_CONNECTED();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.token get_uniq_ERROR()
    {
      return MIParser.token.ERROR_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsERROR()
    {
      return this.tag == 26;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.token ERROR
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 26)]
      get
      {
        return MIParser.token.get_uniq_ERROR();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.token get_uniq_EXIT()
    {
      return MIParser.token.EXIT_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsEXIT()
    {
      return this.tag == 27;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.token EXIT
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 27)]
      get
      {
        return MIParser.token.get_uniq_EXIT();
      }
    }

    /// <summary>
    /// CSTRING has an Is test, a payload getter and a factory in place of a sentinel and a
    /// property, since each string token carries its own text.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsCSTRING()
    {
      return this.tag == 28;
    }

    /// <summary>
    /// Casts this instance to _CSTRING, so the getter is valid only on tag 28. On an ID token it
    /// throws InvalidCastException even though that token also holds a string.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 28, 0)]
    public string CSTRING1
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return ((MIParser.token._CSTRING) this).cSTRING1;
      }
    }

    /// <summary>
    /// Creates a new _CSTRING holding the given text, with null allowed. Hashing counts a null text
    /// as 0, and equality treats two null texts as equal.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 28)]
    public static MIParser.token CSTRING(string CSTRING1)
    {
      return (MIParser.token) new MIParser.token._CSTRING(CSTRING1);
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsID()
    {
      return this.tag == 29;
    }

    /// <summary>
    /// Works the same way as CSTRING1, but casts to _ID and so is valid only on tag 29 tokens.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 29, 0)]
    [System.Diagnostics.DebuggerNonUserCode]
    public string ID1
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return ((MIParser.token._ID) this).iD1;
      }
    }

    /// <summary>
    /// Builds tag 29 from a string. An ID and a CSTRING with identical text are still unequal,
    /// because the tags are compared before the text.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 29)]
    public static MIParser.token ID(string ID1)
    {
      return (MIParser.token) new MIParser.token._ID(ID1);
    }

    /// <summary>
    /// Formats this token with F# structured "%A" printing, which shows the case name and any
    /// payload. It returns the text wrapped in a StringBuilder for the DebuggerDisplay attribute on
    /// the class. It runs only when a debugger evaluates the display.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal object __DebugDisplay()
    {
      return (object) new System.Text.StringBuilder(ExtraTopLevelOperators.sprintf<FastFunc<MIParser.token, string>>(new Microsoft.FSharp.Text.PrintfFormat<FastFunc<MIParser.token, string>, Unit, string, string, string>("%+0.8A")).Invoke(this));
    }

    /// <summary>
    /// Hashes through the structural overload with the default F# equality comparer, so tokens that
    /// Equals treats as equal get equal hashes. For example, CSTRING("x") built twice gives two
    /// objects with one hash.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode()
    {
      return this.GetHashCode(LanguagePrimitives.FSharpEqualityComparer());
    }

    /// <summary>
    /// Orders first by case, then by payload. Different tags compare by their difference: LCURLY
    /// (1) against ID (29) gives 1 - 29 = -28, so LCURLY sorts first. With equal tags, MIOutput
    /// payloads defer to MIAst's structural comparison under the default F# comparer. CSTRING and
    /// ID payloads compare ordinally, so "Z" sorts before "a" and a null string sorts before any
    /// text. All other equal-tag pairs return 0. A null argument returns 1, which places this token
    /// after it.
    /// </summary>
    public int CompareTo(MIParser.token obj)
    {
      if (this == null)
        return -1;
      if (obj == null)
        return 1;
      int tag = this.tag;
      int num = obj.tag;
      if (tag != num)
        return tag - num;
      if (this.tag == MIParser.token.tag_MIOutput)
        return ((MIParser.token._MIOutput) this).mIOutput1.CompareTo((object) ((MIParser.token._MIOutput) obj).mIOutput1, LanguagePrimitives.FSharpComparer());
      if (this.tag == MIParser.token.tag_CSTRING)
        return string.CompareOrdinal(((MIParser.token._CSTRING) this).cSTRING1, ((MIParser.token._CSTRING) obj).cSTRING1);
      if (this.tag == MIParser.token.tag_ID)
        return string.CompareOrdinal(((MIParser.token._ID) this).iD1, ((MIParser.token._ID) obj).iD1);
      return 0;
    }

    /// <summary>
    /// Non-generic IComparable entry point. A null argument casts to null and reaches the result 1.
    /// An object of another type throws InvalidCastException at the cast.
    /// </summary>
    public int CompareTo(object obj)
    {
      return this.CompareTo((MIParser.token) obj);
    }

    /// <summary>
    /// Structural comparison for when a token sits inside another F# structure. It follows the same
    /// rules as CompareTo(token), except that an MIOutput payload is compared with the supplied
    /// comparer instead of the default one. String payloads ignore comp and always compare
    /// ordinally.
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
      MIParser.token other = (MIParser.token) obj;
      if (this == null)
        return -1;
      if (other == null)
        return 1;
      int tag = this.tag;
      int num = other.tag;
      if (tag != num)
        return tag - num;
      if (this.tag == MIParser.token.tag_MIOutput)
        return ((MIParser.token._MIOutput) this).mIOutput1.CompareTo((object) ((MIParser.token._MIOutput) other).mIOutput1, comp);
      if (this.tag == MIParser.token.tag_CSTRING)
        return string.CompareOrdinal(((MIParser.token._CSTRING) this).cSTRING1, ((MIParser.token._CSTRING) other).cSTRING1);
      if (this.tag == MIParser.token.tag_ID)
        return string.CompareOrdinal(((MIParser.token._ID) this).iD1, ((MIParser.token._ID) other).iD1);
      return 0;
    }

    /// <summary>
    /// Hash depends on the case. Payload-less cases hash to their tag. The string cases and
    /// MIOutput combine a payload hash with a term derived from the tag and a fixed additive
    /// constant, so the same payload text under different cases yields different hashes.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
      int num = 0;
      // Tags 1 to 27 return the tag itself, so LCURLY hashes to 1 and EXIT to 27. These cases are
      // therefore distinct from one another in the hash as well as in Equals.
      if (this.tag >= MIParser.token.tag_LCURLY && this.tag <= MIParser.token.tag_EXIT)
        return this.tag;
      if (this.tag == MIParser.token.tag_CSTRING)
      {
        num = MIParser.token.tag_CSTRING;
        string cstring = ((MIParser.token._CSTRING) this).cSTRING1;
        // For CSTRING, num is 28, so the tag term is (28 << 6) + (28 >> 2) = 1792 + 7 = 1799. The
        // hash is the constant plus the string's hash plus 1799, and in an unchecked context the
        // sum wraps instead of throwing. A null string contributes 0, giving the constant plus
        // 1799. The string part uses string.GetHashCode, not comp.
        return -1640531527 + ((cstring != null ? cstring.GetHashCode() : 0) + ((num << 6) + (num >> 2)));
      }
      if (this.tag == MIParser.token.tag_ID)
      {
        num = MIParser.token.tag_ID;
        string id = ((MIParser.token._ID) this).iD1;
        // The same mixing for ID with num 29: (29 << 6) + (29 >> 2) = 1856 + 7 = 1863. An ID and a
        // CSTRING with the same text therefore differ by 64 before wrapping.
        return -1640531527 + ((id != null ? id.GetHashCode() : 0) + ((num << 6) + (num >> 2)));
      }
      num = 0;
      // Only the MIOutput case is left here. num is reset to 0, so the tag term is 0 and the hash
      // is the constant plus the payload's structural hash under comp.
      return -1640531527 + (((MIParser.token._MIOutput) this).mIOutput1.GetHashCode(comp) + ((num << 6) + (num >> 2)));
    }

    /// <summary>
    /// Structural equality. The tags must match; then MIOutput payloads are compared with comp,
    /// CSTRING and ID payloads with ordinal string.Equals (two nulls count as equal), and
    /// payload-less cases are equal on tag alone. The direct cast on the first line means an
    /// argument of another type throws InvalidCastException here, whereas Equals(object) returns
    /// false.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp)
    {
      MIParser.token other = (MIParser.token) obj;
      if (this == null)
        return false;
      if (other == null)
        return false;
      int tag = this.tag;
      int num = other.tag;
      if (tag != num)
        return false;
      if (this.tag == MIParser.token.tag_MIOutput)
        return ((MIParser.token._MIOutput) this).mIOutput1.Equals((object) ((MIParser.token._MIOutput) other).mIOutput1, comp);
      if (this.tag == MIParser.token.tag_CSTRING)
        return string.Equals(((MIParser.token._CSTRING) this).cSTRING1, ((MIParser.token._CSTRING) other).cSTRING1);
      if (this.tag == MIParser.token.tag_ID)
        return string.Equals(((MIParser.token._ID) this).iD1, ((MIParser.token._ID) other).iD1);
      return true;
    }

    /// <summary>
    /// Typed equality used by Equals(object). It follows the same rules as the structural overload,
    /// except that an MIOutput payload is compared through its own Equals rather than a supplied
    /// comparer. A null argument gives false.
    /// </summary>
    public bool Equals(MIParser.token obj)
    {
      if (this == null)
        return false;
      if (obj == null)
        return false;
      int tag = this.tag;
      int num = obj.tag;
      if (tag != num)
        return false;
      if (this.tag == MIParser.token.tag_MIOutput)
        return ((MIParser.token._MIOutput) this).mIOutput1.Equals(((MIParser.token._MIOutput) obj).mIOutput1);
      if (this.tag == MIParser.token.tag_CSTRING)
        return string.Equals(((MIParser.token._CSTRING) this).cSTRING1, ((MIParser.token._CSTRING) obj).cSTRING1);
      if (this.tag == MIParser.token.tag_ID)
        return string.Equals(((MIParser.token._ID) this).iD1, ((MIParser.token._ID) obj).iD1);
      return true;
    }

    /// <summary>
    /// Screens out non-token arguments, null included, returning false before delegating to the
    /// typed overload, so this override never throws for a foreign type. Being sealed, it cannot be
    /// overridden by _MIOutput, _CSTRING or _ID, so all three share these case-aware rules.
    /// </summary>
    public sealed override bool Equals(object obj)
    {
      if (!(obj is MIParser.token))
        return false;
      return this.Equals((MIParser.token) obj);
    }

    /// <summary>
    /// Concrete type for case 0. Its constructor fixes tag 0 through base(0), which is what
    /// MIOutput1, the comparison methods and _fsyacc_dataOfToken rely on when they cast to this
    /// type after checking the tag.
    /// </summary>
    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [System.Diagnostics.DebuggerTypeProxy(typeof(MIParser.token.TokenMIOutputProxy))]
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay()}")]
    public class _MIOutput : token
    {
      /// <summary>
      /// Set once in the constructor and readonly afterwards. MIOutput1, the debugger proxy and
      /// _fsyacc_dataOfToken all read it, and Equals and CompareTo read it on both operands.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public readonly MIAst.MIOutput mIOutput1;

      [System.Diagnostics.DebuggerNonUserCode]
      public _MIOutput(MIAst.MIOutput mIOutput1)
          : base(0)
      {
        this.mIOutput1 = mIOutput1;
      }
    }

    /// <summary>
    /// Concrete type for case 28; base(28) ties the tag to this type. The text is stored exactly as
    /// passed, and no trimming or unescaping happens here.
    /// </summary>
    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [System.Diagnostics.DebuggerTypeProxy(typeof(MIParser.token.TokenCstringProxy))]
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay()}")]
    public class _CSTRING : token
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public readonly string cSTRING1;

      [System.Diagnostics.DebuggerNonUserCode]
      public _CSTRING(string cSTRING1)
          : base(28)
      {
        this.cSTRING1 = cSTRING1;
      }
    }

    /// <summary>
    /// Concrete type for case 29, with the same storage rule as _CSTRING. The iD1 field is what
    /// _fsyacc_dataOfToken hands to the interpreter for tag 29.
    /// </summary>
    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [System.Diagnostics.DebuggerTypeProxy(typeof(MIParser.token.TokenIdProxy))]
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay()}")]
    public class _ID : token
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public readonly string iD1;

      [System.Diagnostics.DebuggerNonUserCode]
      public _ID(string iD1)
          : base(29)
      {
        this.iD1 = iD1;
      }
    }

    /// <summary>
    /// Debugger type proxy named by _MIOutput's DebuggerTypeProxy attribute. While debugging, the
    /// variables window shows this object's MIOutput1 property instead of the hidden mIOutput1
    /// field. The constructor receives the inspected instance.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal class TokenMIOutputProxy
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private MIParser.token._MIOutput _obj;

      [System.Diagnostics.DebuggerNonUserCode]
      public TokenMIOutputProxy(MIParser.token._MIOutput obj)
      {
        this._obj = obj;
      }

      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
      [System.Diagnostics.DebuggerNonUserCode]
      public MIAst.MIOutput MIOutput1
      {
        [System.Diagnostics.DebuggerNonUserCode]
        get
        {
          return this._obj.mIOutput1;
        }
      }
    }

    /// <summary>
    /// Proxy for _CSTRING in the same manner: it exposes cSTRING1 as CSTRING1 in the debugger view.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal class TokenCstringProxy
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private MIParser.token._CSTRING _obj;

      [System.Diagnostics.DebuggerNonUserCode]
      public TokenCstringProxy(MIParser.token._CSTRING obj)
      {
        this._obj = obj;
      }

      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 28, 0)]
      [System.Diagnostics.DebuggerNonUserCode]
      public string CSTRING1
      {
        [System.Diagnostics.DebuggerNonUserCode]
        get
        {
          return this._obj.cSTRING1;
        }
      }
    }

    /// <summary>
    /// Proxy for _ID: it exposes iD1 as ID1 in the debugger view.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal class TokenIdProxy
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private MIParser.token._ID _obj;

      [System.Diagnostics.DebuggerNonUserCode]
      public TokenIdProxy(MIParser.token._ID obj)
      {
        this._obj = obj;
      }

      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 29, 0)]
      [System.Diagnostics.DebuggerNonUserCode]
      public string ID1
      {
        [System.Diagnostics.DebuggerNonUserCode]
        get
        {
          return this._obj.iD1;
        }
      }
    }
  }

  /// <summary>
  /// Integer selector the interpreter applies to every token it reads. Any tag from 0 to 29 is
  /// returned unchanged, so a CSTRING token gives 28 and COMMA gives 12. A tag outside that range
  /// fails every inequality and is not returned; the function gives 0 instead, the MIOutput index.
  /// </summary>
  public static int tagOfToken(token t)
  {
    if (t.tag != 0 && t.tag != 1 && (t.tag != 2 && t.tag != 3) && (t.tag != 4 && t.tag != 5 && (t.tag != 6 && t.tag != 7 && (t.tag != 8 && t.tag != 9 && (t.tag != 10 && t.tag != 11 && (t.tag != 12 && t.tag != 13 && (t.tag != 14 && t.tag != 15 && (t.tag != 16 && t.tag != 17 && (t.tag != 18 && t.tag != 19 && (t.tag != 20 && t.tag != 21 && (t.tag != 22 && t.tag != 23 && (t.tag != 24 && t.tag != 25 && (t.tag != 26 && t.tag != 27 && (t.tag != 28 && t.tag != 29))))))))))))))
      return 0;
    return t.tag;
  }

  /// <summary>
  /// Maps a terminal index to its tokenId. Indexes 0 to 29 map to the tokenId with the same tag.
  /// Index 31, negative indexes and anything above 32 throw FailureException.
  /// </summary>
  public static MIParser.tokenId tokenTagToTokenId(int tokenIdx)
  {
    switch (tokenIdx)
    {
      case 0:
        return MIParser.tokenId.get_uniq_TOKEN_MIOutput();
      case 1:
        return MIParser.tokenId.get_uniq_TOKEN_LCURLY();
      case 2:
        return MIParser.tokenId.get_uniq_TOKEN_RCURLY();
      case 3:
        return MIParser.tokenId.get_uniq_TOKEN_LSQUARE();
      case 4:
        return MIParser.tokenId.get_uniq_TOKEN_RSQUARE();
      case 5:
        return MIParser.tokenId.get_uniq_TOKEN_THREAD_GROUP_CREATED();
      case 6:
        return MIParser.tokenId.get_uniq_TOKEN_THREAD_GROUP_EXITED();
      case 7:
        return MIParser.tokenId.get_uniq_TOKEN_LIBRARY_LOADED();
      case 8:
        return MIParser.tokenId.get_uniq_TOKEN_LIBRARY_UNLOADED();
      case 9:
        return MIParser.tokenId.get_uniq_TOKEN_PROMPT();
      case 10:
        return MIParser.tokenId.get_uniq_TOKEN_EOF();
      case 11:
        return MIParser.tokenId.get_uniq_TOKEN_NL();
      case 12:
        return MIParser.tokenId.get_uniq_TOKEN_COMMA();
      case 13:
        return MIParser.tokenId.get_uniq_TOKEN_EQUAL();
      case 14:
        return MIParser.tokenId.get_uniq_TOKEN_STAR();
      case 15:
        return MIParser.tokenId.get_uniq_TOKEN_PLUS();
      case 16:
        return MIParser.tokenId.get_uniq_TOKEN_CARROT();
      case 17:
        return MIParser.tokenId.get_uniq_TOKEN_TILDA();
      case 18:
        return MIParser.tokenId.get_uniq_TOKEN_AT();
      case 19:
        return MIParser.tokenId.get_uniq_TOKEN_AMPERSAND();
      case 20:
        return MIParser.tokenId.get_uniq_TOKEN_STOPPED();
      case 21:
        return MIParser.tokenId.get_uniq_TOKEN_THREAD_CREATED();
      case 22:
        return MIParser.tokenId.get_uniq_TOKEN_THREAD_EXITED();
      case 23:
        return MIParser.tokenId.get_uniq_TOKEN_DONE();
      case 24:
        return MIParser.tokenId.get_uniq_TOKEN_RUNNING();
      case 25:
        return MIParser.tokenId.get_uniq_TOKEN_CONNECTED();
      case 26:
        return MIParser.tokenId.get_uniq_TOKEN_ERROR();
      case 27:
        return MIParser.tokenId.get_uniq_TOKEN_EXIT();
      case 28:
        return MIParser.tokenId.get_uniq_TOKEN_CSTRING();
      case 29:
        return MIParser.tokenId.get_uniq_TOKEN_ID();
      // Index 30 yields TOKEN_error, whose own tokenId tag is 31. This index and the tokenId tag
      // differ by one for this entry.
      case 30:
        return MIParser.tokenId.get_uniq_TOKEN_error();
      default:
        // Index 32, the end-of-input number tables() passes to the interpreter, yields
        // TOKEN_end_of_input, whose tokenId tag is 30. Only 32 is accepted in this default branch.
        if (tokenIdx == 32)
          return MIParser.tokenId.get_uniq_TOKEN_end_of_input();
        throw new Microsoft.FSharp.Core.FailureException("tokenTagToTokenId: bad token");
    }
  }

  /// <summary>
  /// Maps a production index, 0 to 57, to its left-hand non-terminal. Several productions share one
  /// non-terminal: 6 to 12 all yield NONTERM_ResultRecord, and 36 to 51 yield NONTERM_AsyncOutput.
  /// The index order matches the reduction array from _fsyacc_reductions, so production 15 is
  /// NONTERM_Result here and TupleBuilder there. Indexes outside 0 to 57 throw FailureException.
  /// </summary>
  public static MIParser.nonTerminalId prodIdxToNonTerminal(int prodIdx)
  {
    switch (prodIdx)
    {
      // Production 0 is the augmented start rule. Its reduction, AcceptMIOutput, ends the parse
      // instead of producing a value for a parent rule.
      case 0:
        return MIParser.nonTerminalId.get_uniq_NONTERM__startstart();
      case 1:
        return MIParser.nonTerminalId.get_uniq_NONTERM_start();
      case 2:
        return MIParser.nonTerminalId.get_uniq_NONTERM_MIOutputSymbol();
      case 3:
        return MIParser.nonTerminalId.get_uniq_NONTERM_MIOutputSymbol();
      case 4:
        return MIParser.nonTerminalId.get_uniq_NONTERM_MIOutputSymbol();
      case 5:
        return MIParser.nonTerminalId.get_uniq_NONTERM_MIOutputSymbol();
      case 6:
        return MIParser.nonTerminalId.get_uniq_NONTERM_ResultRecord();
      case 7:
        return MIParser.nonTerminalId.get_uniq_NONTERM_ResultRecord();
      case 8:
        return MIParser.nonTerminalId.get_uniq_NONTERM_ResultRecord();
      case 9:
        return MIParser.nonTerminalId.get_uniq_NONTERM_ResultRecord();
      case 10:
        return MIParser.nonTerminalId.get_uniq_NONTERM_ResultRecord();
      case 11:
        return MIParser.nonTerminalId.get_uniq_NONTERM_ResultRecord();
      case 12:
        return MIParser.nonTerminalId.get_uniq_NONTERM_ResultRecord();
      case 13:
        return MIParser.nonTerminalId.get_uniq_NONTERM_ResultList();
      case 14:
        return MIParser.nonTerminalId.get_uniq_NONTERM_ResultList();
      case 15:
        return MIParser.nonTerminalId.get_uniq_NONTERM_Result();
      case 16:
        return MIParser.nonTerminalId.get_uniq_NONTERM_Variable();
      case 17:
        return MIParser.nonTerminalId.get_uniq_NONTERM_Value();
      case 18:
        return MIParser.nonTerminalId.get_uniq_NONTERM_Value();
      case 19:
        return MIParser.nonTerminalId.get_uniq_NONTERM_Value();
      case 20:
        return MIParser.nonTerminalId.get_uniq_NONTERM_Const();
      case 21:
        return MIParser.nonTerminalId.get_uniq_NONTERM_Tuple();
      case 22:
        return MIParser.nonTerminalId.get_uniq_NONTERM_Tuple();
      case 23:
        return MIParser.nonTerminalId.get_uniq_NONTERM_RVList();
      case 24:
        return MIParser.nonTerminalId.get_uniq_NONTERM_RVList();
      case 25:
        return MIParser.nonTerminalId.get_uniq_NONTERM_RVList();
      case 26:
        return MIParser.nonTerminalId.get_uniq_NONTERM_ValueList();
      case 27:
        return MIParser.nonTerminalId.get_uniq_NONTERM_ValueList();
      case 28:
        return MIParser.nonTerminalId.get_uniq_NONTERM_OutOfBandRecord();
      case 29:
        return MIParser.nonTerminalId.get_uniq_NONTERM_OutOfBandRecord();
      case 30:
        return MIParser.nonTerminalId.get_uniq_NONTERM_AsyncRecord();
      case 31:
        return MIParser.nonTerminalId.get_uniq_NONTERM_AsyncRecord();
      case 32:
        return MIParser.nonTerminalId.get_uniq_NONTERM_AsyncRecord();
      case 33:
        return MIParser.nonTerminalId.get_uniq_NONTERM_ExecAsyncOutput();
      case 34:
        return MIParser.nonTerminalId.get_uniq_NONTERM_StatusAsyncOutput();
      case 35:
        return MIParser.nonTerminalId.get_uniq_NONTERM_NotifyAsyncOutput();
      case 36:
        return MIParser.nonTerminalId.get_uniq_NONTERM_AsyncOutput();
      case 37:
        return MIParser.nonTerminalId.get_uniq_NONTERM_AsyncOutput();
      case 38:
        return MIParser.nonTerminalId.get_uniq_NONTERM_AsyncOutput();
      case 39:
        return MIParser.nonTerminalId.get_uniq_NONTERM_AsyncOutput();
      case 40:
        return MIParser.nonTerminalId.get_uniq_NONTERM_AsyncOutput();
      case 41:
        return MIParser.nonTerminalId.get_uniq_NONTERM_AsyncOutput();
      case 42:
        return MIParser.nonTerminalId.get_uniq_NONTERM_AsyncOutput();
      case 43:
        return MIParser.nonTerminalId.get_uniq_NONTERM_AsyncOutput();
      case 44:
        return MIParser.nonTerminalId.get_uniq_NONTERM_AsyncOutput();
      case 45:
        return MIParser.nonTerminalId.get_uniq_NONTERM_AsyncOutput();
      case 46:
        return MIParser.nonTerminalId.get_uniq_NONTERM_AsyncOutput();
      case 47:
        return MIParser.nonTerminalId.get_uniq_NONTERM_AsyncOutput();
      case 48:
        return MIParser.nonTerminalId.get_uniq_NONTERM_AsyncOutput();
      case 49:
        return MIParser.nonTerminalId.get_uniq_NONTERM_AsyncOutput();
      case 50:
        return MIParser.nonTerminalId.get_uniq_NONTERM_AsyncOutput();
      case 51:
        return MIParser.nonTerminalId.get_uniq_NONTERM_AsyncOutput();
      case 52:
        return MIParser.nonTerminalId.get_uniq_NONTERM_StreamRecord();
      case 53:
        return MIParser.nonTerminalId.get_uniq_NONTERM_StreamRecord();
      case 54:
        return MIParser.nonTerminalId.get_uniq_NONTERM_StreamRecord();
      case 55:
        return MIParser.nonTerminalId.get_uniq_NONTERM_ConsoleStreamOutput();
      case 56:
        return MIParser.nonTerminalId.get_uniq_NONTERM_TargetStreamOutput();
      case 57:
        return MIParser.nonTerminalId.get_uniq_NONTERM_LogStreamOutput();
      // Reached for any index below 0 or above 57; the message text is the only diagnostic.
      default:
        throw new Microsoft.FSharp.Core.FailureException("prodIdxToNonTerminal: bad production index");
    }
  }

  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
  public static int _fsyacc_endOfInputTag
  {
    get
    {
      return Closures.ParserTables.TerminalCount;
    }
  }

  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
  public static int _fsyacc_tagOfErrorTerminal
  {
    get
    {
      return Closures.ParserTables.NonterminalCount;
    }
  }

  /// <summary>
  /// Returns the case name for diagnostics by testing the tag upward from 0. For example, tag 12
  /// fails the tests for 0 to 11 and returns "COMMA". Payload text is not included, so every string
  /// token prints as just "CSTRING" or "ID".
  /// </summary>
  public static string token_to_string(token t)
  {
    if (t.tag != 0)
    {
      if (t.tag != 1)
      {
        if (t.tag != 2)
        {
          if (t.tag != 3)
          {
            if (t.tag != 4)
            {
              if (t.tag != 5)
              {
                if (t.tag != 6)
                {
                  if (t.tag != 7)
                  {
                    if (t.tag != 8)
                    {
                      if (t.tag != 9)
                      {
                        if (t.tag != 10)
                        {
                          if (t.tag != 11)
                          {
                            if (t.tag != 12)
                            {
                              if (t.tag != 13)
                              {
                                if (t.tag != 14)
                                {
                                  if (t.tag != 15)
                                  {
                                    if (t.tag != 16)
                                    {
                                      if (t.tag != 17)
                                      {
                                        if (t.tag != 18)
                                        {
                                          if (t.tag != 19)
                                          {
                                            if (t.tag != 20)
                                            {
                                              if (t.tag != 21)
                                              {
                                                if (t.tag != 22)
                                                {
                                                  if (t.tag != 23)
                                                  {
                                                    if (t.tag != 24)
                                                    {
                                                      if (t.tag != 25)
                                                      {
                                                        if (t.tag != 26)
                                                        {
                                                          if (t.tag != 27)
                                                          {
                                                            if (t.tag != 28)
                                                            {
                                                              // A tag outside 0 to 29 falls through every test and
                                                              // is reported as "MIOutput", the same text as tag 0.
                                                              if (t.tag != 29)
                                                                return "MIOutput";
                                                              return "ID";
                                                            }
                                                            return "CSTRING";
                                                          }
                                                          return "EXIT";
                                                        }
                                                        return "ERROR";
                                                      }
                                                      return "CONNECTED";
                                                    }
                                                    return "RUNNING";
                                                  }
                                                  return "DONE";
                                                }
                                                return "THREAD_EXITED";
                                              }
                                              return "THREAD_CREATED";
                                            }
                                            return "STOPPED";
                                          }
                                          return "AMPERSAND";
                                        }
                                        return "AT";
                                      }
                                      return "TILDA";
                                    }
                                    return "CARROT";
                                  }
                                  return "PLUS";
                                }
                                return "STAR";
                              }
                              return "EQUAL";
                            }
                            return "COMMA";
                          }
                          return "NL";
                        }
                        return "EOF";
                      }
                      return "PROMPT";
                    }
                    return "LIBRARY_UNLOADED";
                  }
                  return "LIBRARY_LOADED";
                }
                return "THREAD_GROUP_EXITED";
              }
              return "THREAD_GROUP_CREATED";
            }
            return "RSQUARE";
          }
          return "LSQUARE";
        }
        return "RCURLY";
      }
      return "LCURLY";
    }
    return "MIOutput";
  }

  /// <summary>
  /// Value selector the interpreter records for each token it shifts, which reductions later read
  /// with GetInput. MIOutput, CSTRING and ID return their payload, and every other case returns
  /// null. For CSTRING("abc") the value is the string "abc", so a reduction that reads that token's
  /// position as a string receives "abc".
  /// </summary>
  public static object _fsyacc_dataOfToken(token t)
  {
    if (t.tag != 0)
    {
      if (t.tag != 1)
      {
        if (t.tag != 2)
        {
          if (t.tag != 3)
          {
            if (t.tag != 4)
            {
              if (t.tag != 5)
              {
                if (t.tag != 6)
                {
                  if (t.tag != 7)
                  {
                    if (t.tag != 8)
                    {
                      if (t.tag != 9)
                      {
                        if (t.tag != 10)
                        {
                          if (t.tag != 11)
                          {
                            if (t.tag != 12)
                            {
                              if (t.tag != 13)
                              {
                                if (t.tag != 14)
                                {
                                  if (t.tag != 15)
                                  {
                                    if (t.tag != 16)
                                    {
                                      if (t.tag != 17)
                                      {
                                        if (t.tag != 18)
                                        {
                                          if (t.tag != 19)
                                          {
                                            if (t.tag != 20)
                                            {
                                              if (t.tag != 21)
                                              {
                                                if (t.tag != 22)
                                                {
                                                  if (t.tag != 23)
                                                  {
                                                    if (t.tag != 24)
                                                    {
                                                      if (t.tag != 25)
                                                      {
                                                        if (t.tag != 26)
                                                        {
                                                          if (t.tag != 27)
                                                          {
                                                            if (t.tag != 28)
                                                            {
                                                              // Tag 29 returns the ID text. A tag beyond 29 also
                                                              // reaches this innermost branch and goes to the cast
                                                              // to _MIOutput on the line after.
                                                              if (t.tag != 29)
                                                                return (object) ((token._MIOutput) t).mIOutput1;
                                                              return (object) ((token._ID) t).iD1;
                                                            }
                                                            return (object) ((token._CSTRING) t).cSTRING1;
                                                          }
                                                          // Tags 27 down to 1 each reach their own null
                                                          // return. Keyword and punctuation tokens therefore
                                                          // leave null on the value stack, and no reduction
                                                          // below reads those positions.
                                                          return (object) null;
                                                        }
                                                        return (object) null;
                                                      }
                                                      return (object) null;
                                                    }
                                                    return (object) null;
                                                  }
                                                  return (object) null;
                                                }
                                                return (object) null;
                                              }
                                              return (object) null;
                                            }
                                            return (object) null;
                                          }
                                          return (object) null;
                                        }
                                        return (object) null;
                                      }
                                      return (object) null;
                                    }
                                    return (object) null;
                                  }
                                  return (object) null;
                                }
                                return (object) null;
                              }
                              return (object) null;
                            }
                            return (object) null;
                          }
                          return (object) null;
                        }
                        return (object) null;
                      }
                      return (object) null;
                    }
                    return (object) null;
                  }
                  return (object) null;
                }
                return (object) null;
              }
              return (object) null;
            }
            return (object) null;
          }
          return (object) null;
        }
        return (object) null;
      }
      return (object) null;
    }
    return (object) ((token._MIOutput) t).mIOutput1;
  }

  /// <summary>
  /// Each of these properties forwards to a member of Closures.ParserTables. tables() reads them by
  /// these _fsyacc_ names, so it is the property name, not the ParserTables member behind it, that
  /// decides which constructor slot receives each array. Check both sides when changing either.
  /// </summary>
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
  public static ushort[] _fsyacc_gotos
  {
    get
    {
      return Closures.ParserTables.ActionTable;
    }
  }

  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
  public static ushort[] _fsyacc_sparseGotoTableRowOffsets
  {
    get
    {
      return Closures.ParserTables.ActionRowOffsets;
    }
  }

  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
  public static ushort[] _fsyacc_stateToProdIdxsTableElements
  {
    get
    {
      return Closures.ParserTables.ProductionInfo;
    }
  }

  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
  public static ushort[] _fsyacc_stateToProdIdxsTableRowOffsets
  {
    get
    {
      return Closures.ParserTables.ProductionOffsets;
    }
  }

  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
  public static int _fsyacc_action_rows
  {
    get
    {
      return Closures.ParserTables.StateCount;
    }
  }

  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
  public static ushort[] _fsyacc_actionTableElements
  {
    get
    {
      return Closures.ParserTables.GotoTable;
    }
  }

  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
  public static ushort[] _fsyacc_actionTableRowOffsets
  {
    get
    {
      return Closures.ParserTables.StateIndexMap;
    }
  }

  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
  public static ushort[] _fsyacc_reductionSymbolCounts
  {
    get
    {
      return Closures.ParserTables.RightHandSideLengths;
    }
  }

  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
  public static ushort[] _fsyacc_productionToNonTerminalTable
  {
    get
    {
      return Closures.ParserTables.NonterminalByState;
    }
  }

  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
  public static ushort[] _fsyacc_immediateActions
  {
    get
    {
      return Closures.ParserTables.DefaultActions;
    }
  }

  /// <summary>
  /// Returns a new array of 58 reduction closures on every call, one per production index 0 to 57,
  /// in the order prodIdxToNonTerminal uses. Entry 0 is AcceptMIOutput for the start rule; entries
  /// 6 to 12 build ResultRecord values; 36 to 51 build async out-of-band records; 55 to 57 build
  /// the console, target and log stream records. Reordering this array without reordering the
  /// tables would attach each reduction to the wrong production.
  /// </summary>
  public static FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>[] _fsyacc_reductions()
  {
    return new FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>[]{(FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.AcceptMIOutput(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.MIOutputPassthrough(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.OutOfBandMIOutput(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.ResultMIOutput(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.NullMIOutputAlt(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.NullMIOutput(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.DoneResultEmpty(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.DoneResultWithList(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.ErrorResultWithMessage(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.ErrorResultWithList(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.RunningResultRecord(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.ConnectedResultRecord(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.ExitResultRecord(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.TupleListSingleton(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.TupleListPrepend(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.TupleBuilder(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.StringPassthrough(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.ValuePassthroughBis(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.ValuePassthroughAlt(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.ValuePassthrough(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.ConstValue(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.EmptyResultList(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.ResultListFromMap(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.EmptyValueList(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.ResultListFromMultimap(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.ValueListFromReversed(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.ValueListSingleton(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.ValueListPrepend(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.OutOfBandPassthroughIndexOneQuad(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.OutOfBandPassthroughIndexOneTris(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.OutOfBandPassthroughIndexOneBis(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.OutOfBandPassthroughIndexOneAlt(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.OutOfBandPassthroughIndexOne(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.OutOfBandPassthroughIndexTwoBis(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.OutOfBandPassthroughIndexTwoAlt(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.OutOfBandPassthroughIndexTwo(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.StoppedEmpty(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.StoppedWithResults(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.ThreadCreatedEmpty(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.ThreadCreatedWithResults(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.ThreadExitedEmpty(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.ThreadExitedWithResults(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.RunningAsyncEmpty(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.RunningAsyncWithResults(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.ThreadGroupCreatedEmpty(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.ThreadGroupCreatedWithResults(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.ThreadGroupExitedEmpty(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.ThreadGroupExitedWithResults(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.LibraryLoadedEmpty(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.LibraryLoadedWithResults(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.LibraryUnloadedEmpty(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.LibraryUnloadedWithResults(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.OutOfBandPassthroughThird(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.OutOfBandPassthroughSecond(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.OutOfBandPassthroughFirst(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.ConsoleOutOfBandBuilder(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.TargetOutOfBandBuilder(), (FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>) new MIParser.LogOutOfBandBuilder()};
  }

  /// <summary>
  /// Builds the complete parser description. It is called once per start or engine call, so each
  /// parse gets its own Tables object and its own reduction closures.
  /// </summary>
  public static Microsoft.FSharp.Text.Parsing.Tables<token> tables()
  {
    // The error callback that the interpreter calls with a ParseErrorContext when it meets a token
    // the tables do not allow. What happens after that callback returns is decided by the
    // interpreter.
    FastFunc<Microsoft.FSharp.Text.Parsing.ParseErrorContext<token>, Unit> parseError = (FastFunc<Microsoft.FSharp.Text.Parsing.ParseErrorContext<token>, Unit>) new MIParser.ParseErrorReporter();
    // Arguments follow the constructor's positional order. First come the reduction closures, then
    // 32 as the end-of-input terminal (the index tokenTagToTokenId maps to TOKEN_end_of_input),
    // the tag and data selectors, and the table arrays. Last come the error callback, 33 as the
    // terminal count, and 30 as the error terminal, which maps to TOKEN_error. Token tags 0 to 29
    // lie below all three numbers, so no lexer token can be taken for end of input or error.
    return new Microsoft.FSharp.Text.Parsing.Tables<token>(MIParser._fsyacc_reductions(), 32, (FastFunc<token, int>) new MIParser.TokenTagSelector(), (FastFunc<token, object>) new MIParser.TokenDataSelector(), MIParser._fsyacc_actionTableElements, MIParser._fsyacc_actionTableRowOffsets, MIParser._fsyacc_reductionSymbolCounts, MIParser._fsyacc_immediateActions, MIParser._fsyacc_gotos, MIParser._fsyacc_sparseGotoTableRowOffsets, MIParser._fsyacc_stateToProdIdxsTableElements, MIParser._fsyacc_stateToProdIdxsTableRowOffsets, MIParser._fsyacc_productionToNonTerminalTable, parseError, 33, 30);
  }

  /// <summary>
  /// Runs the interpreter from an explicit start state; start is this call with state 0. The result
  /// comes back as object, and the caller must cast it to the type that start state produces.
  /// </summary>
  public static object engine<TChar>(FastFunc<Microsoft.FSharp.Text.Lexing.LexBuffer<TChar>, token> lexer, Microsoft.FSharp.Text.Lexing.LexBuffer<TChar> lexbuf, int startState)
  {
    return MIParser.tables().Interpret<TChar>(lexer, lexbuf, startState);
  }

  /// <summary>
  /// Parses one MIOutput. The lexer function is called on lexbuf each time the interpreter needs
  /// another token. The value carried by the AcceptException from production 0 becomes the result,
  /// which is cast back to MIOutput here. A parse failure propagates as whatever the interpreter
  /// throws; nothing in this method catches it.
  /// </summary>
  public static MIAst.MIOutput start<TChar>(FastFunc<Microsoft.FSharp.Text.Lexing.LexBuffer<TChar>, token> lexer, Microsoft.FSharp.Text.Lexing.LexBuffer<TChar> lexbuf)
  {
    return (MIAst.MIOutput) MIParser.tables().Interpret<TChar>(lexer, lexbuf, 0);
  }

  /// <summary>
  /// Union of the 22 non-terminals, tags 0 to 21, as named by prodIdxToNonTerminal. Every case is
  /// payload-less and has one shared instance. The type works as an enumeration with structural
  /// equality, ordering and hashing, all by tag.
  /// </summary>
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
  [System.Serializable, System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
  [System.Diagnostics.DebuggerDisplay("{__DebugDisplay()}")]
  public class nonTerminalId : Microsoft.FSharp.Core.IStructuralEquatable, System.IComparable, Microsoft.FSharp.Core.IStructuralComparable
  {
    /// <summary>
    /// Case number 0 to 21. Equality, ordering and hashing read only this field. Like token.tag, it
    /// is public and writable.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public int tag;
    /// <summary>
    /// Tags follow the order in which prodIdxToNonTerminal first meets each non-terminal. For
    /// example, NONTERM_Result (5) first appears at production 15, and NONTERM_StreamRecord (18)
    /// first appears at production 52.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_NONTERM__startstart = 0;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_NONTERM_start = 1;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_NONTERM_MIOutputSymbol = 2;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_NONTERM_ResultRecord = 3;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_NONTERM_ResultList = 4;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_NONTERM_Result = 5;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_NONTERM_Variable = 6;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_NONTERM_Value = 7;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_NONTERM_Const = 8;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_NONTERM_Tuple = 9;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_NONTERM_RVList = 10;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_NONTERM_ValueList = 11;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_NONTERM_OutOfBandRecord = 12;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_NONTERM_AsyncRecord = 13;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_NONTERM_ExecAsyncOutput = 14;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_NONTERM_StatusAsyncOutput = 15;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_NONTERM_NotifyAsyncOutput = 16;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_NONTERM_AsyncOutput = 17;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_NONTERM_StreamRecord = 18;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_NONTERM_ConsoleStreamOutput = 19;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_NONTERM_TargetStreamOutput = 20;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_NONTERM_LogStreamOutput = 21;
    /// <summary>
    /// One shared instance per non-terminal, returned by both the get_uniq_ accessor and the static
    /// property of its case. prodIdxToNonTerminal hands out only these instances.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.nonTerminalId NONTERM__startstart_uniq = new MIParser.nonTerminalId(0);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.nonTerminalId NONTERM_start_uniq = new MIParser.nonTerminalId(1);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.nonTerminalId NONTERM_MIOutputSymbol_uniq = new MIParser.nonTerminalId(2);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.nonTerminalId NONTERM_ResultRecord_uniq = new MIParser.nonTerminalId(3);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.nonTerminalId NONTERM_ResultList_uniq = new MIParser.nonTerminalId(4);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.nonTerminalId NONTERM_Result_uniq = new MIParser.nonTerminalId(5);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.nonTerminalId NONTERM_Variable_uniq = new MIParser.nonTerminalId(6);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.nonTerminalId NONTERM_Value_uniq = new MIParser.nonTerminalId(7);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.nonTerminalId NONTERM_Const_uniq = new MIParser.nonTerminalId(8);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.nonTerminalId NONTERM_Tuple_uniq = new MIParser.nonTerminalId(9);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.nonTerminalId NONTERM_RVList_uniq = new MIParser.nonTerminalId(10);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.nonTerminalId NONTERM_ValueList_uniq = new MIParser.nonTerminalId(11);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.nonTerminalId NONTERM_OutOfBandRecord_uniq = new MIParser.nonTerminalId(12);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.nonTerminalId NONTERM_AsyncRecord_uniq = new MIParser.nonTerminalId(13);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.nonTerminalId NONTERM_ExecAsyncOutput_uniq = new MIParser.nonTerminalId(14);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.nonTerminalId NONTERM_StatusAsyncOutput_uniq = new MIParser.nonTerminalId(15);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.nonTerminalId NONTERM_NotifyAsyncOutput_uniq = new MIParser.nonTerminalId(16);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.nonTerminalId NONTERM_AsyncOutput_uniq = new MIParser.nonTerminalId(17);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.nonTerminalId NONTERM_StreamRecord_uniq = new MIParser.nonTerminalId(18);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.nonTerminalId NONTERM_ConsoleStreamOutput_uniq = new MIParser.nonTerminalId(19);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.nonTerminalId NONTERM_TargetStreamOutput_uniq = new MIParser.nonTerminalId(20);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.nonTerminalId NONTERM_LogStreamOutput_uniq = new MIParser.nonTerminalId(21);
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public int Tag
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return this.tag;
      }
    }

    /// <summary>
    /// Public, so a nonTerminalId can be built with any int tag. Equality still holds against the
    /// sentinel with the same tag, because only tags are compared.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    public nonTerminalId(int tag)
    {
      this.tag = tag;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.nonTerminalId get_uniq_NONTERM__startstart()
    {
      return MIParser.nonTerminalId.NONTERM__startstart_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsNONTERM__startstart()
    {
      return this.tag == 0;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.nonTerminalId NONTERM__startstart
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
      get
      {
        return MIParser.nonTerminalId.get_uniq_NONTERM__startstart();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.nonTerminalId get_uniq_NONTERM_start()
    {
      return MIParser.nonTerminalId.NONTERM_start_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsNONTERM_start()
    {
      return this.tag == 1;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.nonTerminalId NONTERM_start
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
      get
      {
        return MIParser.nonTerminalId.get_uniq_NONTERM_start();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.nonTerminalId get_uniq_NONTERM_MIOutputSymbol()
    {
      return MIParser.nonTerminalId.NONTERM_MIOutputSymbol_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsNONTERM_MIOutputSymbol()
    {
      return this.tag == 2;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.nonTerminalId NONTERM_MIOutputSymbol
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
      get
      {
        return MIParser.nonTerminalId.get_uniq_NONTERM_MIOutputSymbol();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.nonTerminalId get_uniq_NONTERM_ResultRecord()
    {
      return MIParser.nonTerminalId.NONTERM_ResultRecord_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsNONTERM_ResultRecord()
    {
      return this.tag == 3;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.nonTerminalId NONTERM_ResultRecord
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 3)]
      get
      {
        return MIParser.nonTerminalId.get_uniq_NONTERM_ResultRecord();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.nonTerminalId get_uniq_NONTERM_ResultList()
    {
      return MIParser.nonTerminalId.NONTERM_ResultList_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsNONTERM_ResultList()
    {
      return this.tag == 4;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.nonTerminalId NONTERM_ResultList
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 4)]
      get
      {
        return MIParser.nonTerminalId.get_uniq_NONTERM_ResultList();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.nonTerminalId get_uniq_NONTERM_Result()
    {
      return MIParser.nonTerminalId.NONTERM_Result_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsNONTERM_Result()
    {
      return this.tag == 5;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.nonTerminalId NONTERM_Result
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 5)]
      get
      {
        return MIParser.nonTerminalId.get_uniq_NONTERM_Result();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.nonTerminalId get_uniq_NONTERM_Variable()
    {
      return MIParser.nonTerminalId.NONTERM_Variable_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsNONTERM_Variable()
    {
      return this.tag == 6;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.nonTerminalId NONTERM_Variable
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 6)]
      get
      {
        return MIParser.nonTerminalId.get_uniq_NONTERM_Variable();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.nonTerminalId get_uniq_NONTERM_Value()
    {
      return MIParser.nonTerminalId.NONTERM_Value_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsNONTERM_Value()
    {
      return this.tag == 7;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.nonTerminalId NONTERM_Value
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 7)]
      get
      {
        return MIParser.nonTerminalId.get_uniq_NONTERM_Value();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.nonTerminalId get_uniq_NONTERM_Const()
    {
      return MIParser.nonTerminalId.NONTERM_Const_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsNONTERM_Const()
    {
      return this.tag == 8;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.nonTerminalId NONTERM_Const
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 8)]
      get
      {
        return MIParser.nonTerminalId.get_uniq_NONTERM_Const();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.nonTerminalId get_uniq_NONTERM_Tuple()
    {
      return MIParser.nonTerminalId.NONTERM_Tuple_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsNONTERM_Tuple()
    {
      return this.tag == 9;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.nonTerminalId NONTERM_Tuple
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 9)]
      get
      {
        return MIParser.nonTerminalId.get_uniq_NONTERM_Tuple();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.nonTerminalId get_uniq_NONTERM_RVList()
    {
      return MIParser.nonTerminalId.NONTERM_RVList_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsNONTERM_RVList()
    {
      return this.tag == 10;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.nonTerminalId NONTERM_RVList
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 10)]
      get
      {
        return MIParser.nonTerminalId.get_uniq_NONTERM_RVList();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.nonTerminalId get_uniq_NONTERM_ValueList()
    {
      return MIParser.nonTerminalId.NONTERM_ValueList_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsNONTERM_ValueList()
    {
      return this.tag == 11;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.nonTerminalId NONTERM_ValueList
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 11)]
      get
      {
        return MIParser.nonTerminalId.get_uniq_NONTERM_ValueList();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.nonTerminalId get_uniq_NONTERM_OutOfBandRecord()
    {
      return MIParser.nonTerminalId.NONTERM_OutOfBandRecord_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsNONTERM_OutOfBandRecord()
    {
      return this.tag == 12;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.nonTerminalId NONTERM_OutOfBandRecord
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 12)]
      get
      {
        return MIParser.nonTerminalId.get_uniq_NONTERM_OutOfBandRecord();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.nonTerminalId get_uniq_NONTERM_AsyncRecord()
    {
      return MIParser.nonTerminalId.NONTERM_AsyncRecord_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsNONTERM_AsyncRecord()
    {
      return this.tag == 13;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.nonTerminalId NONTERM_AsyncRecord
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 13)]
      get
      {
        return MIParser.nonTerminalId.get_uniq_NONTERM_AsyncRecord();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.nonTerminalId get_uniq_NONTERM_ExecAsyncOutput()
    {
      return MIParser.nonTerminalId.NONTERM_ExecAsyncOutput_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsNONTERM_ExecAsyncOutput()
    {
      return this.tag == 14;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.nonTerminalId NONTERM_ExecAsyncOutput
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 14)]
      get
      {
        return MIParser.nonTerminalId.get_uniq_NONTERM_ExecAsyncOutput();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.nonTerminalId get_uniq_NONTERM_StatusAsyncOutput()
    {
      return MIParser.nonTerminalId.NONTERM_StatusAsyncOutput_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsNONTERM_StatusAsyncOutput()
    {
      return this.tag == 15;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.nonTerminalId NONTERM_StatusAsyncOutput
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 15)]
      get
      {
        return MIParser.nonTerminalId.get_uniq_NONTERM_StatusAsyncOutput();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.nonTerminalId get_uniq_NONTERM_NotifyAsyncOutput()
    {
      return MIParser.nonTerminalId.NONTERM_NotifyAsyncOutput_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsNONTERM_NotifyAsyncOutput()
    {
      return this.tag == 16;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.nonTerminalId NONTERM_NotifyAsyncOutput
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 16)]
      get
      {
        return MIParser.nonTerminalId.get_uniq_NONTERM_NotifyAsyncOutput();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.nonTerminalId get_uniq_NONTERM_AsyncOutput()
    {
      return MIParser.nonTerminalId.NONTERM_AsyncOutput_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsNONTERM_AsyncOutput()
    {
      return this.tag == 17;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.nonTerminalId NONTERM_AsyncOutput
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 17)]
      get
      {
        return MIParser.nonTerminalId.get_uniq_NONTERM_AsyncOutput();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.nonTerminalId get_uniq_NONTERM_StreamRecord()
    {
      return MIParser.nonTerminalId.NONTERM_StreamRecord_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsNONTERM_StreamRecord()
    {
      return this.tag == 18;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.nonTerminalId NONTERM_StreamRecord
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 18)]
      get
      {
        return MIParser.nonTerminalId.get_uniq_NONTERM_StreamRecord();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.nonTerminalId get_uniq_NONTERM_ConsoleStreamOutput()
    {
      return MIParser.nonTerminalId.NONTERM_ConsoleStreamOutput_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsNONTERM_ConsoleStreamOutput()
    {
      return this.tag == 19;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.nonTerminalId NONTERM_ConsoleStreamOutput
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 19)]
      get
      {
        return MIParser.nonTerminalId.get_uniq_NONTERM_ConsoleStreamOutput();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.nonTerminalId get_uniq_NONTERM_TargetStreamOutput()
    {
      return MIParser.nonTerminalId.NONTERM_TargetStreamOutput_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsNONTERM_TargetStreamOutput()
    {
      return this.tag == 20;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.nonTerminalId NONTERM_TargetStreamOutput
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 20)]
      get
      {
        return MIParser.nonTerminalId.get_uniq_NONTERM_TargetStreamOutput();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.nonTerminalId get_uniq_NONTERM_LogStreamOutput()
    {
      return MIParser.nonTerminalId.NONTERM_LogStreamOutput_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsNONTERM_LogStreamOutput()
    {
      return this.tag == 21;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.nonTerminalId NONTERM_LogStreamOutput
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 21)]
      get
      {
        return MIParser.nonTerminalId.get_uniq_NONTERM_LogStreamOutput();
      }
    }

    /// <summary>
    /// Uses the same F# "%A" formatting as the token union; here it shows only the case name, since
    /// no case carries data.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal object __DebugDisplay()
    {
      return (object) new System.Text.StringBuilder(ExtraTopLevelOperators.sprintf<FastFunc<MIParser.nonTerminalId, string>>(new Microsoft.FSharp.Text.PrintfFormat<FastFunc<MIParser.nonTerminalId, string>, Unit, string, string, string>("%+0.8A")).Invoke(this));
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode()
    {
      return this.GetHashCode(LanguagePrimitives.FSharpEqualityComparer());
    }

    /// <summary>
    /// Orders by tag. NONTERM_Value (7) against NONTERM_Tuple (9) gives 7 - 9 = -2. A null argument
    /// gives 1.
    /// </summary>
    public int CompareTo(MIParser.nonTerminalId obj)
    {
      if (this == null)
        return -1;
      if (obj == null)
        return 1;
      int tag = this.tag;
      int num = obj.tag;
      if (tag == num)
        return 0;
      return tag - num;
    }

    public int CompareTo(object obj)
    {
      return this.CompareTo((MIParser.nonTerminalId) obj);
    }

    public int CompareTo(object obj, IComparer comp)
    {
      MIParser.nonTerminalId nonTerminalId = (MIParser.nonTerminalId) obj;
      if (this == null)
        return -1;
      if (nonTerminalId == null)
        return 1;
      int tag = this.tag;
      int num = nonTerminalId.tag;
      if (tag == num)
        return 0;
      return tag - num;
    }

    /// <summary>
    /// The hash is the tag for tags 0 to 21 and 0 otherwise. NONTERM__startstart and any
    /// out-of-range tag therefore share hash 0, while Equals still tells them apart by tag.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
      int num1 = 0;
      if (this.tag >= MIParser.nonTerminalId.tag_NONTERM__startstart && this.tag <= MIParser.nonTerminalId.tag_NONTERM_LogStreamOutput)
        num1 = this.tag;
      return num1;
    }

    /// <summary>
    /// The direct cast means an argument of another type throws InvalidCastException here, whereas
    /// Equals(object) returns false for it. With no payloads, matching tags is the whole test.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp)
    {
      MIParser.nonTerminalId nonTerminalId = (MIParser.nonTerminalId) obj;
      if (this == null)
        return false;
      if (nonTerminalId == null)
        return false;
      int tag = this.tag;
      int num = nonTerminalId.tag;
      return tag == num;
    }

    public bool Equals(MIParser.nonTerminalId obj)
    {
      if (this == null)
        return false;
      if (obj == null)
        return false;
      int tag = this.tag;
      int num = obj.tag;
      return tag == num;
    }

    /// <summary>
    /// Returns false for null and for other types before comparing tags, so this is the safe entry
    /// point for untyped callers.
    /// </summary>
    public sealed override bool Equals(object obj)
    {
      if (!(obj is MIParser.nonTerminalId))
        return false;
      return this.Equals((MIParser.nonTerminalId) obj);
    }
  }

  /// <summary>
  /// Union of the 32 kinds the parser tables distinguish. Tags 0 to 29 mirror the token cases one
  /// for one. Tags 30 and 31 add end of input and error, which no token instance carries.
  /// tokenTagToTokenId converts a terminal index to one of these values.
  /// </summary>
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
  [System.Serializable, System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
  [System.Diagnostics.DebuggerDisplay("{__DebugDisplay()}")]
  public class tokenId : Microsoft.FSharp.Core.IStructuralEquatable, System.IComparable, Microsoft.FSharp.Core.IStructuralComparable
  {
    /// <summary>
    /// Case number 0 to 31. As in the other unions, equality, ordering and hashing use nothing
    /// else.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public int tag;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_MIOutput = 0;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_LCURLY = 1;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_RCURLY = 2;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_LSQUARE = 3;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_RSQUARE = 4;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_THREAD_GROUP_CREATED = 5;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_THREAD_GROUP_EXITED = 6;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_LIBRARY_LOADED = 7;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_LIBRARY_UNLOADED = 8;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_PROMPT = 9;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_EOF = 10;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_NL = 11;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_COMMA = 12;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_EQUAL = 13;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_STAR = 14;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_PLUS = 15;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_CARROT = 16;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_TILDA = 17;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_AT = 18;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_AMPERSAND = 19;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_STOPPED = 20;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_THREAD_CREATED = 21;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_THREAD_EXITED = 22;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_DONE = 23;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_RUNNING = 24;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_CONNECTED = 25;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_ERROR = 26;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_EXIT = 27;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_CSTRING = 28;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_ID = 29;
    /// <summary>
    /// Tags 30 and 31 exist only on tokenId; the token union stops at 29. tokenId values for end of
    /// input and error therefore come only from these sentinels or from tokenTagToTokenId.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_end_of_input = 30;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public const int tag_TOKEN_error = 31;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_MIOutput_uniq = new MIParser.tokenId(0);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_LCURLY_uniq = new MIParser.tokenId(1);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_RCURLY_uniq = new MIParser.tokenId(2);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_LSQUARE_uniq = new MIParser.tokenId(3);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_RSQUARE_uniq = new MIParser.tokenId(4);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_THREAD_GROUP_CREATED_uniq = new MIParser.tokenId(5);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_THREAD_GROUP_EXITED_uniq = new MIParser.tokenId(6);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_LIBRARY_LOADED_uniq = new MIParser.tokenId(7);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_LIBRARY_UNLOADED_uniq = new MIParser.tokenId(8);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_PROMPT_uniq = new MIParser.tokenId(9);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_EOF_uniq = new MIParser.tokenId(10);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_NL_uniq = new MIParser.tokenId(11);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_COMMA_uniq = new MIParser.tokenId(12);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_EQUAL_uniq = new MIParser.tokenId(13);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_STAR_uniq = new MIParser.tokenId(14);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_PLUS_uniq = new MIParser.tokenId(15);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_CARROT_uniq = new MIParser.tokenId(16);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_TILDA_uniq = new MIParser.tokenId(17);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_AT_uniq = new MIParser.tokenId(18);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_AMPERSAND_uniq = new MIParser.tokenId(19);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_STOPPED_uniq = new MIParser.tokenId(20);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_THREAD_CREATED_uniq = new MIParser.tokenId(21);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_THREAD_EXITED_uniq = new MIParser.tokenId(22);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_DONE_uniq = new MIParser.tokenId(23);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_RUNNING_uniq = new MIParser.tokenId(24);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_CONNECTED_uniq = new MIParser.tokenId(25);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_ERROR_uniq = new MIParser.tokenId(26);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_EXIT_uniq = new MIParser.tokenId(27);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_CSTRING_uniq = new MIParser.tokenId(28);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_ID_uniq = new MIParser.tokenId(29);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_end_of_input_uniq = new MIParser.tokenId(30);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly MIParser.tokenId TOKEN_error_uniq = new MIParser.tokenId(31);
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public int Tag
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return this.tag;
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public tokenId(int tag)
    {
      this.tag = tag;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_MIOutput()
    {
      return MIParser.tokenId.TOKEN_MIOutput_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_MIOutput()
    {
      return this.tag == 0;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_MIOutput
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_MIOutput();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_LCURLY()
    {
      return MIParser.tokenId.TOKEN_LCURLY_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_LCURLY()
    {
      return this.tag == 1;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_LCURLY
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_LCURLY();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_RCURLY()
    {
      return MIParser.tokenId.TOKEN_RCURLY_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_RCURLY()
    {
      return this.tag == 2;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_RCURLY
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_RCURLY();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_LSQUARE()
    {
      return MIParser.tokenId.TOKEN_LSQUARE_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_LSQUARE()
    {
      return this.tag == 3;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_LSQUARE
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 3)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_LSQUARE();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_RSQUARE()
    {
      return MIParser.tokenId.TOKEN_RSQUARE_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_RSQUARE()
    {
      return this.tag == 4;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_RSQUARE
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 4)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_RSQUARE();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_THREAD_GROUP_CREATED()
    {
      return MIParser.tokenId.TOKEN_THREAD_GROUP_CREATED_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_THREAD_GROUP_CREATED()
    {
      return this.tag == 5;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_THREAD_GROUP_CREATED
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 5)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_THREAD_GROUP_CREATED();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_THREAD_GROUP_EXITED()
    {
      return MIParser.tokenId.TOKEN_THREAD_GROUP_EXITED_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_THREAD_GROUP_EXITED()
    {
      return this.tag == 6;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_THREAD_GROUP_EXITED
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 6)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_THREAD_GROUP_EXITED();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_LIBRARY_LOADED()
    {
      return MIParser.tokenId.TOKEN_LIBRARY_LOADED_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_LIBRARY_LOADED()
    {
      return this.tag == 7;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_LIBRARY_LOADED
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 7)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_LIBRARY_LOADED();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_LIBRARY_UNLOADED()
    {
      return MIParser.tokenId.TOKEN_LIBRARY_UNLOADED_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_LIBRARY_UNLOADED()
    {
      return this.tag == 8;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_LIBRARY_UNLOADED
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 8)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_LIBRARY_UNLOADED();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_PROMPT()
    {
      return MIParser.tokenId.TOKEN_PROMPT_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_PROMPT()
    {
      return this.tag == 9;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_PROMPT
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 9)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_PROMPT();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_EOF()
    {
      return MIParser.tokenId.TOKEN_EOF_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_EOF()
    {
      return this.tag == 10;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_EOF
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 10)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_EOF();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_NL()
    {
      return MIParser.tokenId.TOKEN_NL_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_NL()
    {
      return this.tag == 11;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_NL
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 11)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_NL();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_COMMA()
    {
      return MIParser.tokenId.TOKEN_COMMA_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_COMMA()
    {
      return this.tag == 12;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_COMMA
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 12)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_COMMA();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_EQUAL()
    {
      return MIParser.tokenId.TOKEN_EQUAL_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_EQUAL()
    {
      return this.tag == 13;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_EQUAL
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 13)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_EQUAL();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_STAR()
    {
      return MIParser.tokenId.TOKEN_STAR_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_STAR()
    {
      return this.tag == 14;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_STAR
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 14)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_STAR();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_PLUS()
    {
      return MIParser.tokenId.TOKEN_PLUS_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_PLUS()
    {
      return this.tag == 15;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_PLUS
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 15)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_PLUS();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_CARROT()
    {
      return MIParser.tokenId.TOKEN_CARROT_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_CARROT()
    {
      return this.tag == 16;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_CARROT
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 16)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_CARROT();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_TILDA()
    {
      return MIParser.tokenId.TOKEN_TILDA_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_TILDA()
    {
      return this.tag == 17;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_TILDA
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 17)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_TILDA();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_AT()
    {
      return MIParser.tokenId.TOKEN_AT_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_AT()
    {
      return this.tag == 18;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_AT
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 18)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_AT();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_AMPERSAND()
    {
      return MIParser.tokenId.TOKEN_AMPERSAND_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_AMPERSAND()
    {
      return this.tag == 19;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_AMPERSAND
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 19)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_AMPERSAND();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_STOPPED()
    {
      return MIParser.tokenId.TOKEN_STOPPED_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_STOPPED()
    {
      return this.tag == 20;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_STOPPED
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 20)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_STOPPED();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_THREAD_CREATED()
    {
      return MIParser.tokenId.TOKEN_THREAD_CREATED_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_THREAD_CREATED()
    {
      return this.tag == 21;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_THREAD_CREATED
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 21)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_THREAD_CREATED();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_THREAD_EXITED()
    {
      return MIParser.tokenId.TOKEN_THREAD_EXITED_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_THREAD_EXITED()
    {
      return this.tag == 22;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_THREAD_EXITED
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 22)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_THREAD_EXITED();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_DONE()
    {
      return MIParser.tokenId.TOKEN_DONE_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_DONE()
    {
      return this.tag == 23;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_DONE
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 23)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_DONE();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_RUNNING()
    {
      return MIParser.tokenId.TOKEN_RUNNING_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_RUNNING()
    {
      return this.tag == 24;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_RUNNING
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 24)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_RUNNING();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_CONNECTED()
    {
      return MIParser.tokenId.TOKEN_CONNECTED_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_CONNECTED()
    {
      return this.tag == 25;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_CONNECTED
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 25)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_CONNECTED();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_ERROR()
    {
      return MIParser.tokenId.TOKEN_ERROR_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_ERROR()
    {
      return this.tag == 26;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_ERROR
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 26)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_ERROR();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_EXIT()
    {
      return MIParser.tokenId.TOKEN_EXIT_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_EXIT()
    {
      return this.tag == 27;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_EXIT
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 27)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_EXIT();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_CSTRING()
    {
      return MIParser.tokenId.TOKEN_CSTRING_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_CSTRING()
    {
      return this.tag == 28;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_CSTRING
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 28)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_CSTRING();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_ID()
    {
      return MIParser.tokenId.TOKEN_ID_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_ID()
    {
      return this.tag == 29;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_ID
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 29)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_ID();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_end_of_input()
    {
      return MIParser.tokenId.TOKEN_end_of_input_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_end_of_input()
    {
      return this.tag == 30;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_end_of_input
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 30)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_end_of_input();
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MIParser.tokenId get_uniq_TOKEN_error()
    {
      return MIParser.tokenId.TOKEN_error_uniq;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsTOKEN_error()
    {
      return this.tag == 31;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static MIParser.tokenId TOKEN_error
    {
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 31)]
      get
      {
        return MIParser.tokenId.get_uniq_TOKEN_error();
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal object __DebugDisplay()
    {
      return (object) new System.Text.StringBuilder(ExtraTopLevelOperators.sprintf<FastFunc<MIParser.tokenId, string>>(new Microsoft.FSharp.Text.PrintfFormat<FastFunc<MIParser.tokenId, string>, Unit, string, string, string>("%+0.8A")).Invoke(this));
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode()
    {
      return this.GetHashCode(LanguagePrimitives.FSharpEqualityComparer());
    }

    /// <summary>
    /// Orders by tag. TOKEN_ID (29) against TOKEN_error (31) gives -2, and a null argument gives 1.
    /// </summary>
    public int CompareTo(MIParser.tokenId obj)
    {
      if (this == null)
        return -1;
      if (obj == null)
        return 1;
      int tag = this.tag;
      int num = obj.tag;
      if (tag == num)
        return 0;
      return tag - num;
    }

    public int CompareTo(object obj)
    {
      return this.CompareTo((MIParser.tokenId) obj);
    }

    public int CompareTo(object obj, IComparer comp)
    {
      MIParser.tokenId tokenId = (MIParser.tokenId) obj;
      if (this == null)
        return -1;
      if (tokenId == null)
        return 1;
      int tag = this.tag;
      int num = tokenId.tag;
      if (tag == num)
        return 0;
      return tag - num;
    }

    /// <summary>
    /// The hash is the tag for tags 0 to 31 and 0 otherwise, so TOKEN_MIOutput and an out-of-range
    /// tag share hash 0.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
      int num1 = 0;
      if (this.tag >= MIParser.tokenId.tag_TOKEN_MIOutput && this.tag <= MIParser.tokenId.tag_TOKEN_error)
        num1 = this.tag;
      return num1;
    }

    /// <summary>
    /// The cast throws InvalidCastException for an argument of another type. A null argument
    /// returns false.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp)
    {
      MIParser.tokenId tokenId = (MIParser.tokenId) obj;
      if (this == null)
        return false;
      if (tokenId == null)
        return false;
      int tag = this.tag;
      int num = tokenId.tag;
      return tag == num;
    }

    public bool Equals(MIParser.tokenId obj)
    {
      if (this == null)
        return false;
      if (obj == null)
        return false;
      int tag = this.tag;
      int num = obj.tag;
      return tag == num;
    }

    public sealed override bool Equals(object obj)
    {
      if (!(obj is MIParser.tokenId))
        return false;
      return this.Equals((MIParser.tokenId) obj);
    }
  }

  /// <summary>
  /// Function object passed to Tables as its data selector. It forwards each token to
  /// _fsyacc_dataOfToken, so the value each reduction finds at a token's position is decided there.
  /// </summary>
  [System.Serializable]
  internal class TokenDataSelector : FastFunc<token, object>
  {
    internal TokenDataSelector()
    {
    }

    public override object Invoke(token t)
    {
      return MIParser._fsyacc_dataOfToken(t);
    }
  }

  /// <summary>
  /// Function object passed to Tables as its tag selector. It forwards to tagOfToken, so the
  /// interpreter looks up every token by a number from 0 to 29.
  /// </summary>
  [System.Serializable]
  internal class TokenTagSelector : FastFunc<token, int>
  {
    internal TokenTagSelector()
    {
    }

    public override int Invoke(token t)
    {
      return MIParser.tagOfToken(t);
    }
  }

  /// <summary>
  /// Function object passed to Tables as its error callback. Invoke reads the context's Message
  /// into a local and returns unit, which F# represents as null.
  /// </summary>
  [System.Serializable]
  internal class ParseErrorReporter : FastFunc<Microsoft.FSharp.Text.Parsing.ParseErrorContext<token>, Unit>
  {
    internal ParseErrorReporter()
    {
    }

    public override Unit Invoke(Microsoft.FSharp.Text.Parsing.ParseErrorContext<token> ctxt)
    {
      string message = ctxt.Message;
      return (Unit) null;
    }
  }

  /// <summary>
  /// Reduction for production 57, the NONTERM_LogStreamOutput rule. The interpreter calls Invoke
  /// when it reduces this rule. GetInput(2) is the second symbol of the right-hand side, counting
  /// from 1. It must hold a string, which is wrapped unchanged in OutOfBandRecord._Log.
  /// </summary>
  [System.Serializable]
  internal class LogOutOfBandBuilder : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal LogOutOfBandBuilder()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      string content = (string) parseState.GetInput(2);
      return (object) new MIAst.OutOfBandRecord._Log(content);
    }
  }

  /// <summary>
  /// Production 56, NONTERM_TargetStreamOutput. It has the same shape as the log rule and reads the
  /// string at position 2, but wraps it in the _Target case. A non-string value at that position
  /// makes the cast throw InvalidCastException.
  /// </summary>
  [System.Serializable]
  internal class TargetOutOfBandBuilder : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal TargetOutOfBandBuilder()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      string content = (string) parseState.GetInput(2);
      return (object) new MIAst.OutOfBandRecord._Target(content);
    }
  }

  /// <summary>
  /// Production 55, NONTERM_ConsoleStreamOutput, wrapping position 2 in the _Console case. If the
  /// grammar rule changes so the text sits at another position, this GetInput index must change
  /// with it, because nothing checks the pairing at run time.
  /// </summary>
  [System.Serializable]
  internal class ConsoleOutOfBandBuilder : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal ConsoleOutOfBandBuilder()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      string content = (string) parseState.GetInput(2);
      return (object) new MIAst.OutOfBandRecord._Console(content);
    }
  }

  /// <summary>
  /// Production 54, one of the three NONTERM_StreamRecord alternatives (52 to 54). Each returns its
  /// first symbol unchanged, and the cast to OutOfBandRecord only checks the type.
  /// </summary>
  [System.Serializable]
  internal class OutOfBandPassthroughFirst : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal OutOfBandPassthroughFirst()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) (MIAst.OutOfBandRecord) parseState.GetInput(1);
    }
  }

  /// <summary>
  /// Production 53, the same pass-through as production 54. Keeping a separate class per production
  /// keeps the reduction array indexed one to one by production number even where bodies are
  /// identical.
  /// </summary>
  [System.Serializable]
  internal class OutOfBandPassthroughSecond : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal OutOfBandPassthroughSecond()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) (MIAst.OutOfBandRecord) parseState.GetInput(1);
    }
  }

  /// <summary>
  /// Production 52. Because it only returns symbol 1, the StreamRecord value is the very object
  /// that the console, target or log reduction created.
  /// </summary>
  [System.Serializable]
  internal class OutOfBandPassthroughThird : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal OutOfBandPassthroughThird()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) (MIAst.OutOfBandRecord) parseState.GetInput(1);
    }
  }

  /// <summary>
  /// Production 51, a NONTERM_AsyncOutput alternative. Position 3 holds a list of name/value pairs.
  /// When the ResultList rules (TupleListSingleton, TupleListPrepend) built it, the newest pair is
  /// first. MapModule.of_list turns the list into a Map keyed by name.
  /// </summary>
  [System.Serializable]
  internal class LibraryUnloadedWithResults : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal LibraryUnloadedWithResults()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      // of_list adds pairs left to right, and a later add replaces an earlier one, so the pair
      // that came first in the input wins. For input a=1,a=2 the list is [(a,2); (a,1)] and the
      // map keeps a=1.
      FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>> fsharpList = (FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>>) parseState.GetInput(3);
      return (object) new MIAst.OutOfBandRecord._LibraryUnloaded(MapModule.of_list<string, MIAst.Value>(fsharpList));
    }
  }

  /// <summary>
  /// Production 50. This variant has no result list: it reads no symbols and builds the same
  /// _LibraryUnloaded case from an empty map. Consumers receive an empty Map rather than null and
  /// need not tell the two productions apart.
  /// </summary>
  [System.Serializable]
  internal class LibraryUnloadedEmpty : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal LibraryUnloadedEmpty()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) new MIAst.OutOfBandRecord._LibraryUnloaded(MapModule.of_list<string, MIAst.Value>(FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>>.get_uniq_Empty()));
    }
  }

  /// <summary>
  /// Production 49. Map keys are ordered by F# structural comparison, which for strings is ordinal,
  /// so iterating the map lists keys in ordinal order rather than input order. For keys "b", "Z",
  /// "a" the order is "Z", "a", "b".
  /// </summary>
  [System.Serializable]
  internal class LibraryLoadedWithResults : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal LibraryLoadedWithResults()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>> fsharpList = (FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>>) parseState.GetInput(3);
      return (object) new MIAst.OutOfBandRecord._LibraryLoaded(MapModule.of_list<string, MIAst.Value>(fsharpList));
    }
  }

  /// <summary>
  /// Production 48. The empty list goes through of_list like the list in production 49, so the
  /// empty result has the same Map type and comparer as a filled one.
  /// </summary>
  [System.Serializable]
  internal class LibraryLoadedEmpty : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal LibraryLoadedEmpty()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) new MIAst.OutOfBandRecord._LibraryLoaded(MapModule.of_list<string, MIAst.Value>(FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>>.get_uniq_Empty()));
    }
  }

  /// <summary>
  /// Production 47. Position 3 must be an FSharpList of Tuple&lt;string, MIAst.Value&gt;. A list
  /// with another element type fails the cast with InvalidCastException, because generic class
  /// types are not covariant.
  /// </summary>
  [System.Serializable]
  internal class ThreadGroupExitedWithResults : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal ThreadGroupExitedWithResults()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>> fsharpList = (FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>>) parseState.GetInput(3);
      return (object) new MIAst.OutOfBandRecord._ThreadGroupExited(MapModule.of_list<string, MIAst.Value>(fsharpList));
    }
  }

  /// <summary>
  /// Production 46. No symbol is read, so the keyword and punctuation positions of this rule, whose
  /// stored data is null, are never touched.
  /// </summary>
  [System.Serializable]
  internal class ThreadGroupExitedEmpty : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal ThreadGroupExitedEmpty()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) new MIAst.OutOfBandRecord._ThreadGroupExited(MapModule.of_list<string, MIAst.Value>(FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>>.get_uniq_Empty()));
    }
  }

  /// <summary>
  /// Production 45. Only the map is kept, so neither the original pair order nor any duplicate
  /// pairs survive into OutOfBandRecord._ThreadGroupCreated.
  /// </summary>
  [System.Serializable]
  internal class ThreadGroupCreatedWithResults : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal ThreadGroupCreatedWithResults()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>> fsharpList = (FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>>) parseState.GetInput(3);
      return (object) new MIAst.OutOfBandRecord._ThreadGroupCreated(MapModule.of_list<string, MIAst.Value>(fsharpList));
    }
  }

  /// <summary>
  /// Production 44, the empty-map partner of production 45. Both alternatives end in
  /// _ThreadGroupCreated and differ only in whether the map has entries.
  /// </summary>
  [System.Serializable]
  internal class ThreadGroupCreatedEmpty : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal ThreadGroupCreatedEmpty()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) new MIAst.OutOfBandRecord._ThreadGroupCreated(MapModule.of_list<string, MIAst.Value>(FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>>.get_uniq_Empty()));
    }
  }

  /// <summary>
  /// Production 43 builds OutOfBandRecord._RunningAsync. This out-of-band case is distinct from the
  /// ResultRecord Running returned by production 10, so a running notice and a running result reach
  /// consumers as different MIOutput shapes.
  /// </summary>
  [System.Serializable]
  internal class RunningAsyncWithResults : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal RunningAsyncWithResults()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>> fsharpList = (FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>>) parseState.GetInput(3);
      return (object) new MIAst.OutOfBandRecord._RunningAsync(MapModule.of_list<string, MIAst.Value>(fsharpList));
    }
  }

  /// <summary>
  /// Production 42. This is the empty-map form of _RunningAsync; a consumer checking for a key gets
  /// a miss rather than an error from a missing map.
  /// </summary>
  [System.Serializable]
  internal class RunningAsyncEmpty : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal RunningAsyncEmpty()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) new MIAst.OutOfBandRecord._RunningAsync(MapModule.of_list<string, MIAst.Value>(FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>>.get_uniq_Empty()));
    }
  }

  /// <summary>
  /// Production 41. Indexing the resulting Map directly with a name it lacks raises
  /// KeyNotFoundException, while Map.tryFind returns None. Consumers that expect optional fields
  /// should use the latter.
  /// </summary>
  [System.Serializable]
  internal class ThreadExitedWithResults : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal ThreadExitedWithResults()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>> fsharpList = (FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>>) parseState.GetInput(3);
      return (object) new MIAst.OutOfBandRecord._ThreadExited(MapModule.of_list<string, MIAst.Value>(fsharpList));
    }
  }

  /// <summary>
  /// Production 40. The map is empty, so its count is 0 and Map.isEmpty is true.
  /// </summary>
  [System.Serializable]
  internal class ThreadExitedEmpty : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal ThreadExitedEmpty()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) new MIAst.OutOfBandRecord._ThreadExited(MapModule.of_list<string, MIAst.Value>(FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>>.get_uniq_Empty()));
    }
  }

  /// <summary>
  /// Production 39. of_list inserts each pair into a balanced tree, so building the map takes O(n
  /// log n) time for n pairs.
  /// </summary>
  [System.Serializable]
  internal class ThreadCreatedWithResults : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal ThreadCreatedWithResults()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>> fsharpList = (FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>>) parseState.GetInput(3);
      return (object) new MIAst.OutOfBandRecord._ThreadCreated(MapModule.of_list<string, MIAst.Value>(fsharpList));
    }
  }

  /// <summary>
  /// Production 38, the empty form of _ThreadCreated. It needs no list, so it does not depend on
  /// the ResultList reductions at all.
  /// </summary>
  [System.Serializable]
  internal class ThreadCreatedEmpty : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal ThreadCreatedEmpty()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) new MIAst.OutOfBandRecord._ThreadCreated(MapModule.of_list<string, MIAst.Value>(FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>>.get_uniq_Empty()));
    }
  }

  /// <summary>
  /// Production 37. The map's values are MIAst.Value trees, so nested tuples and lists keep the
  /// shape built by productions 17 to 27. Only the top level of pairs becomes a map here.
  /// </summary>
  [System.Serializable]
  internal class StoppedWithResults : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal StoppedWithResults()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      // For results a="1",b=[...] the list arrives as [(b,...); (a,...)]. The map then holds keys
      // a and b, enumerated in ordinal order a then b.
      FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>> fsharpList = (FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>>) parseState.GetInput(3);
      return (object) new MIAst.OutOfBandRecord._Stopped(MapModule.of_list<string, MIAst.Value>(fsharpList));
    }
  }

  /// <summary>
  /// Production 36, the empty-map _Stopped record.
  /// </summary>
  [System.Serializable]
  internal class StoppedEmpty : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal StoppedEmpty()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) new MIAst.OutOfBandRecord._Stopped(MapModule.of_list<string, MIAst.Value>(FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>>.get_uniq_Empty()));
    }
  }

  /// <summary>
  /// Production 35, the single NONTERM_NotifyAsyncOutput rule. Its second symbol is an
  /// OutOfBandRecord, such as one built by the AsyncOutput reductions (36 to 51). The first
  /// symbol's data is not read.
  /// </summary>
  [System.Serializable]
  internal class OutOfBandPassthroughIndexTwo : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal OutOfBandPassthroughIndexTwo()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) (MIAst.OutOfBandRecord) parseState.GetInput(2);
    }
  }

  /// <summary>
  /// Production 34, NONTERM_StatusAsyncOutput. It reads the same position as production 35, so
  /// status and notify outputs yield OutOfBandRecord values of the same kind. Which of the two
  /// rules matched is not recorded.
  /// </summary>
  [System.Serializable]
  internal class OutOfBandPassthroughIndexTwoAlt : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal OutOfBandPassthroughIndexTwoAlt()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) (MIAst.OutOfBandRecord) parseState.GetInput(2);
    }
  }

  /// <summary>
  /// Production 33, NONTERM_ExecAsyncOutput. Like 34 and 35, it drops its leading symbol and
  /// returns the record at position 2 unchanged.
  /// </summary>
  [System.Serializable]
  internal class OutOfBandPassthroughIndexTwoBis : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal OutOfBandPassthroughIndexTwoBis()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) (MIAst.OutOfBandRecord) parseState.GetInput(2);
    }
  }

  /// <summary>
  /// Production 32, one of the three NONTERM_AsyncRecord alternatives (30 to 32). Each returns its
  /// first symbol unchanged, typically the record from the exec, status or notify rule.
  /// </summary>
  [System.Serializable]
  internal class OutOfBandPassthroughIndexOne : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal OutOfBandPassthroughIndexOne()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) (MIAst.OutOfBandRecord) parseState.GetInput(1);
    }
  }

  /// <summary>
  /// Production 31, a pass-through AsyncRecord alternative. Its value is the same object the inner
  /// rule returned.
  /// </summary>
  [System.Serializable]
  internal class OutOfBandPassthroughIndexOneAlt : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal OutOfBandPassthroughIndexOneAlt()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) (MIAst.OutOfBandRecord) parseState.GetInput(1);
    }
  }

  /// <summary>
  /// Production 30, the first AsyncRecord alternative by index.
  /// </summary>
  [System.Serializable]
  internal class OutOfBandPassthroughIndexOneBis : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal OutOfBandPassthroughIndexOneBis()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) (MIAst.OutOfBandRecord) parseState.GetInput(1);
    }
  }

  /// <summary>
  /// Production 29, one of the two NONTERM_OutOfBandRecord alternatives. Its first symbol is
  /// already an OutOfBandRecord, so no wrapping happens until OutOfBandMIOutput.
  /// </summary>
  [System.Serializable]
  internal class OutOfBandPassthroughIndexOneTris : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal OutOfBandPassthroughIndexOneTris()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) (MIAst.OutOfBandRecord) parseState.GetInput(1);
    }
  }

  /// <summary>
  /// Production 28, the other OutOfBandRecord alternative, which also returns position 1 unchanged.
  /// </summary>
  [System.Serializable]
  internal class OutOfBandPassthroughIndexOneQuad : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal OutOfBandPassthroughIndexOneQuad()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) (MIAst.OutOfBandRecord) parseState.GetInput(1);
    }
  }

  /// <summary>
  /// Production 27, the left-recursive NONTERM_ValueList step. Position 1 holds the list so far and
  /// position 3 the next value. Consing the new value onto the front costs constant time, whereas
  /// appending would copy the list at every step. The list therefore comes out newest first, and
  /// ValueListFromReversed restores input order.
  /// </summary>
  [System.Serializable]
  internal class ValueListPrepend : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal ValueListPrepend()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      // For values v1, v2, v3: production 26 gives [v1], then this step gives [v2; v1] and then
      // [v3; v2; v1].
      FSharpList<MIAst.Value> fsharpList = (FSharpList<MIAst.Value>) parseState.GetInput(1);
      MIAst.Value head = (MIAst.Value) parseState.GetInput(3);
      return (object) new FSharpList<MIAst.Value>._Cons(head, fsharpList);
    }
  }

  /// <summary>
  /// Production 26 starts a ValueList with the one value at position 1, consed onto the empty list.
  /// </summary>
  [System.Serializable]
  internal class ValueListSingleton : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal ValueListSingleton()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      MIAst.Value head = (MIAst.Value) parseState.GetInput(1);
      return (object) new FSharpList<MIAst.Value>._Cons(head, FSharpList<MIAst.Value>.get_uniq_Empty());
    }
  }

  /// <summary>
  /// Production 25, an NONTERM_RVList alternative. The list at position 2 is reversed once, so [v3;
  /// v2; v1] becomes [v1; v2; v3]. It is then wrapped as Value._ValueList in input order.
  /// </summary>
  [System.Serializable]
  internal class ValueListFromReversed : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal ValueListFromReversed()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      FSharpList<MIAst.Value> fsharpList = (FSharpList<MIAst.Value>) parseState.GetInput(2);
      return (object) new MIAst.Value._ValueList(ListModule.rev<MIAst.Value>(fsharpList));
    }
  }

  /// <summary>
  /// Production 24, an RVList made of name/value pairs read from position 2. The list becomes a
  /// _ResultList through MIAst.MultimapOfList rather than MapModule.of_list. If productions 13 and
  /// 14 built it, the list is still newest pair first when passed on.
  /// </summary>
  [System.Serializable]
  internal class ResultListFromMultimap : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal ResultListFromMultimap()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>> fsharpList = (FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>>) parseState.GetInput(2);
      return (object) new MIAst.Value._ResultList(MIAst.MultimapOfList(fsharpList));
    }
  }

  /// <summary>
  /// Production 23. An RVList with no elements becomes an empty _ValueList, not an empty
  /// _ResultList, so an empty list always reaches consumers as a value list.
  /// </summary>
  [System.Serializable]
  internal class EmptyValueList : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal EmptyValueList()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) new MIAst.Value._ValueList(FSharpList<MIAst.Value>.get_uniq_Empty());
    }
  }

  /// <summary>
  /// Production 22, an NONTERM_Tuple alternative. The pair list at position 2 becomes a plain Map
  /// inside Value._ResultList, so duplicate names keep only the first occurrence, unlike production
  /// 24, which uses MultimapOfList.
  /// </summary>
  [System.Serializable]
  internal class ResultListFromMap : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal ResultListFromMap()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>> fsharpList = (FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>>) parseState.GetInput(2);
      return (object) new MIAst.Value._ResultList(MapModule.of_list<string, MIAst.Value>(fsharpList));
    }
  }

  /// <summary>
  /// Production 21, the empty Tuple. It gives a _ResultList over an empty map, the counterpart of
  /// production 23's empty _ValueList.
  /// </summary>
  [System.Serializable]
  internal class EmptyResultList : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal EmptyResultList()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) new MIAst.Value._ResultList(MapModule.of_list<string, MIAst.Value>(FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>>.get_uniq_Empty()));
    }
  }

  /// <summary>
  /// Production 20, NONTERM_Const. The string at position 1 is wrapped as Value._Const without any
  /// conversion, so numbers stay in their textual form.
  /// </summary>
  [System.Serializable]
  internal class ConstValue : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal ConstValue()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      string str = (string) parseState.GetInput(1);
      return (object) new MIAst.Value._Const(str);
    }
  }

  /// <summary>
  /// Production 19, one of three NONTERM_Value alternatives (17 to 19). It returns the Value
  /// already built for its only meaningful symbol.
  /// </summary>
  [System.Serializable]
  internal class ValuePassthrough : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal ValuePassthrough()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) (MIAst.Value) parseState.GetInput(1);
    }
  }

  /// <summary>
  /// Production 18, a Value pass-through for another alternative; the object is returned unchanged.
  /// </summary>
  [System.Serializable]
  internal class ValuePassthroughAlt : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal ValuePassthroughAlt()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) (MIAst.Value) parseState.GetInput(1);
    }
  }

  /// <summary>
  /// Production 17, the first Value alternative. Like 18 and 19, it adds no wrapping of its own.
  /// </summary>
  [System.Serializable]
  internal class ValuePassthroughBis : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal ValuePassthroughBis()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) (MIAst.Value) parseState.GetInput(1);
    }
  }

  /// <summary>
  /// Production 16, NONTERM_Variable. It returns the name string at position 1, which TupleBuilder
  /// then reads as the pair's key.
  /// </summary>
  [System.Serializable]
  internal class StringPassthrough : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal StringPassthrough()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) (string) parseState.GetInput(1);
    }
  }

  /// <summary>
  /// Production 15, NONTERM_Result. The name at position 1 and the value at position 3 form one
  /// pair; position 2 is not read. For name "x" with a constant "1", the result is ("x", Const
  /// "1").
  /// </summary>
  [System.Serializable]
  internal class TupleBuilder : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal TupleBuilder()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      string name = (string) parseState.GetInput(1);
      MIAst.Value data = (MIAst.Value) parseState.GetInput(3);
      return (object) new Microsoft.FSharp.Core.Tuple<string, MIAst.Value>(name, data);
    }
  }

  /// <summary>
  /// Production 14, the left-recursive NONTERM_ResultList step. The list so far is at position 1
  /// and the next pair at position 3. The pair is consed onto the front, so the list is newest
  /// first, and duplicates are left for the later of_list or MultimapOfList to resolve.
  /// </summary>
  [System.Serializable]
  internal class TupleListPrepend : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal TupleListPrepend()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      // For pairs p1, p2, p3: production 13 gives [p1], then this step gives [p2; p1] and then
      // [p3; p2; p1]. No reversal follows before the map is built.
      FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>> head1 = (FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>>) parseState.GetInput(1);
      Microsoft.FSharp.Core.Tuple<string, MIAst.Value> head = (Microsoft.FSharp.Core.Tuple<string, MIAst.Value>) parseState.GetInput(3);
      return (object) new FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>>._Cons(head, head1);
    }
  }

  /// <summary>
  /// Production 13 starts a ResultList with the single pair at position 1.
  /// </summary>
  [System.Serializable]
  internal class TupleListSingleton : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal TupleListSingleton()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      Microsoft.FSharp.Core.Tuple<string, MIAst.Value> head = (Microsoft.FSharp.Core.Tuple<string, MIAst.Value>) parseState.GetInput(1);
      return (object) new FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>>._Cons(head, FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>>.get_uniq_Empty());
    }
  }

  /// <summary>
  /// Production 12, a NONTERM_ResultRecord alternative. It returns MIAst.ResultRecord's Exit case
  /// and reads no symbols.
  /// </summary>
  [System.Serializable]
  internal class ExitResultRecord : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal ExitResultRecord()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) MIAst.ResultRecord.get_uniq_Exit();
    }
  }

  /// <summary>
  /// Production 11 returns the Connected result case; nothing from the input is kept.
  /// </summary>
  [System.Serializable]
  internal class ConnectedResultRecord : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal ConnectedResultRecord()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) MIAst.ResultRecord.get_uniq_Connected();
    }
  }

  /// <summary>
  /// Production 10 returns the ResultRecord Running case. This differs from the out-of-band
  /// _RunningAsync built by productions 42 and 43.
  /// </summary>
  [System.Serializable]
  internal class RunningResultRecord : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal RunningResultRecord()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) MIAst.ResultRecord.get_uniq_Running();
    }
  }

  /// <summary>
  /// Production 9. The pair list at position 4 is turned into the _Error message through the list's
  /// ToString, so consumers receive one string rather than a map of fields.
  /// </summary>
  [System.Serializable]
  internal class ErrorResultWithList : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal ErrorResultWithList()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>> fsharpList = (FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>>) parseState.GetInput(4);
      return (object) new MIAst.ResultRecord._Error(fsharpList.ToString());
    }
  }

  /// <summary>
  /// Production 8. The string at position 4 becomes the _Error message as is.
  /// </summary>
  [System.Serializable]
  internal class ErrorResultWithMessage : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal ErrorResultWithMessage()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      string msg = (string) parseState.GetInput(4);
      return (object) new MIAst.ResultRecord._Error(msg);
    }
  }

  /// <summary>
  /// Production 7. The pair list at position 4 becomes the map of a _Done result, with the first
  /// occurrence of a duplicate name winning, as in the async records.
  /// </summary>
  [System.Serializable]
  internal class DoneResultWithList : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal DoneResultWithList()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>> fsharpList = (FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>>) parseState.GetInput(4);
      return (object) new MIAst.ResultRecord._Done(MapModule.of_list<string, MIAst.Value>(fsharpList));
    }
  }

  /// <summary>
  /// Production 6. A done result with no result list gets an empty map rather than null, so lookups
  /// behave the same as for production 7.
  /// </summary>
  [System.Serializable]
  internal class DoneResultEmpty : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal DoneResultEmpty()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) new MIAst.ResultRecord._Done(MapModule.of_list<string, MIAst.Value>(FSharpList<Microsoft.FSharp.Core.Tuple<string, MIAst.Value>>.get_uniq_Empty()));
    }
  }

  /// <summary>
  /// Production 5, an NONTERM_MIOutputSymbol alternative. It returns MIOutput's NullRecord case
  /// without reading any symbol.
  /// </summary>
  [System.Serializable]
  internal class NullMIOutput : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal NullMIOutput()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) MIAst.MIOutput.get_uniq_NullRecord();
    }
  }

  /// <summary>
  /// Production 4, a second MIOutputSymbol alternative that also yields NullRecord, so consumers
  /// cannot tell which of productions 4 and 5 matched.
  /// </summary>
  [System.Serializable]
  internal class NullMIOutputAlt : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal NullMIOutputAlt()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) MIAst.MIOutput.get_uniq_NullRecord();
    }
  }

  /// <summary>
  /// Production 3 wraps the ResultRecord at position 1 in MIOutput._Result.
  /// </summary>
  [System.Serializable]
  internal class ResultMIOutput : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal ResultMIOutput()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      MIAst.ResultRecord resultRecord = (MIAst.ResultRecord) parseState.GetInput(1);
      return (object) new MIAst.MIOutput._Result(resultRecord);
    }
  }

  /// <summary>
  /// Production 2 wraps the OutOfBandRecord at position 1 in MIOutput._OutOfBand.
  /// </summary>
  [System.Serializable]
  internal class OutOfBandMIOutput : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal OutOfBandMIOutput()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      MIAst.OutOfBandRecord outOfBandRecord = (MIAst.OutOfBandRecord) parseState.GetInput(1);
      return (object) new MIAst.MIOutput._OutOfBand(outOfBandRecord);
    }
  }

  /// <summary>
  /// Production 1, NONTERM_start. It returns the MIOutput built for its first symbol unchanged.
  /// </summary>
  [System.Serializable]
  internal class MIOutputPassthrough : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal MIOutputPassthrough()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return (object) (MIAst.MIOutput) parseState.GetInput(1);
    }
  }

  /// <summary>
  /// Production 0, the augmented start rule. Instead of returning a value, it throws
  /// AcceptException carrying the MIOutput at position 1, which the interpreter takes as the end of
  /// a successful parse.
  /// </summary>
  [System.Serializable]
  internal class AcceptMIOutput : FastFunc<Microsoft.FSharp.Text.Parsing.IParseState, object>
  {
    internal AcceptMIOutput()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      // The value read here is exactly what start returns after its cast, so it must be an
      // MIAst.MIOutput or that cast fails.
      MIAst.MIOutput mIRecord = (MIAst.MIOutput) parseState.GetInput(1);
      throw new Microsoft.FSharp.Text.Parsing.AcceptException((object) mIRecord);
    }
  }
}
