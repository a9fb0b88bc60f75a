using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
    /// <summary>
    /// TVA 3692
    /// </summary>
    /// <remarks>
    /// "thematique" : Ecriture,
    /// "description" : Gestion du cumul des montants par TVA et par nature pour le controle des montants obligatoires dans Validation.
    /// </remarks>
    public class CumulateurEcritureTVAUI : CumulateurEcritureTVABase<EcritureUI, MouvementUI, CumulateurMvtTVAUI>
    {
        /// <summary>
        /// The list is created here so AjouterMouvement can add to it without a null check.
        /// </summary>
        public CumulateurEcritureTVAUI()
            : base()
        {
            ListeMvtCptTVA = new List<MouvementUI>();
        }

        /// <summary>
        /// Liste des mouvements dont le compte associé est lié à une TVA
        /// (utilisé pour le contrôle des montants par TVA)
        /// </summary>
        public List<MouvementUI> ListeMvtCptTVA { get; private set; }

        protected override IMvtInfosTVA DonnerInfosTVA(MouvementUI mouvement)
        {
            return mouvement;
        }

        public override BusinessResult AjouterMouvement(MouvementUI mvt, IFournisseurDonneesEcriture fournisseur)
        {
            // The base cumulation runs first, and its result absorbs the TVA lookup result, so any
            // earlier failure keeps the movement out of ListeMvtCptTVA.
            var br = base.AjouterMouvement(mvt, fournisseur);

            var brTVAs = MouvementRules.DonnerTVAsLieeAuCompte(mvt.DossierId, mvt.ExerciceId, mvt.CompteId, fournisseur);
            br.Merge(brTVAs);

            // Only movements whose account is linked to at least one TVA are kept. A null or empty
            // TVA list counts as none.
            if (br.IsSuccess && brTVAs.Value != null && brTVAs.Value.Count > 0)
            {
                ListeMvtCptTVA.Add(mvt);
            }

            // Si le mouvement porte un montant de TVA, ajouter un mouvement de provenance TVA (à cette TVA)
            if (mvt.MontantTVADebit != null || mvt.MontantTVACredit != null)
            {
                // The synthetic movement carries the TVA amounts as its own debit and credit, so
                // the base cumulates them as a TVA-origin line for the same TVA and rate. It has
                // no CompteId and is never added to ListeMvtCptTVA.
                var mvtTVA = new MouvementUI();
                mvtTVA.Id = Guid.NewGuid();
                mvtTVA.DossierId = mvt.DossierId;
                mvtTVA.ExerciceId = mvt.ExerciceId;
                mvtTVA.EcritureId = mvt.EcritureId;
                mvtTVA.TVAId = mvt.TVAId;
                mvtTVA.TauxTVA = mvt.TauxTVA;
                mvtTVA.ProvenanceMouvement = Ecritures.Enumerations.ProvenanceMouvement.TVA;
                mvtTVA.TypeMouvementTVA = TypeMouvementTVA.Provenance;
                mvtTVA.MontantDebit = mvt.MontantTVADebit;
                mvtTVA.MontantCredit = mvt.MontantTVACredit;
                br.Merge(base.AjouterMouvement(mvtTVA, fournisseur));
            }

            return br;
        }
    }

    /// <remarks>
    /// "thematique" : Ecriture,
    /// "description" : Cumul des montants des mouvements pour le controle des montants obligatoires dans Validation.
    /// </remarks>
    public class CumulateurMvtTVAUI : CumulateurMvtTVABase<MouvementUI> 
    {
        protected override IMvtInfosBase DonnerInfosBase(MouvementUI mouvement)
        {
            return mouvement;
        }

        protected override IMvtInfosTVA DonnerInfosTVA(MouvementUI mouvement)
        {
            return mouvement;
        }
    }
}
