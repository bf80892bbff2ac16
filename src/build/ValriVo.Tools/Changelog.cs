/*
 * Defines the exception raised when changelog generation finds no version; all its instances
 * compare equal, so it acts as a single value rather than carrying details.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ValriVo.Tools;

/// <summary>
/// Contains changelog helpers.
/// </summary>
public static class Changelog 
{
    /// <summary>
    /// Raised if no version is found when generating changelog.
    /// </summary>
    [Serializable]
    public class NoVersionFound : Exception, IStructuralEquatable
    {
        public NoVersionFound()
        {
        }

        protected NoVersionFound(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Message is always the fixed class name, whatever message the base exception holds.
        /// </summary>
        public override string Message => nameof(NoVersionFound);

        /// <summary>
        /// Returns 0 for every instance and ignores the comparer, which keeps hashing consistent
        /// with the equality below, where any two instances are equal.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp) => 0;

        public override int GetHashCode() => GetHashCode(EqualityComparer<object>.Default);

        public bool Equals(Exception obj, IEqualityComparer comp) => obj is NoVersionFound;

        public bool Equals(object obj, IEqualityComparer comp) => obj is Exception exception && Equals(exception, comp);

        public bool Equals(Exception obj) => obj is NoVersionFound;

        public override bool Equals(object obj) => obj is Exception exception && Equals(exception);
    }
}
