/*
 * Runs the entry-control pipeline for an accounting entry and turns the confirmation events raised
 * by the piece-entry rules into warnings. ControlerEtMAJEcriture first subscribes three handlers
 * to the shared SaisieSurPieceEcritureRules instance. It then chains three stages: the TVA
 * movement type update, the piece-entry control on a representation of the entry, and the business
 * control and update. Each stage runs only if the merged result is still successful after the
 * earlier ones. All three handlers go through AjouterAvertissement into GestionnaireErreur, a
 * BusinessResult separate from the one the method returns, and the subscriptions are removed in a
 * finally block.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Classe en charge de gérer les règles et évènements liés à l'écriture
    /// </summary>
    public class EcritureServiceV1RulesManager
    {
        #region Algorithme

        /// <summary>
        /// Backing field for the lazily created rules object; wiring, unwiring and both controls
        /// must use this same instance so the handlers receive its events.
        /// </summary>
        private SaisieSurPieceEcritureRules _saisieSurPieceEcritureRules;

        /// <summary>
        /// Règles de saisie sur pièce de l'écriture
        /// </summary>
        public SaisieSurPieceEcritureRules SaisieSurPieceEcritureRules
        {
            get
            {
                if (_saisieSurPieceEcritureRules == null)
                {
                    _saisieSurPieceEcritureRules = new SaisieSurPieceEcritureRules();
                }

                return _saisieSurPieceEcritureRules;
            }
        }

        /// <summary>
        /// Backing field of the warning collector; it is created on first read and never reset
        /// here, so warnings from successive calls accumulate in it.
        /// </summary>
        private BusinessResult _gestionnaireErreur;

        /// <summary>
        /// Gestion des erreurs, usage local
        /// </summary>
        public BusinessResult GestionnaireErreur
        {
            get
            {
                if (_gestionnaireErreur != null)
                {
                    return _gestionnaireErreur;
                }

                _gestionnaireErreur = new BusinessResult();

                return _gestionnaireErreur;
            }
        }


        #endregion

        #region Méthodes  privées

        /// <summary>
        /// Evenement de confirmation lié au montant HT sans équivalent en TVA
        /// </summary>
        private void SaisieSurPieceEcritureRules_ConfirmationMvtHTSansEquivalentTVAEvent(object sender, ConfirmationEventArgs e)
        {
            AjouterAvertissement(e);
        }

        /// <summary>
        /// Evenement de confirmation lié à la TVA théorique différente
        /// </summary>
        private void SaisieSurPieceEcritureRules_ConfirmationTVATheoriqueDifferentEvent(object sender, ConfirmationEventArgs e)
        {
            AjouterAvertissement(e);
        }

        /// <summary>
        /// Evenement de confirmation lié au code TVA
        /// </summary>
        private void SaisieSurPieceEcritureRules_ConfirmationCodeTVAPresentEvent(object sender, ConfirmationEventArgs e)
        {
            AjouterAvertissement(e);
        }

        /// <summary>
        /// Ajoute un avertisseement au gestionnaire d'erreur
        /// </summary>
        private void AjouterAvertissement(ConfirmationEventArgs e)
        {
            // A null BusinessErrorKind falls back to Normal, and the message text is looked up by
            // resource id and formatted with the event's parameters.
            GestionnaireErreur.AddWarning(e.BusinessErrorKind ?? BusinessErrorKind.Normal, ApplicationResources.Instance.GetString(e.RessourceId, e.RessourceParam()));
        }

        /// <summary>
        /// Cable les evenements
        /// </summary>
        private void CablerEvenement()
        {
            // Handlers are added with +=, so calling this twice without DecablerEvenement would
            // register them twice and each event would add its warning once per registration.
            SaisieSurPieceEcritureRules.ConfirmationCodeTVAPresentEvent += SaisieSurPieceEcritureRules_ConfirmationCodeTVAPresentEvent;
            SaisieSurPieceEcritureRules.ConfirmationTVATheoriqueDifferentEvent += SaisieSurPieceEcritureRules_ConfirmationTVATheoriqueDifferentEvent;
            SaisieSurPieceEcritureRules.ConfirmationMvtHTSansEquivalentTVAEvent += SaisieSurPieceEcritureRules_ConfirmationMvtHTSansEquivalentTVAEvent;
        }

        /// <summary>
        /// Découble les evenements
        /// </summary>
        private void DecablerEvenement()
        {
            // Removes exactly the three handlers added by CablerEvenement; other subscribers of
            // the rules object keep their subscriptions.
            SaisieSurPieceEcritureRules.ConfirmationCodeTVAPresentEvent -= SaisieSurPieceEcritureRules_ConfirmationCodeTVAPresentEvent;
            SaisieSurPieceEcritureRules.ConfirmationTVATheoriqueDifferentEvent -= SaisieSurPieceEcritureRules_ConfirmationTVATheoriqueDifferentEvent;
            SaisieSurPieceEcritureRules.ConfirmationMvtHTSansEquivalentTVAEvent -= SaisieSurPieceEcritureRules_ConfirmationMvtHTSansEquivalentTVAEvent;
        }

        /// <summary>
        /// Controle et mise à jour de l'écriture
        /// </summary>
        public BusinessResult ControlerEtMAJEcriture(
         Ecriture ecriture,
         IFournisseurDonneesEcriture fournisseur,
         short tailleCompte,
         bool estEcritureEnModification,
         ModuleAppelant moduleAppelant)
        {
            // Result returned to the caller; confirmation warnings raised during this call are
            // added to GestionnaireErreur instead.
            BusinessResult gestionnaireErreur = new BusinessResult();

            // Wired before any rule runs so that confirmations raised by ControlerEcriture or by
            // the business rules reach the handlers.
            CablerEvenement();

            try
            {
                RepresentationEcriture representationEcriture = new RepresentationEcriture();

                // The piece-entry control below works on this representation rather than on the
                // entry itself.
                representationEcriture.InitialiserRepresentationEcriture(ecriture);

                // The TVA movement type is updated on the entry itself; if this step fails,
                // neither control below runs.
                gestionnaireErreur.Merge(EcritureMetierRules.MAJTypeMouvementTVA(ecriture, fournisseur));

                if (gestionnaireErreur.IsSuccess)
                {
                    // Its errors, once merged, stop the final business stage.
                    gestionnaireErreur.Merge(SaisieSurPieceEcritureRules.ControlerEcriture(representationEcriture, fournisseur, tailleCompte, moduleAppelant));

                    if (gestionnaireErreur.IsSuccess)
                    {
                        // The business rules receive the same SaisieSurPieceEcritureRules instance
                        // whose events were wired above.
                        gestionnaireErreur.Merge(new EcritureMetierRules(SaisieSurPieceEcritureRules).ControlerEtMAJEcriture(ecriture, fournisseur, tailleCompte, estEcritureEnModification, moduleAppelant, false));
                    }
                }
            }
            finally
            {
                // Runs even when a stage throws, so the handlers never stay attached after this
                // call.
                DecablerEvenement();
            }

            return gestionnaireErreur;
        }



        #endregion

    }
}
