/*
 * Entry strategy for piece-by-piece input. It gives the SaisieSurPiece rule objects to
 * EcritureStrategieBase and passes control, account-creation and VAT-recap questions to them.
 * Before asking the rules about a movement or an entry, it points the shared RepresentationMvtUI
 * or RepresentationEcritureUI at that object, because the rules read through those
 * representations. During a manual movement initialisation it listens for the rules' request to
 * create an account and answers it with interactive account creation. VisionneuseEcriStrategie
 * derives from it and changes only the journal display mode.
 */
using System;
using System.Resources;
using Lanlavik.Compta.Common.Strategies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Data = Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies
{
    public class SaisieSurPieceEcriStrategie : EcritureStrategieBase
    {
        /// <summary>
        /// Static, so one descriptor per strategy type is created once and shared by every
        /// instance.
        /// </summary>
        private static StrategieDescription<SaisieSurPieceEcriStrategie> _strategieDescription = new StrategieDescription<SaisieSurPieceEcriStrategie>();

        public static StrategieDescription<SaisieSurPieceEcriStrategie> StrategieDescription
        {
            get { return _strategieDescription; }
        }

        /// <summary>
        /// Factory hooks overridden from EcritureStrategieBase; each call returns a new rules
        /// object.
        /// </summary>
        protected override SaisieEcrituresUIRulesBase DonnerInstanceSaisieEcrituresUIRulesBase()
        {
            return new SaisieSurPieceEcritureUIRules();
        }

        protected override SaisieEcrituresRulesBase DonnerInstanceSaisieEcrituresRulesBase()
        {
            return new SaisieSurPieceEcritureRules();
        }

        public override Data.BusinessResult ControlerAvantModificationEcriture(DateTime? dateValidation)
        {
            //La séparation des responsabilités n'est pas respectée ici, il n'y a pas de délégation car les règles aurai déjà du être identifiée avant
            return SaisieEcrituresRulesBase.ControlerAvantModificationEcriture(dateValidation);
        }

        public override Data.BusinessResult ControlerAvantSuppressionMouvement(DateTime? dateValidation, MouvementUI mvtUI)
        {
            // The rules read the movement from the shared representation. It must be pointed at
            // mvtUI before the check, or they would test whichever movement was bound before.
            this.RepresentationMvtUI.InitialiserRepresentationMvtUI(mvtUI);
            return SaisieEcrituresRulesBase.ControlerAvantSuppressionMouvement(dateValidation, this.RepresentationMvtUI);
        }

        public override Data.BusinessResult InitialiserMouvement(MouvementUI mouvementUICourant, int? jourMvtPrecedent, EcritureUI ecritureUI, short tailleNoCompte, Boolean estEcritureEnModification, bool initialisationAuto, EcritureUI ecritureUIPrecedente, bool sessionIdentique, ContexteLibelleAuto contexteLibelleAuto)
        {
            // The handler is attached only for manual initialisation, so automatic initialisation
            // never starts interactive account creation.
            if (!initialisationAuto)
                this.SaisieEcrituresRulesBase.DemandeCreationManuelCompte += SaisieEcrituresRulesBase_DemandeCreationManuelCompte;

            try
            {
                return base.InitialiserMouvement(mouvementUICourant, 
                                                    jourMvtPrecedent, 
                                                    ecritureUI, 
                                                    tailleNoCompte, 
                                                    estEcritureEnModification, 
                                                    initialisationAuto, 
                                                    ecritureUIPrecedente, 
                                                    sessionIdentique, 
                                                    contexteLibelleAuto);
                                                    
            }
            finally
            {
                // Detaching in finally keeps the handler from staying attached when the base call
                // throws. Each += adds another invocation, so a leftover subscription would run
                // account creation twice on the next manual call.
                if (!initialisationAuto)
                    this.SaisieEcrituresRulesBase.DemandeCreationManuelCompte -= SaisieEcrituresRulesBase_DemandeCreationManuelCompte;
            }
        }

        void SaisieEcrituresRulesBase_DemandeCreationManuelCompte(object sender, CreationManuelCompteEventArgs e)
        {
            // The creation result is merged into the event's result and its Value copied over, so
            // the code that raised the event reads the outcome from e.
            var resultCreation = CompteUIRules.CreationManuelleCompte(this, e.DossierId, e.NumeroCompteACreer);
            e.BusinessResultCreation.Merge(resultCreation);
            e.BusinessResultCreation.Value = resultCreation.Value;
        }

        public override Data.BusinessResult<bool> EstRecapTvaAAfficherSelonParamEtEcriture(EcritureUI ecritureUI, bool estEcriEnModif)
        {
            // A new result whose Value defaults to false, and that is what is returned when the
            // entry has no input mask.
            var result = new Data.BusinessResult<bool>();
            if (ecritureUI.MasqueSaisieEcriture.HasValue)
            {
                // Test du masque fonctionnel
                if (// Test du masque en cumul avec un masque fonctionnel de saisie d'écriture avec TVA
                    (ecritureUI.MasqueSaisieEcriture.HasValue))
                {
                    // Test des paramètres généraux en saisie liée à la TVA
                    result = this.EstRecapTvaAAfficherSelonParametres(ecritureUI.DossierId);
                    // The entry itself is examined only when the general settings allow the recap;
                    // a failed or false settings result is returned as it is.
                    if (result.IsSuccess && result.Value)
                    {
                        var resultTestEcriture = this.EstRecapTvaAAfficherSelonEcriture(ecritureUI, estEcriEnModif, 
                            ecritureUI.MasqueSaisieEcriture.Value);
                        result.Merge(resultTestEcriture);
                        // Merge keeps any errors from the entry check, and the value is taken only
                        // when both checks succeeded. For example, settings true and entry check
                        // false give false.
                        if (result.IsSuccess)
                        {
                            result.Value = resultTestEcriture.Value;
                        }
                    }
                }
            }

            return result;
        }

        public override Data.BusinessResult<bool> EstRecapTvaAAfficherSelonParametres(Guid dossierId)
        {
            return SaisieEcrituresUIRulesBase.EstRecapTvaAAfficherSelonParametres(dossierId, FournisseurDonneesEcriture);
        }

        public override Data.BusinessResult<bool> EstRecapTvaAAfficherSelonEcriture(EcritureUI ecritureUI, bool estEcriEnModif, MasqueSaisieEcriture masque)
        {
            // Binds the shared entry representation to ecritureUI first, so rules that read
            // through it see this entry.
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            return SaisieEcrituresUIRulesBase.EstRecapTvaAAfficherSelonEcriture(
                ecritureUI, estEcriEnModif,
                masque, FournisseurDonneesEcriture);
        }

        public override Data.BusinessResult<bool> EstRecapTvaAAfficherCasSoldeAuto(EcritureUI ecritureUI, bool estEcriEnModif, MasqueSaisieEcriture masque)
        {
            // The same binding as above is needed before the automatic-balance variant of the
            // check.
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            return SaisieEcrituresUIRulesBase.EstRecapTvaAAfficherCasSoldeAuto(
                ecritureUI, estEcriEnModif,
                masque, FournisseurDonneesEcriture);
        }

        public override Data.BusinessResult MettreAJourMontantsRecapTVA(EcritureUI ecritureUI, EcritureRecapTVA ligne, decimal? montant)
        {
            return SaisieEcrituresUIRulesBase.MettreAJourMontantsRecapTVA(ecritureUI, ligne, montant, FournisseurDonneesEcriture);
        }
    }
}
