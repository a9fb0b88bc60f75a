/*
 * Holds the four strings that select how an HTTP request is authenticated for one tenant, as an
 * immutable value type. Two instances are equal only when all four strings match exactly
 * (case-sensitive ordinal comparison), and the hash code is built from the same four fields, so
 * the type works as a dictionary key. Implicit conversions in both directions and Deconstruct let
 * callers swap it for a four-string tuple, always in the order ApplicationName, DomainId,
 * DomainComplement, UserIdentifier.
 */
using System;
using System.Collections.Generic;

namespace Lanlavik.ServiceModel.Security
{
    using TupleType = System.ValueTuple<string, string, string, string>;    

    /// <summary>
    /// Values needed for scheme of an HTTP-request authentication for certain tenant.
    /// </summary>
    public readonly struct TenantScheme : IEquatable<TenantScheme>
    {
        /// <summary>
        /// Identifier of Lanlavik application.
        /// </summary>
        public string ApplicationName { get; }
        /// <summary>
        /// VG_DOSSIERS identifier.
        /// </summary> 
        public string DomainId { get; }
        /// <summary>
        /// VG_DOSSIERS complement, usually empty.
        /// </summary> 
        public string DomainComplement { get; }
        /// <summary>
        /// VG_COMPTE login.
        /// </summary>
        public string UserIdentifier { get; }

        /// <summary>
        /// Create instance.
        /// </summary>
        public TenantScheme(string applicationName, string domainId, string domainComplement, string userIdentifier)
        {
            // Values are stored as given, with no null or empty check, so any of the four may be
            // null.
            ApplicationName = applicationName;
            DomainId = domainId;
            DomainComplement = domainComplement;
            UserIdentifier = userIdentifier;
        }
        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            // String == is ordinal and case-sensitive, and two nulls count as equal. A boxed
            // TenantScheme matches, but a tuple passed as object does not.
            return obj is TenantScheme scheme && 
                   UserIdentifier == scheme.UserIdentifier && 
                   ApplicationName == scheme.ApplicationName && 
                   DomainId == scheme.DomainId && 
                   DomainComplement == scheme.DomainComplement;
        }
        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Each field is folded in by multiply-then-add, so the same strings in different
            // fields give different hashes. A null field adds 0 because the default string
            // comparer hashes null to 0.
            var hashCode = 453767310;
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ApplicationName);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(DomainId);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(DomainComplement);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(UserIdentifier);
            return hashCode;
        }

        /// <inheritdoc />
        public void Deconstruct(out string ApplicationName, out string DomainId, out string DomainComplement, out string UserIdentifier)
        {
            // Each out parameter receives its same-named property. Assignment order has no effect,
            // and positional deconstruction follows the parameter order, which matches the tuple
            // order.
            UserIdentifier = this.UserIdentifier;
            ApplicationName = this.ApplicationName;
            DomainId = this.DomainId;
            DomainComplement = this.DomainComplement;
        }
        /// <inheritdoc />
        public static implicit operator TupleType(TenantScheme value) => value.ToValueTuple();
        /// <inheritdoc />
        public TupleType ToValueTuple() => (ApplicationName, DomainId, DomainComplement, UserIdentifier);

        /// <inheritdoc />
        public static implicit operator TenantScheme(TupleType value) => ToTenantScheme(value);
        /// <inheritdoc />
        public static TenantScheme ToTenantScheme(TupleType value) => new TenantScheme
        (
            value.Item1,
            value.Item2,
            value.Item3,
            value.Item4
        );
        /// <inheritdoc />
        public bool Equals(TenantScheme other) => Equals((object)other);
        /// <inheritdoc/>
        public static bool operator ==(TenantScheme left, TenantScheme right) => left.Equals(right);
        /// <inheritdoc/>
        public static bool operator !=(TenantScheme left, TenantScheme right) => !(left == right);

    }
}
