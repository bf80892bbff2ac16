/*
 * Defines Lang, a closed set of six target-language values stored as a sealed class whose only
 * state is an integer tag. Each case is reached through a static property that returns one shared
 * cached instance, and the Is* properties test the tag. Equality, hashing and ordering all depend
 * on the tag alone, so order follows the numbers in Tags. ToString and the debugger display both
 * produce their text with the F# printf formatter.
 */
namespace ValriVo.Tools;

using System;
using System.Collections;
using System.Diagnostics;
using Microsoft.FSharp.Core;

[CompilationMapping(SourceConstructFlags.Module)]
public static class Fable
{
    [RequireQualifiedAccess]
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class FableModule
    {
        [Serializable]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public sealed class Lang : IEquatable<Fable.FableModule.Lang>, IStructuralEquatable, IComparable<Fable.FableModule.Lang>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Tag values run from 0 to 5 and feed straight into ordering and hash codes, so
            /// renumbering a case changes how values sort and hash.
            /// </summary>
            public static class Tags
            {
                public const int JavaScript = 0;
                public const int TypeScript = 1;
                public const int Python = 2;
                public const int Rust = 3;
                public const int PHP = 4;
                public const int Dart = 5;
            }

            /// <summary>
            /// Sole piece of state: every comparison, hash and Is* check reads this value, through
            /// the Tag property or directly.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly int _tag;

            /// <summary>
            /// One instance per case is created when the type initializes, and the case properties
            /// return these, so callers normally share a single object for each case.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly Fable.FableModule.Lang _unique_JavaScript = new Fable.FableModule.Lang(
                Tags.JavaScript);

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly Fable.FableModule.Lang _unique_TypeScript = new Fable.FableModule.Lang(
                Tags.TypeScript);

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly Fable.FableModule.Lang _unique_Python = new Fable.FableModule.Lang(
                Tags.Python);

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly Fable.FableModule.Lang _unique_Rust = new Fable.FableModule.Lang(
                Tags.Rust);

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly Fable.FableModule.Lang _unique_PHP = new Fable.FableModule.Lang(
                Tags.PHP);

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly Fable.FableModule.Lang _unique_Dart = new Fable.FableModule.Lang(
                Tags.Dart);

            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            public static Fable.FableModule.Lang JavaScript
            {
                get
                {
                    return Fable.FableModule.Lang._unique_JavaScript;
                }
            }

            public bool IsJavaScript => this.Tag == Tags.JavaScript;

            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            public static Fable.FableModule.Lang TypeScript => Fable.FableModule.Lang._unique_TypeScript;

            public bool IsTypeScript => this.Tag == Tags.TypeScript;

            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            public static Fable.FableModule.Lang Python => Fable.FableModule.Lang._unique_Python;

            public bool IsPython => this.Tag == Tags.Python;

            [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
            public static Fable.FableModule.Lang Rust => Fable.FableModule.Lang._unique_Rust;

            public bool IsRust => this.Tag == Tags.Rust;

            [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
            public static Fable.FableModule.Lang PHP => Fable.FableModule.Lang._unique_PHP;

            public bool IsPHP => this.Tag == Tags.PHP;

            [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
            public static Fable.FableModule.Lang Dart => Fable.FableModule.Lang._unique_Dart;

            public bool IsDart => this.Tag == Tags.Dart;

            public int Tag => this._tag;

            /// <summary>
            /// Any other instance built inside the assembly with an existing tag still equals the
            /// cached one under Equals, because only tags are compared, but it would not be the
            /// same reference.
            /// </summary>
            internal Lang(int _tag)
            {
                this._tag = _tag;
            }

            /// <summary>
            /// Backs the DebuggerDisplay attribute, and the nq in that attribute drops the
            /// surrounding quotes from the string shown.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal object __DebugDisplay() =>
                ExtraTopLevelOperators.PrintFormatToString(
                    new PrintfFormat<FSharpFunc<Fable.FableModule.Lang, string>, Unit, string, string, string>(
                        "%+0.8A")).Invoke(this);

            public override string ToString() =>
                ExtraTopLevelOperators.PrintFormatToString(
                    new PrintfFormat<FSharpFunc<Fable.FableModule.Lang, string>, Unit, string, string,
                        Fable.FableModule.Lang>("%+A")).Invoke(this);

            /// <summary>
            /// A null argument sorts below any instance. Otherwise the result is the tag
            /// difference: Python (2) against JavaScript (0) gives 2, so Python sorts after
            /// JavaScript.
            /// </summary>
            public int CompareTo(Fable.FableModule.Lang obj)
            {
                if (this == null)
                {
                    return obj == null ? 0 : -1;
                }

                if (obj == null)
                {
                    return 1;
                }

                return this._tag == obj._tag ? 0 : this._tag - obj._tag;
            }

            /// <summary>
            /// The cast throws InvalidCastException for an object of another type, while null casts
            /// cleanly and yields 1 from the typed overload.
            /// </summary>
            public int CompareTo(object obj) => this.CompareTo((Fable.FableModule.Lang)obj);

            /// <summary>
            /// The supplied comparer is never consulted, so the result matches the typed CompareTo
            /// for every input.
            /// </summary>
            public int CompareTo(
                object obj,
                System.Collections.IComparer comp)
            {
                Fable.FableModule.Lang other = (Fable.FableModule.Lang)obj;
                if (this == null)
                {
                    return other != null ? -1 : 0;
                }

                if (other == null)
                {
                    return 1;
                }

                return this._tag == other._tag ? 0 : this._tag - other._tag;
            }

            /// <summary>
            /// The hash is the tag itself, so Rust hashes to 3. The comparer argument is ignored.
            /// </summary>
            public int GetHashCode(
                System.Collections.IEqualityComparer comp)
            {
                return !(this == null) ? this._tag : 0;
            }

            /// <summary>
            /// Routes through the comparer overload so that both hashing entry points return the
            /// same value, which keeps hashing consistent with tag-based Equals.
            /// </summary>
            public sealed override int GetHashCode() =>
                this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);

            /// <summary>
            /// The comparer is unused, and two non-null values are equal exactly when their tags
            /// match.
            /// </summary>
            public bool Equals(Fable.FableModule.Lang obj, System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                {
                    return !(obj != null);
                }

                if (obj == null)
                {
                    return false;
                }

                return this._tag == obj._tag;
            }

            /// <summary>
            /// Uses an as-cast, so null or a value of another type gives false instead of an
            /// exception.
            /// </summary>
            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            {
                Fable.FableModule.Lang other = obj as Fable.FableModule.Lang;
                return other != null && this.Equals(other, comp);
            }

            /// <summary>
            /// Same tag test as the comparer overload. A null argument is unequal to any instance.
            /// </summary>
            public bool Equals(Fable.FableModule.Lang obj)
            {
                if (this == null)
                {
                    return obj == null;
                }

                if (obj == null)
                {
                    return false;
                }

                return this._tag == obj._tag;
            }

            /// <summary>
            /// Unlike CompareTo(object), which throws on a foreign type, this returns false for a
            /// non-Lang argument.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                Fable.FableModule.Lang other = obj as Fable.FableModule.Lang;
                return other != null && this.Equals(other);
            }
        }
    }
}
