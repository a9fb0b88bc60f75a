/*
 * Holds the tree context and the VAT declaration branch context, and serves as its own equality
 * comparer keyed on tree id and declaration id. Check requires the branch and its parameters, plus
 * non-empty declaration and folder ids. ArbreProcessTVAProxyManager passes both ids to the service
 * when it loads the declaration.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ArbreProcess
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

    /// <summary>
    /// Contexte d'appel de l'arbre ProcessTVA
    /// </summary>
    public class ContexteArbreTVA : ContexteArbreEtBranche<ContexteDeclarationTVA, ParametreDeclarationTVA>, IEqualityComparer<ContexteArbreTVA>
    {
        /// <summary>
        /// Constructeur du contexte de l'arbre ProcessTVA
        /// </summary>
        /// <param name="parametre">Le contexte d'exploitation</param>
        /// <param name="contexteBranche">Le contexte de la branche</param>
        public ContexteArbreTVA(ContextArbreProcess parametre, ContexteDeclarationTVA contexteBranche)
            : base(parametre, contexteBranche)
        {
        }

        #region IEqualityComparer<ContexteArbreTVA> Members
        /// <summary>
        /// Neither argument is null-checked, so both contexts and their branch parameters must be
        /// non-null.
        /// </summary>
        public bool Equals(ContexteArbreTVA x, ContexteArbreTVA y)
        {
            return GuidHelper.IsEqual(x.Parametre.ArbreId, y.Parametre.ArbreId)
                    && GuidHelper.IsEqual(x.TypedContexteBranche.Parametre.DeclarationTVAId, y.TypedContexteBranche.Parametre.DeclarationTVAId);
        }

        public int GetHashCode(ContexteArbreTVA obj)
        {
            // XOR combines the same two ids that Equals compares.
            return obj.Parametre.ArbreId.GetHashCode() ^ obj.TypedContexteBranche.Parametre.DeclarationTVAId.GetHashCode();
        }
        #endregion

        #region ContexteArbreEtBranche
        /// <summary>
        /// The order matters because the Parametre test must pass before its ids are read.
        /// </summary>
        public override void Check()
        {
            if (this.ContexteBranche == null)
            {
                throw new ArgumentException("ArbreProcessTVAProxyManager.Check : ContexteBranche null");
            }
            if (this.TypedContexteBranche.Parametre == null)
            {
                throw new ArgumentException("ArbreProcessTVAProxyManager.Check : ContexteBranche.Parametre null");
            }
            // An empty Guid counts as a missing id, which is what the "null" in the message refers
            // to.
            if (this.TypedContexteBranche.Parametre.DeclarationTVAId.Equals(Guid.Empty))
            {
                throw new ArgumentException("ArbreProcessTVAProxyManager.Check : ContexteBranche.Parametre.DeclarationTVAId null");
            }
            if (this.TypedContexteBranche.Parametre.DossierId.Equals(Guid.Empty))
            {
                throw new ArgumentException("ArbreProcessTVAProxyManager.OuvrirArbreCheck : ContexteBranche.Parametre.DossierId null");
            }
        }
        #endregion
    }
}
