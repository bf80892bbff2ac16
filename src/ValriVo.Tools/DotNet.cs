/*
 * Models a build configuration as one of three cases: Debug, Release, or a Custom case that
 * carries a string. The base constructor is internal, so outside code cannot add cases. Debug and
 * Release are shared singletons, while NewCustom allocates a new instance on every call. Tag
 * numbers the cases 0, 1 and 2, and ordering, equality and hashing all start from it; only Custom
 * values go on to look at their strings.
 */
#nullable enable
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace ValriVo.Tools
{
    public static class DotNet
    {
        [Serializable]
        [RequireQualifiedAccess]
        public abstract class Configuration : IEquatable<Configuration>, IStructuralEquatable, IComparable<Configuration>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Both instances are created once, so every Debug or Release value is the same object.
            /// </summary>
            private static readonly Configuration debugInstance = new DebugCase();
            private static readonly Configuration releaseInstance = new ReleaseCase();

            internal Configuration()
            {
            }

            public static Configuration Debug => debugInstance;

            public bool IsDebug => this is DebugCase;

            public static Configuration Release => releaseInstance;

            public bool IsRelease => this is ReleaseCase;

            /// <summary>
            /// The item may be null; ToString, equality and hashing each handle that case.
            /// </summary>
            public static Configuration NewCustom(string item) => new Custom(item);

            public bool IsCustom => this is Custom;

            public int Tag
            {
                get
                {
                    // Custom is checked first, and anything that is neither Custom nor ReleaseCase
                    // reports 0, the Debug tag.
                    if (this is Custom)
                    {
                        return 2;
                    }
                    if (this is ReleaseCase)
                    {
                        return 1;
                    }
                    return 0;
                }
            }

            public override string ToString()
            {
                if (this is Custom custom)
                {
                    // An item abc prints as Custom "abc" with quotes, while a null item prints
                    // without quotes.
                    return custom.Item == null ? "Custom null" : "Custom \"" + custom.Item + "\"";
                }
                return this is ReleaseCase ? "Release" : "Debug";
            }

            public int CompareTo(Configuration? obj)
            {
                if (obj is null)
                {
                    return 1;
                }
                int thisTag = Tag;
                int otherTag = obj.Tag;
                if (thisTag != otherTag)
                {
                    // Values of different cases order by tag, so Debug < Release < Custom; Release
                    // against Custom gives 1 - 2 = -1.
                    return thisTag - otherTag;
                }
                if (this is Custom thisCustom)
                {
                    // The cast cannot fail because equal tags mean obj is also Custom; ordinal
                    // comparison orders strings by character code.
                    return string.CompareOrdinal(thisCustom.Item, ((Custom)obj).Item);
                }
                return 0;
            }

            public int CompareTo(object? obj)
            {
                // A non-null argument that is not a Configuration makes this cast throw
                // InvalidCastException.
                return CompareTo((Configuration?)obj);
            }

            public int CompareTo(object? obj, IComparer comp)
            {
                // The supplied comparer is ignored, so structural comparison gives the same result
                // as CompareTo.
                return CompareTo((Configuration?)obj);
            }

            public int GetHashCode(IEqualityComparer comp)
            {
                if (this is Custom custom)
                {
                    int tag = 2;
                    int itemHash = custom.Item == null ? 0 : custom.Item.GetHashCode();
                    // With tag 2, (2 << 6) + (2 >> 2) is 128 + 0, so the result is the constant
                    // plus the string hash plus 128, wrapping on overflow.
                    return -1640531527 + (itemHash + ((tag << 6) + (tag >> 2)));
                }
                // Debug hashes to 0 and Release to 1, which matches Equals treating all values of
                // either case as equal.
                return Tag;
            }

            public sealed override int GetHashCode()
            {
                // This goes through the comparer overload, which never uses its comparer, so both
                // hash paths agree.
                return GetHashCode(StructuralComparisons.StructuralEqualityComparer);
            }

            public bool Equals(Configuration? obj, IEqualityComparer comp)
            {
                return Equals(obj);
            }

            public bool Equals(object? obj, IEqualityComparer comp)
            {
                return obj is Configuration other && Equals(other, comp);
            }

            public bool Equals(Configuration? obj)
            {
                if (obj is null)
                {
                    return false;
                }
                if (Tag != obj.Tag)
                {
                    return false;
                }
                if (this is Custom thisCustom)
                {
                    // The comparison is ordinal and case-sensitive, and two null items count as
                    // equal.
                    return string.Equals(thisCustom.Item, ((Custom)obj).Item);
                }
                return true;
            }

            public sealed override bool Equals(object? obj)
            {
                return obj is Configuration other && Equals(other);
            }

            [Serializable]
            internal class DebugCase : Configuration
            {
                internal DebugCase()
                {
                }
            }

            [Serializable]
            internal class ReleaseCase : Configuration
            {
                internal ReleaseCase()
                {
                }
            }

            [Serializable]
            public class Custom : Configuration
            {
                internal readonly string item;

                internal Custom(string item)
                {
                    this.item = item;
                }

                public string Item => item;
            }
        }
    }
}
