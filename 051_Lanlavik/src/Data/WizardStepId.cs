/*
 * Identifies a wizard step by its text: two identifiers built separately with the same text
 * compare equal, hash alike and satisfy ==.
 */
using System;

namespace Lanlavik.Data
{
    /// <summary>
    /// Identifiant d'une étape d'assistant ; deux identifiants de même texte désignent la même étape.
    /// </summary>
    public class WizardStepId : IEquatable<WizardStepId>
    {
        public WizardStepId(string id)
        {
            Id = id;
        }

        public string Id { get; private set; }

        public bool Equals(WizardStepId other)
        {
            // The comparison is ordinal and so case-sensitive: "WaitStep" and "waitStep" are
            // different steps. Two identifiers whose Id is null are equal.
            return !ReferenceEquals(other, null) && string.Equals(Id, other.Id, StringComparison.Ordinal);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WizardStepId);
        }

        public override int GetHashCode()
        {
            // A null Id hashes to 0, which keeps the hash consistent with Equals treating two null
            // Ids as equal.
            return Id == null ? 0 : Id.GetHashCode();
        }

        public static bool operator ==(WizardStepId left, WizardStepId right)
        {
            // The left operand is tested for null first, so a null left side does not throw; two
            // nulls are equal.
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        public static bool operator !=(WizardStepId left, WizardStepId right)
        {
            return !(left == right);
        }

        public override string ToString()
        {
            return Id;
        }
    }
}
