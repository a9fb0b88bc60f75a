/*
 * Combines the tree process context with a declaration branch context. Equality and hashing are
 * keyed on the tree id and the declaration id. Check throws ArgumentException at the first missing
 * item. It requires exactly what ArbreProcessDeclarationProxyManager fills in before opening:
 * Arbre, FournisseurValeur with its Contexte and FournisseurPeriode, UtiliserValeurs, and a
 * declaration id.
 */
using System;
using System.Collections.Generic;

using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.ArbreProcess
{
    /// <summary>
    /// Contexte Arbre Déclaration
    /// </summary>
    public class ContexteArbreDeclaration : ContexteArbreEtBranche<ContexteDeclaration, ParametreDeclaration>, IEqualityComparer<ContexteArbreDeclaration>
    {
        // Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parametre">Contexte Arbre</param>
        /// <param name="contexteBranche">Contexte Branche</param>
        public ContexteArbreDeclaration(ContextArbreProcess parametre, ContexteDeclaration contexteBranche)
            : base(parametre, contexteBranche)
        {
        }

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="x">Contexte Arbre Déclaration 1</param>
        /// <param name="y">Contexte Arbre Déclaration 2</param>
        /// <returns></returns>
        public bool Equals(ContexteArbreDeclaration x, ContexteArbreDeclaration y)
        {
            // Both arguments and their Parametre chains are dereferenced directly, so null inputs
            // throw instead of comparing false.
            return GuidHelper.IsEqual(x.Parametre.ArbreId, y.Parametre.ArbreId) && GuidHelper.IsEqual(x.TypedContexteBranche.Parametre.DeclarationId, y.TypedContexteBranche.Parametre.DeclarationId);
        }

        /// <summary>
        /// Get Hashcode
        /// </summary>
        /// <param name="obj">Contexte arbre Déclaration</param>
        /// <returns>retourne le hashcode</returns>
        public int GetHashCode(ContexteArbreDeclaration obj)
        {
            // XOR of the two ids compared in Equals. If the tree id and the declaration id are
            // swapped, the hash is the same, but Equals still separates the two contexts.
            return obj.Parametre.ArbreId.GetHashCode() ^ obj.TypedContexteBranche.Parametre.DeclarationId.GetHashCode();
        }

        /// <summary>
        /// Vérification
        /// </summary>
        public override void Check()
        {
            // The checks stop at the first failure, and their order keeps each dereference behind
            // the test of its owner.
            if (Parametre == null)
                throw new ArgumentException("ArbreProcessDeclarationProxyManager.Check : ContextArbreProcess ne peut être null");

            // An id that GuidHelper.IsNullOrEmpty rejects fails here, even when the tree object
            // itself is set.
            if (GuidHelper.IsNullOrEmpty(Parametre.ArbreId))
                throw new ArgumentException("ArbreProcessDeclarationProxyManager.Check : ContextArbreProcess.ArbreId ne peut être null");

            if (Parametre.Arbre == null)
                throw new ArgumentException("ArbreProcessDeclarationProxyManager.Check : ContextArbreProcess.Arbre ne peut être null");

            // FournisseurValeur is set by InitialiserContexte in the proxy manager, or was already
            // present when the contexte is reused.
            if (Parametre.FournisseurValeur == null)
                throw new ArgumentException("ArbreProcessDeclarationProxyManager.Check : ContextArbreProcess.FournisseurValeur ne peut être null");

            if (Parametre.FournisseurValeur.Contexte == null)
                throw new ArgumentException("ArbreProcessDeclarationProxyManager.Check : ContextArbreProcess.FournisseurValeur.Contexte ne peut être null");

            if (Parametre.FournisseurValeur.FournisseurPeriode == null)
                throw new ArgumentException("ArbreProcessDeclarationProxyManager.Check : ContextArbreProcess.FournisseurValeur.FournisseurPeriode ne peut être null");

            // UtiliserValeurs is created only after a successful context initialisation, so a
            // contexte whose initialisation failed stops here.
            if (Parametre.UtiliserValeurs == null)
                throw new ArgumentException("ArbreProcessDeclarationProxyManager.Check : ContextArbreProcess.UtiliserValeurs ne peut être null");

            if (Parametre.UtiliserValeurs.Contexte == null)
                throw new ArgumentException("ArbreProcessDeclarationProxyManager.Check : ContextArbreProcess.UtiliserValeurs.Contexte ne peut être null");

            // TypedContexteBranche itself is not tested; the checks assume it exists and test its
            // Parametre.
            if (this.TypedContexteBranche.Parametre == null)
                throw new ArgumentException("ArbreProcessDeclarationProxyManager.Check : ParametreDeclaration ne peut être null");

            // DeclarationId is what Equals, GetHashCode and VerifierInstanceClasseMetier all rely
            // on.
            if (GuidHelper.IsNullOrEmpty(this.TypedContexteBranche.Parametre.DeclarationId))
                throw new ArgumentException("ArbreProcessDeclarationProxyManager.Check : ParametreDeclaration.DeclarationId ne peut être null");
        }
    }
}
