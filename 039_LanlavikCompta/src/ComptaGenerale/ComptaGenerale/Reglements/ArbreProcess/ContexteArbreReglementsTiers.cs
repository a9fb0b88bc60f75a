/*
 * Context for opening the third-party settlements process tree, pairing the tree parameter with a
 * settlements branch context. It is also its own equality comparer, keyed on tree id plus dossier
 * id, and Check validates the branch before use.
 */
using System;
using System.Collections.Generic;

using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;



namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.ArbreProcess
{
    public class ContexteArbreReglementsTiers : ContexteArbreEtBranche<ContexteReglementsTiers, ParametreReglementsTiers>, IEqualityComparer<ContexteArbreReglementsTiers>
    {
        public ContexteArbreReglementsTiers(ContextArbreProcess parametre, ContexteReglementsTiers contexteBranche) : base(parametre, contexteBranche)
        {

        }

        public bool Equals(ContexteArbreReglementsTiers x, ContexteArbreReglementsTiers y)
        {
            // Both ids must match; x, y, their Parametre and their branch Parametre are
            // dereferenced directly, so each must be non-null.
            return GuidHelper.IsEqual(x.Parametre.ArbreId, y.Parametre.ArbreId) &&
                GuidHelper.IsEqual(x.TypedContexteBranche.Parametre.DossierId, y.TypedContexteBranche.Parametre.DossierId);
        }

        public int GetHashCode(ContexteArbreReglementsTiers obj)
        {
            // Combines by XOR the hashes of the same two ids that Equals compares.
            return obj.Parametre.ArbreId.GetHashCode() ^ obj.TypedContexteBranche.Parametre.DossierId.GetHashCode();
        }

        public override void Check()
        {
            // Each test guards the dereference in the next: the branch, then its parameter, then a
            // non-empty dossier id.
            if (ContexteBranche == null)
            {
                throw new ArgumentException("ArbreProcessReglementsTiersProxyManager.Check : ContexteBranche null");
            }
            if (TypedContexteBranche.Parametre == null)
            {
                throw new ArgumentException("ArbreProcessReglementsTiersProxyManager.Check : ContexteBranche.Parametre null");
            }
            if (GuidHelper.IsNullOrEmpty(TypedContexteBranche.Parametre.DossierId))
            {
                throw new ArgumentException("ArbreProcessReglementsTiersProxyManager.Check : ContexteBranche.Parametre.DossierId null");
            }
        }
    }
}
