/*
 * Holds the tree context and the VAT instalment branch context, and serves as its own equality
 * comparer. Two contexts are equal when their tree id, declaration id and instalment id all match.
 * Check rejects a context whose branch, parameters, declaration or instalment is missing, or whose
 * declaration id, instalment id or instalment folder id is an empty Guid.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ArbreProcess
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

    /// <summary>
    /// Contexte d'appel de l'arbre Acompte TVA
    /// </summary>
    public class ContexteArbreAcompteTVA : ContexteArbreEtBranche<ContexteAcompteTVA, ParametreAcompteTVA>, IEqualityComparer<ContexteArbreAcompteTVA>
    {
        /// <summary>
        /// Constructeur du contexte de l'arbre Acompte TVA
        /// </summary>
        /// <param name="parametre">Le contexte d'exploitation</param>
        /// <param name="contexteBranche">Le contexte de la branche</param>
        public ContexteArbreAcompteTVA(ContextArbreProcess parametre, ContexteAcompteTVA contexteBranche)
            : base(parametre, contexteBranche)
        {
        }

        #region IEqualityComparer<ContexteArbreAcompteTVA> Members
        /// <summary>
        /// Neither argument is null-checked, so both contexts and their branch, parameter,
        /// declaration and instalment chains must be non-null.
        /// </summary>
        public bool Equals(ContexteArbreAcompteTVA x, ContexteArbreAcompteTVA y)
        {
            return GuidHelper.IsEqual(x.Parametre.ArbreId, y.Parametre.ArbreId)
                    && GuidHelper.IsEqual(x.TypedContexteBranche.Parametre.DeclarationTVA.Id, y.TypedContexteBranche.Parametre.DeclarationTVA.Id)
                    && GuidHelper.IsEqual(x.TypedContexteBranche.Parametre.AcompteTVA.Id, y.TypedContexteBranche.Parametre.AcompteTVA.Id);
        }

        public int GetHashCode(ContexteArbreAcompteTVA obj)
        {
            // XOR combines the same three ids that Equals compares.
            return obj.Parametre.ArbreId.GetHashCode() ^ obj.TypedContexteBranche.Parametre.DeclarationTVA.Id.GetHashCode() ^ obj.TypedContexteBranche.Parametre.AcompteTVA.Id.GetHashCode();
        }
        #endregion

        #region ContexteArbreEtBranche
        /// <summary>
        /// The tests run in order because each one dereferences what the previous test proved
        /// non-null. Reordering them would turn an ArgumentException into a NullReferenceException.
        /// </summary>
        public override void Check()
        {
            if (this.ContexteBranche == null)
            {
                throw new ArgumentException("ContexteArbreAcompteTVA.Check : ContexteBranche null");
            }
            if (this.TypedContexteBranche.Parametre == null)
            {
                throw new ArgumentException("ContexteArbreAcompteTVA.Check : ContexteBranche.Parametre null");
            }

            if (this.TypedContexteBranche.Parametre.DeclarationTVA == null)
            {
                throw new ArgumentException("ContexteArbreAcompteTVA.Check : ContexteBranche.Parametre.DeclarationTVA null");
            }
            // An empty Guid counts as an unset id, even though the message says null.
            if (this.TypedContexteBranche.Parametre.DeclarationTVA.Id.Equals(Guid.Empty))
            {
                throw new ArgumentException("ContexteArbreAcompteTVA.Check : ContexteBranche.Parametre.DeclarationTVA.Id null");
            }

            if (this.TypedContexteBranche.Parametre.AcompteTVA == null)
            {
                throw new ArgumentException("ContexteArbreAcompteTVA.Check : ContexteBranche.Parametre.AcompteTVA null");
            }
            if (this.TypedContexteBranche.Parametre.AcompteTVA.Id.Equals(Guid.Empty))
            {
                throw new ArgumentException("ContexteArbreAcompteTVA.Check : ContexteBranche.Parametre.AcompteTVA.Id null");
            }
            // Only the instalment's folder id is checked here, not the declaration's.
            if (this.TypedContexteBranche.Parametre.AcompteTVA.DossierId.Equals(Guid.Empty))
            {
                throw new ArgumentException("ContexteArbreAcompteTVA.Check : ContexteBranche.Parametre.AcompteTVA.DossierId null");
            }
        }
        #endregion
    }
}
