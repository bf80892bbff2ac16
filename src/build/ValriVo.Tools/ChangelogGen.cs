/*
 * Models a changelog outcome as a closed set of three cases: a new version string, an error
 * message, or no version bump. Internal constructors leave the public factory members as the way
 * to create results from outside the assembly, and the no-bump case is served as one shared
 * instance. Equality, hashing and ordering are structural: the case tag decides first, then the
 * carried string by ordinal comparison.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ValriVo.Tools;

/// <summary>
/// Contains changelog generation tools.
/// </summary>
public static class ChangelogGen
{
    /// <summary>
    /// Represents one of the three possible changelog outcomes.
    /// </summary>
    [Serializable]
    public abstract class ChangelogGenResult : IEquatable<ChangelogGenResult>, IStructuralEquatable, IComparable<ChangelogGenResult>, IComparable, IStructuralComparable
    {
        private const int HashSeed = -1640531527;

        /// <summary>
        /// Every NoVersionBump call returns this one instance, though separate no-bump instances
        /// still compare equal because their tags match.
        /// </summary>
        private static readonly ChangelogGenResult UniqueNoVersionBump = new NoVersionBumpCase();

        internal ChangelogGenResult()
        {
        }

        public static ChangelogGenResult NewNewVersion(string item) => new NewVersion(item);

        public bool IsNewVersion => this is NewVersion;

        public static ChangelogGenResult NewError(string item) => new Error(item);

        public bool IsError => this is Error;

        public static ChangelogGenResult NoVersionBump => UniqueNoVersionBump;

        public bool IsNoVersionBump => this is NoVersionBumpCase;

        /// <summary>
        /// Fixes the order of the cases for comparison: NewVersion 0, Error 1, NoVersionBump 2; any
        /// other subclass falls to 0.
        /// </summary>
        public int Tag => this switch
        {
            NoVersionBumpCase => 2,
            Error => 1,
            _ => 0
        };

        public override string ToString() => this switch
        {
            NewVersion newVersion => $"NewVersion {Quote(newVersion.Item)}",
            Error error => $"Error {Quote(error.Item)}",
            _ => "NoVersionBump"
        };

        /// <summary>
        /// Null items print as bare null, and other values are wrapped in double quotes without
        /// escaping, e.g. NewVersion "1.2.0".
        /// </summary>
        private static string Quote(string value) => value is null ? "null" : $"\"{value}\"";

        public int CompareTo(ChangelogGenResult obj)
        {
            // A null argument sorts before this, so any non-null result compares greater.
            if (obj is null)
            {
                return 1;
            }

            int thisTag = Tag;
            int otherTag = obj.Tag;
            if (thisTag != otherTag)
            {
                // Different cases order by tag alone, e.g. NewVersion against Error gives 0 - 1 =
                // -1.
                return thisTag - otherTag;
            }

            return (this, obj) switch
            {
                (NewVersion left, NewVersion right) => string.CompareOrdinal(left.Item, right.Item),
                (Error left, Error right) => string.CompareOrdinal(left.Item, right.Item),
                _ => 0
            };
        }

        /// <summary>
        /// A non-null argument of another type fails the cast and throws, while null reaches the
        /// null check in the typed overload.
        /// </summary>
        public int CompareTo(object obj) => CompareTo((ChangelogGenResult)obj);

        public int CompareTo(object obj, IComparer comp) => CompareTo((ChangelogGenResult)obj);

        public int GetHashCode(IEqualityComparer comp) => this switch
        {
            NewVersion newVersion => CombineHash(0, newVersion.Item),
            Error error => CombineHash(1, error.Item),
            _ => Tag
        };

        /// <summary>
        /// Mixes the tag into the item hash, wrapping on overflow; with tag 1 the term is (1
        /// &lt;&lt; 6) + (1 &gt;&gt; 2) = 64, so an Error hashes to the seed plus the item hash
        /// plus 64, and a null item adds 0.
        /// </summary>
        private static int CombineHash(int tag, string item) =>
            unchecked(HashSeed + ((item?.GetHashCode() ?? 0) + ((tag << 6) + (tag >> 2))));

        public sealed override int GetHashCode() => GetHashCode(EqualityComparer<object>.Default);

        public bool Equals(ChangelogGenResult obj, IEqualityComparer comp) => Equals(obj);

        public bool Equals(object obj, IEqualityComparer comp) => obj is ChangelogGenResult other && Equals(other, comp);

        public bool Equals(ChangelogGenResult obj)
        {
            if (obj is null)
            {
                return false;
            }

            // String equality here is ordinal and accepts nulls, so two null items match; the
            // fallback compares tags, making no-bump instances equal to each other and mixed cases
            // unequal.
            return (this, obj) switch
            {
                (NewVersion left, NewVersion right) => string.Equals(left.Item, right.Item),
                (Error left, Error right) => string.Equals(left.Item, right.Item),
                _ => Tag == obj.Tag
            };
        }

        public sealed override bool Equals(object obj) => obj is ChangelogGenResult other && Equals(other);

        [Serializable]
        public class NewVersion : ChangelogGenResult
        {
            internal NewVersion(string item)
            {
                Item = item;
            }

            public string Item { get; }
        }

        [Serializable]
        public class Error : ChangelogGenResult
        {
            internal Error(string item)
            {
                Item = item;
            }

            public string Item { get; }
        }

        [Serializable]
        internal class NoVersionBumpCase : ChangelogGenResult
        {
            internal NoVersionBumpCase()
            {
            }
        }
    }
}
