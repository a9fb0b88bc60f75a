using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Data;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Classe concentrant les traitement de validation des règles métiers de la classe des services externes
    /// </summary>
    /// <version>17.11.00.00</version>
    public class ReleveBancaireServiceV1RulesManager
    {
        /// <summary>
        /// Instance des règles de l'opération de relevé bancaire
        /// </summary>
        private ReleveBancaireEcritureRules _releveBancaireEcritureRules;

        /// <summary>
        /// Le gestionnaire d'erreur encapsulé
        /// </summary>
        private BusinessResult _gestionnaireErreur;

        /// <summary>
        /// Obtenir l'instance des règles de l'opération de relevé bancaire
        /// </summary>
        public ReleveBancaireEcritureRules ReleveBancaireEcritureRules
        {
            get
            {
                // The rules instance is created on first access and then reused, so the handlers
                // are attached to and detached from the same object.
                if (_releveBancaireEcritureRules == null)
                {
                    _releveBancaireEcritureRules = new ReleveBancaireEcritureRules();
                }

                return _releveBancaireEcritureRules;
            }
        }

        /// <summary>
        /// Obtenir le gestionnaire d'erreur
        /// </summary>
        public BusinessResult GestionnaireErreur
        {
            get
            {
                // The error collector is created on first access and is never reset, so warnings
                // build up over every check made with this instance.
                if (_gestionnaireErreur != null)
                {
                    return _gestionnaireErreur;
                }
                else
                {
                    _gestionnaireErreur = new BusinessResult();
                    return _gestionnaireErreur;
                }
            }
        }

        /// <summary>
        /// Traitement associé à l'événement ConfirmationCodeTVAPresentEvent
        /// </summary>
        /// <param name="sender">Tiers appelant</param>
        /// <param name="e">Evenement</param>
        private void ReleveBancaireEcritureRules_ConfirmationCodeTVAPresentEvent(object sender, ConfirmationEventArgs e)
        {
            AjouterAvertissement(e);
        }

        /// <summary>
        /// Traitement associé à l'événement ConfirmationTVATheoriqueDifferentEvent
        /// </summary>
        /// <param name="sender">Tiers appelant</param>
        /// <param name="e">Evenement</param>
        private void ReleveBancaireEcritureRules_ConfirmationTVATheoriqueDifferentEvent(object sender, ConfirmationEventArgs e)
        {
            AjouterAvertissement(e);
        }

        /// <summary>
        /// Traitement associé à l'événement ConfirmationMvtHTSansEquivalentTVAEvent
        /// </summary>
        /// <param name="sender">Tiers appelant</param>
        /// <param name="e">Evenement</param>
        private void ReleveBancaireEcritureRules_ConfirmationMvtHTSansEquivalentTVAEvent(object sender, ConfirmationEventArgs e)
        {
            AjouterAvertissement(e);
        }

        /// <summary>
        /// Ajouter l'avertissement dans le gestionnaire d'erreur.
        /// </summary>
        /// <param name="e">Confirmation contenant les informations de ressource</param>
        private void AjouterAvertissement(ConfirmationEventArgs e)
        {
            // A missing error kind falls back to the default value of BusinessErrorKind; the
            // message text comes from the resource named in the event.
            this.GestionnaireErreur.AddWarning(
                e.BusinessErrorKind.HasValue ? e.BusinessErrorKind.Value : default(BusinessErrorKind),
                ApplicationResources.Instance.GetString(e.RessourceId, e.RessourceParam()));
        }

        /// <summary>
        /// Cablage des événements
        /// </summary>
        private void CablerEvenement()
        {
            this.ReleveBancaireEcritureRules.ConfirmationCodeTVAPresentEvent += this.ReleveBancaireEcritureRules_ConfirmationCodeTVAPresentEvent;
            this.ReleveBancaireEcritureRules.ConfirmationTVATheoriqueDifferentEvent += this.ReleveBancaireEcritureRules_ConfirmationTVATheoriqueDifferentEvent;
            this.ReleveBancaireEcritureRules.ConfirmationMvtHTSansEquivalentTVAEvent += this.ReleveBancaireEcritureRules_ConfirmationMvtHTSansEquivalentTVAEvent;
        }

        /// <summary>
        /// Décablage des événements
        /// </summary>
        private void DecablerEvenement()
        {
            this.ReleveBancaireEcritureRules.ConfirmationCodeTVAPresentEvent -= this.ReleveBancaireEcritureRules_ConfirmationCodeTVAPresentEvent;
            this.ReleveBancaireEcritureRules.ConfirmationTVATheoriqueDifferentEvent -= this.ReleveBancaireEcritureRules_ConfirmationTVATheoriqueDifferentEvent;
            this.ReleveBancaireEcritureRules.ConfirmationMvtHTSansEquivalentTVAEvent -= this.ReleveBancaireEcritureRules_ConfirmationMvtHTSansEquivalentTVAEvent;
        }

        /// <summary>
        /// Controler une opération de relevé bancaire
        /// </summary>
        /// <param name="representationOperation">La représentation encapsulant l'opération en parcours</param>
        /// <param name="representationOperationEnBase">La représentation encapsulant les données en base de l'opération en parcours</param>
        /// <param name="operation">L'opération de relevé à contrôler</param>
        /// <param name="appelant">Module appelant</param>
        /// <param name="exerciceId">Identifiant exercice</param>
        /// <param name="fournisseurDonneesEcriture">Fournisseur de données</param>
        /// <returns>Résultat du contrôle</returns>
        public BusinessResult ControlerOperationReleveBancaire(IRepresentationEcriture representationOperation, IRepresentationEcriture representationOperationEnBase, OperationReleveBancaire operation, ModuleAppelant appelant, Guid exerciceId, IFournisseurDonneesEcriture fournisseurDonneesEcriture)
        {
            BusinessResult br = new BusinessResult();
            // Handlers are attached only while the check runs, so warnings raised by the rules go
            // into GestionnaireErreur and not into the result returned here.
            this.CablerEvenement();
            try
            {
                br.Merge(this.ReleveBancaireEcritureRules.ControlerOperationReleveBancaire(representationOperation, representationOperationEnBase, operation, appelant, exerciceId, fournisseurDonneesEcriture));
            }
            finally
            {
                // Detaching in finally keeps handlers from being attached twice on a later call,
                // which would record each warning twice.
                this.DecablerEvenement();
            }

            return br;
        }
    }
}
