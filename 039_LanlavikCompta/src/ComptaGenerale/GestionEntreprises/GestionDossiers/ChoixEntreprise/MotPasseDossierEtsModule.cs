/*
 * Runs the dossier password dialog. After initialization it adds the entity being edited, and the
 * form passes in the dossier id. The entity's Validating event then checks the encrypted password
 * with the company-choice service. A successful check, or a load through
 * ActionOuvrirDossierApresIsacodeValide on the support-code path, stores the company in
 * EntiteChoixEntrepriseRetour, which the form returns once the dialog closes.
 */
using System;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.ServiceModel;
using Lanlavik.Security;
using Lanlavik.Windows;
using Lanlavik.Compta.Common;
using System.Windows.Controls;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.MotPasseDossierEts;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
    /// <summary>
    /// Module de saisie du mot de passe d'un dossier
    /// </summary>
    public class MotPasseDossierEtsModule : UIItemModule<EntiteMotPasseDossierEts, EntiteMotPasseDossierEtsView>
    {
        #region Fields

        /// <summary>
        /// Stays null until one of the two success paths sets it. A failed check or load leaves any
        /// earlier value in place.
        /// </summary>
        private EntiteChoixEntreprise _entiteChoixEntrepriseRetour;
        public EntiteChoixEntreprise EntiteChoixEntrepriseRetour 
        { 
            get { return _entiteChoixEntrepriseRetour; }
            private set { _entiteChoixEntrepriseRetour = value; }
        }

        #endregion Fields

        /// <summary>
        /// Called by the form when its prepare parameter is a Guid.
        /// </summary>
        public void SaisieDepuisChoixEntreprise(Guid dossierId)
        {
            CurrentEntity.DossierId = dossierId;
        }

        /// <summary>
        /// Constructeur de l'interface
        /// </summary>
        public MotPasseDossierEtsModule()
        {
            // Subscribes to the static, type-wide event, so this check runs alongside the view's
            // own empty-password rule.
            EntiteMotPasseDossierEtsView.EntiteMotPasseDossierEtsViewInstance.Validating += EntiteMotPasseDossierEtsViewInstance_Validating;
        }

        private void EntiteMotPasseDossierEtsViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<EntiteMotPasseDossierEts, EntiteMotPasseDossierEtsView> e)
        {
            // Only the encrypted password is sent to the service, together with the dossier id.
            string motPasse = PasswordHelper.CryptPassword(e.EntityView.MotPasse);
            var resultat = ServiceProviderHelper<IChoixEntrepriseService>.Instance.ObtientEntiteChoixEntrepriseMotDePasse(e.EntityView.DossierId, motPasse);
            CheckBusinessResult(resultat);
            if (resultat.IsSuccess)
            {
                EntiteChoixEntrepriseRetour = resultat.Value;
                return;
            }
            // When the check fails, the service's errors are already reported above. This adds an
            // incorrect-password error bound to MotPasse as well.
            BusinessResult result = new BusinessResult();
            result.AddError((() => e.EntityView.MotPasse), BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ChoixEntreprise.MotPasseDossierEtsForm.ErreurMotPasseIncorrect", Array.Empty<object>());
            CheckBusinessResult(result);
            
        }

        /// <summary>
        /// Méthode appelée après l'initialisation du module
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();
            // Adds the entity that the dialog edits and that both the dossier id and the
            // validation read.
            Manager.Add();
        }

        public BusinessResult<bool> ActionOuvrirDossierApresIsacodeValide(bool bellatroCodeOk)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            // For example, bellatroCodeOk=false returns Value=false without calling the service.
            // True with a failed load returns false along with the merged errors.
            result.Value = false;
            if (bellatroCodeOk)
            {
                BusinessResult<EntiteChoixEntreprise> result1 = ServiceProviderHelper<IChoixEntrepriseService>.Instance.ChargerEntiteChoixEntreprise(Entity.CurrentItem.DossierId);
                // Merging brings the load errors into the returned result, so the caller's
                // CheckBusinessResult shows them.
                result.Merge(result1);
                if (result1.IsSuccess)
                {
                    EntiteChoixEntrepriseRetour = result1.Value;
                    result.Value = true;
                }
            }
            
            return result;
        }
    }
}
