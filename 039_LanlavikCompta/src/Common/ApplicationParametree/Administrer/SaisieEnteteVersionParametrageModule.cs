/*
 * Item module for entering a new parametrization version header. The static constructor caps
 * Libelle at 80 characters, sets defaults for each new header (a new Guid Id, Masquer false, the
 * active perimeter), and requires a non-blank Libelle. After base initialization the module calls
 * Manager.Add. On save, it first asks the service for an existing header with the same label
 * across the authorized perimeters. If one exists and the user answers OK, the callback receives
 * that header's Id and nothing is added. If none exists, the header is added, the data provider is
 * cleared, and the callback receives the new Id. Initialiser supplies that callback.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
	/// Contient la définition du module <see cref="SaisieEnteteVersionParametrageModule"/>.
	/// </summary>
	public class SaisieEnteteVersionParametrageModule : UIItemModule<EnteteVersionParametrage, EnteteVersionParametrageView>
    {
        /// <summary>
        /// Callback given the Id of the header reused or created on save; while null, saves still
        /// complete but nobody is notified.
        /// </summary>
        private Action<Guid> _actionRetour = null;

        #region Méthodes

        /// <summary>
        /// A static constructor runs once per type, so these handlers are attached a single time to
        /// the shared view descriptor, however many modules are created.
        /// </summary>
        static SaisieEnteteVersionParametrageModule()
        {
            EnteteVersionParametrageView.LibelleProperty.MaxLength = 80;
            EnteteVersionParametrageView.EnteteVersionParametrageViewInstance.SetDefaultValues += EnteteVersionParametrageViewInstance_SetDefaultValues;
            EnteteVersionParametrageView.EnteteVersionParametrageViewInstance.Validating += EnteteVersionParametrageViewInstance_Validating;
        }

        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public SaisieEnteteVersionParametrageModule()
        {
            Manager.SaveExecuted += Manager_SaveExecuted;
        }

        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // The duplicate-label search covers every authorized perimeter
            // (ListePerimetreIdAutorise), while a new header is assigned only the active
            // perimeter.
            BusinessResult<EnteteVersionParametrage> resultLibelle = ServiceProviderHelper<ICommunApplicationParametreeService>.Instance.ObtenirEnteteVersionParametrageParLibelle(CurrentItem.Libelle, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise);

            // Vérification du résultat de l'appel au service
            if (CheckBusinessResult(resultLibelle))
            {
                if (resultLibelle.Value != null)
                {
                    // OK reuses the existing header's Id; Cancel marks the save as failed and
                    // returns without adding anything.
                    if (DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.SaisieEnteteVersionParametrageForm.QuestionNomExisteDeja", CurrentItem.Libelle), System.Windows.MessageBoxButton.OKCancel) == System.Windows.MessageBoxResult.OK)
                    {
                        _actionRetour?.Invoke(resultLibelle.Value.Id);
                    }
                    else
                    {
                        e.Success = false;
                        return;
                    }
                }
                else
                {
                    // Only reached when no header with this label exists; UpdatingEntity carries
                    // the Id generated in the default values.
                    BusinessResult resultAjout = ServiceProviderHelper<ICommunApplicationParametreeService>.Instance.AjouterEnteteVersionParametrage(CurrentItem.UpdatingEntity);

                    // Vérification du résultat de l'appel au service
                    if (CheckBusinessResult(resultAjout))
                    {
                        // The data provider is cleared only after a successful add, and before the
                        // callback runs.
                        EnteteVersionParametrageDataProvider.Clear();
                        _actionRetour?.Invoke(CurrentItem.Id);
                    }
                    else
                    {
                        e.Success = false;
                    }
                }
            }
            else
            {
                // If the duplicate-label query fails, the save fails and nothing is added.
                e.Success = false;
            }
        }

        private static void EnteteVersionParametrageViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<EnteteVersionParametrage, EnteteVersionParametrageView> e)
        {
            var entete = e.EntityView;

            // IsNullOrWhiteSpace treats a label made only of spaces as missing, so such a label
            // fails validation.
            if (string.IsNullOrWhiteSpace(entete.Libelle))
            {
                e.BusinessResult.AddError(() => entete.Libelle, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }
        }

        private static void EnteteVersionParametrageViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<EnteteVersionParametrage, EnteteVersionParametrageView> e)
        {
            // The Id is generated on the client, and this is the Id passed to the callback after a
            // successful add.
            e.NewEntity.Id = Guid.NewGuid();
            e.NewEntity.Masquer = false;
            e.NewEntity.PerimetreId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif;
        }

        /// <inheritdoc />
        public override void OnInitialized()
        {
            base.OnInitialized();

            Manager.Add();
        }

        /// <summary>
        /// Initialiser le module.
        /// </summary>
        public void Initialiser(Action<Guid> actionRetour)
        {
            // Replaces any earlier callback; passing null turns off notification after save.
            _actionRetour = actionRetour;
        }
        #endregion
    }
}
