/*
 * Applies entry rules for template entries, built on the piece-entry rules by overriding what a
 * template must not have. Currency, payment mode, payment assignment and échéances are hidden or
 * refused, the monthly journal check is skipped and TVA display is forced off.
 * ControlerEtMettreAJourEcriturePourModele rewrites movement quantities, empties the entry's debit
 * and credit totals and checks counterpart accounts. Movement-level rules come from
 * SaisiePourModeleMouvementRules, so the échéance refusal also holds per movement.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences;
using Lanlavik.Data;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class SaisiePourModeleEcritureRules : SaisieSurPieceEcritureRules
    {
        public override MouvementRules DonnerInstanceMouvementRules()
        {
            return new SaisiePourModeleMouvementRules();
        }

        /// <summary>
        /// The base transfer runs first so the two forced values below override whatever the user
        /// preferences set; the journal display is always monthly.
        /// </summary>
        public override void TransformerPrefEcritureUtilisateurVersParamSaisie(CO_PrefEcritureUtilisateur prefUtil, ParamSaisieEcritures paramSaisie)
        {
            base.TransformerPrefEcritureUtilisateurVersParamSaisie(prefUtil, paramSaisie);

            // Impossible de paramétrer TVA à l'arrivée
            paramSaisie.AffichageMontantsTVA = false;
            paramSaisie.ModeAffichageJournal = ModeAffichageJournal.Mensuel;
        }

        /// <summary>
        /// Succeeds with no error for any dossier, exercise or journal, whatever the current
        /// period.
        /// </summary>
        public override BusinessResult ControlerJournalMensuel(Guid dossierId, Guid exerciceId, Guid journalId, IFournisseurDonneesEcriture fournisseur)
        {
            // Modèle pour la période : pas de filtre de la période en cours
            return new BusinessResult();
        }

        public override BusinessResult<RightType> DonnerDroitAffichageModeReglement(IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // Pour ce type de saisie :
            // - saisie des tiers partenaires impossible
            // - saisie des échéances impossible
            return new BusinessResult<RightType> { Value = RightType.Hidden };
        }

        public override BusinessResult<bool> EstAffectationRgltAccessible(Guid dossierId, Guid exerciceId, Guid journalId, Guid compteId, string deviseIdEcriture, MasqueSaisieEcriture masqueSaisieEcri, IFournisseurDonneesEcriture fournisseur)
        {
            // Pour ce type de saisie :
            // - saisie des tiers partenaires impossible
            // - saisie des échéances impossible
            return new BusinessResult<bool> {Value = false};
        }

        /// <summary>
        /// Errors from every step are merged into one result, and the entry is modified even when
        /// errors are returned, so callers must check IsSuccess before using it. Movements without
        /// saisie info or without any debit or credit are skipped.
        /// </summary>
        public Lanlavik.Data.BusinessResult ControlerEtMettreAJourEcriturePourModele(Ecriture ecriture, short tailleNoCompte, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult vBusinessResult = new BusinessResult();

            foreach (var mvt in ecriture.ListeMouvement)
            {
                if (mvt.MvtInfosSaisie != null
                    && (mvt.MvtInfosBase.MontantDebit.HasValue 
                        || mvt.MvtInfosBase.MontantCredit.HasValue))
                {
                    // A null or zero quantity is left as entered; only a non-zero one is passed to
                    // DeterminerQuantiteMvt with the movement's account and amounts.
                    if (mvt.MvtInfosSaisie.Quantite1.HasValue
                        && mvt.MvtInfosSaisie.Quantite1.Value != 0)
                    {
                        var vQuantiteReelle = DeterminerQuantiteMvt(mvt.MvtInfosSaisie.Quantite1, ecriture.DossierId, mvt.MvtInfosBase.ExerciceId, mvt.MvtInfosBase.CompteId, tailleNoCompte, mvt.MvtInfosBase.MontantDebit, mvt.MvtInfosBase.MontantCredit, fournisseur);
                        vBusinessResult.Merge(vQuantiteReelle);
                        // On failure the entered quantity stays unchanged, but the errors still
                        // reach the returned result.
                        if (vQuantiteReelle.IsSuccess)
                        {
                            mvt.MvtInfosSaisie.Quantite1 = vQuantiteReelle.Value;
                        }
                    }

                    // Quantite2 follows the same rules as Quantite1 independently, so one can be
                    // replaced while the other fails.
                    if (mvt.MvtInfosSaisie.Quantite2.HasValue
                        && mvt.MvtInfosSaisie.Quantite2.Value != 0)
                    {
                        var vQuantiteReelle = DeterminerQuantiteMvt(mvt.MvtInfosSaisie.Quantite2, ecriture.DossierId, mvt.MvtInfosBase.ExerciceId, mvt.MvtInfosBase.CompteId, tailleNoCompte, mvt.MvtInfosBase.MontantDebit, mvt.MvtInfosBase.MontantCredit, fournisseur);
                        vBusinessResult.Merge(vQuantiteReelle);
                        if (vQuantiteReelle.IsSuccess)
                        {
                            mvt.MvtInfosSaisie.Quantite2 = vQuantiteReelle.Value;
                        }
                    }
                }
            }

            // MontantDebitEcr, MontantCreditEcr doivent être vides. On n'enregistre pas de montants
            ecriture.EcritureInfosBase.MontantCredit = null;
            ecriture.EcritureInfosBase.MontantDebit = null;

            // On contrôle le ListeMouvement.CptContrepartie pour s'assurer que l'on peut consommer le modèle
            vBusinessResult.Merge(EcritureRules.ControlerCptContrepartieUtilise(ecriture, fournisseur));

            return vBusinessResult;
        }

        public override BusinessResult<RightType> DonnerDroitAffichageDevise(IRepresentationEcriture representation, bool estGestionDevise, bool estEcriEnModif, IFournisseurDonneesEcriture fournisseur)
        {
            // Modèle pour la période : pas de gestion de la devise
            return new BusinessResult<RightType> { Value = RightType.Hidden };
        }

        public override BusinessResult<RightType> EvaluerAffichageDevise(bool estGestionDevise, Guid entrepriseId, string deviseBase, IFournisseurDonneesEcriture fournisseurDonneesEcriture)
        {
            // Modèle pour la période : pas de gestion de la devise
            return new BusinessResult<RightType> { Value = RightType.Hidden };
        }
    }
}
