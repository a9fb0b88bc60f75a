/*
 * Combines the tree process context with an advance-payment branch context. Equality and hashing
 * are keyed on three ids: the tree, the declaration and the advance. Check throws
 * ArgumentException at the first missing piece, testing the tree side first and then the branch
 * parameters. Each test depends on the ones before it, so the order guards the later dereferences.
 */
using System;
using System.Collections.Generic;

using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.ArbreProcess
{
    /// <summary>
    /// Contexte Arbre Acompte
    /// </summary>
    public class ContexteArbreAcompte : ContexteArbreEtBranche<ContexteAcompte, ParametreAcompte>, IEqualityComparer<ContexteArbreAcompte>
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parametre">Contexte Arbre</param>
        /// <param name="contexteBranche">Contexte Branche</param>
        public ContexteArbreAcompte(ContextArbreProcess parametre, ContexteAcompte contexteBranche)
            : base(parametre, contexteBranche)
        {
        }
        #endregion

        #region Implement IEqualityComparer

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="x">Contexte Arbre Acompte 1</param>
        /// <param name="y">Contexte Arbre Acompte 2</param>
        /// <returns></returns>
        public bool Equals(ContexteArbreAcompte x, ContexteArbreAcompte y)
        {
            // x, y and their Parametre chains are dereferenced without null checks, so a null
            // anywhere throws NullReferenceException rather than returning false.
            return GuidHelper.IsEqual(x.Parametre.ArbreId, y.Parametre.ArbreId)
                && GuidHelper.IsEqual(x.TypedContexteBranche.Parametre.Declaration.Id, y.TypedContexteBranche.Parametre.Declaration.Id)
                && GuidHelper.IsEqual(x.TypedContexteBranche.Parametre.Acompte.Id, y.TypedContexteBranche.Parametre.Acompte.Id);
        }

        /// <summary>
        /// Get Hashcode
        /// </summary>
        /// <param name="obj">Contexte arbre acompte</param>
        /// <returns>retourne le hashcode</returns>
        public int GetHashCode(ContexteArbreAcompte obj)
        {
            // XOR combines the hashes of the same three ids that Equals compares. Contexts whose
            // ids are swapped between fields hash alike, but Equals still tells them apart.
            return obj.Parametre.ArbreId.GetHashCode() ^ obj.TypedContexteBranche.Parametre.Declaration.Id.GetHashCode() ^ obj.TypedContexteBranche.Parametre.Acompte.Id.GetHashCode();
        }
        #endregion

        /// <summary>
        /// Vérification
        /// </summary>
        public override void Check()
        {
            // Only the first failing check reports; the caller never sees a list of all missing
            // parts.
            if (Parametre == null)
                throw new ArgumentException("ArbreProcessAcompteProxyManager.Check : ContextArbreProcess ne peut être null");

            // Any id that GuidHelper.IsNullOrEmpty rejects fails here, before the tree object
            // itself is checked.
            if (GuidHelper.IsNullOrEmpty(Parametre.ArbreId))
                throw new ArgumentException("ArbreProcessAcompteProxyManager.Check : ContextArbreProcess.ArbreId ne peut être null");

            if (Parametre.Arbre == null)
                throw new ArgumentException("ArbreProcessAcompteProxyManager.Check : ContextArbreProcess.Arbre ne peut être null");

            // This test must come before the Contexte and FournisseurPeriode tests, which
            // dereference FournisseurValeur.
            if (Parametre.FournisseurValeur == null)
                throw new ArgumentException("ArbreProcessAcompteProxyManager.Check : ContextArbreProcess.FournisseurValeur ne peut être null");

            if (Parametre.FournisseurValeur.Contexte == null)
                throw new ArgumentException("ArbreProcessAcompteProxyManager.Check : ContextArbreProcess.FournisseurValeur.Contexte ne peut être null");

            if (Parametre.FournisseurValeur.FournisseurPeriode == null)
                throw new ArgumentException("ArbreProcessAcompteProxyManager.Check : ContextArbreProcess.FournisseurValeur.FournisseurPeriode ne peut être null");

            // UtiliserValeurs is tested before its Contexte for the same reason: the next test
            // reads through it.
            if (Parametre.UtiliserValeurs == null)
                throw new ArgumentException("ArbreProcessAcompteProxyManager.Check : ContextArbreProcess.UtiliserValeurs ne peut être null");

            if (Parametre.UtiliserValeurs.Contexte == null)
                throw new ArgumentException("ArbreProcessAcompteProxyManager.Check : ContextArbreProcess.UtiliserValeurs.Contexte ne peut être null");

            // TypedContexteBranche is used without a null test, so the checks from here on assume
            // the branch context exists.
            if (this.TypedContexteBranche.Parametre == null)
                throw new ArgumentException("ArbreProcessAcompteProxyManager.Check : ParametreAcompte ne peut être null");

            // Both Acompte and Declaration must be present with usable ids, because Equals and
            // GetHashCode read those ids directly.
            if (this.TypedContexteBranche.Parametre.Acompte == null)
                throw new ArgumentException("ArbreProcessAcompteProxyManager.Check : ParametreAcompte.Acompte ne peut être null");

            if (GuidHelper.IsNullOrEmpty(this.TypedContexteBranche.Parametre.Acompte.Id))
                throw new ArgumentException("ArbreProcessAcompteProxyManager.Check : ParametreAcompte.Acompte.Id ne peut être null");

            // The declaration is checked after the advance, and each object is checked before its
            // Id.
            if (this.TypedContexteBranche.Parametre.Declaration == null)
                throw new ArgumentException("ArbreProcessAcompteProxyManager.Check : ParametreAcompte.Declaration ne peut être null");

            if (GuidHelper.IsNullOrEmpty(this.TypedContexteBranche.Parametre.Declaration.Id))
                throw new ArgumentException("ArbreProcessAcompteProxyManager.Check : ParametreAcompte.Declaration.Id ne peut être null");
        }
    }
}
