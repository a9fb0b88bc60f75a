/*
 * Edits and saves the properties of a standard folder. InitialiserContexte loads the current
 * folder from the id carried by the context and turns its DossierEtalon into the editable
 * CurrentEntity. When the manager's save runs, that entity is converted back and sent to the
 * standard-folder service. On success the cached current folder is invalidated, and the
 * application title and log complement are refreshed from a rebuilt Dossier.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.UIRules;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Module de la fenêtre SaisieProprietesEtalonForm
    /// </summary>
    public class SaisieProprietesEtalonModule : UIItemModule<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView>, IContexteInitialiseur<ContexteInformationProprietesEtalon>
    {

        /// <summary>
        /// DataProvider pour les dossiers
        /// </summary>
        protected DossierDataProvider dossierDataProvider
        {
            get { return InstanceFor(DossierDataProvider.Description); }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public SaisieProprietesEtalonModule()
        {
            // Saving goes entirely through this handler, which reports the outcome back to the
            // manager through e.Success.
            Manager.SaveExecuted += Manager_SaveExecuted;
        }

        /// <summary>
        /// Sauvegarde des données en base
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            ProprietesDossierEtalonUI proprietesDossierEtalon = CurrentEntity;

            BusinessResult businessResult = ServiceProviderHelper<IDossierEtalonService>.Instance
                                            .EnregistrerDossierEtalon(DossierEtalonTransformation.ProprietesDossierEtalonUIVersDossierEtalon(proprietesDossierEtalon));

            // Ajout des messages s'il y a des erreurs
            e.Success = CheckBusinessResult(businessResult);

            // When the service reports errors, nothing below runs, so the cache, title and log
            // information keep their previous state.
            if (e.Success)
            {
                // Invalidated so that a later load of the current folder reads the saved
                // properties rather than the cached copy.
                dossierDataProvider.InvaliderCacheDossierCourant();

                // mise à jour du titre de l'application pour les droits ont pu être modifiés
                Dossier dossier = new Dossier();
                // Only Id, Code and EstEtalon are set. The code comes from the default entry
                // context, not from the edited entity.
                dossier.Id = proprietesDossierEtalon.DossierId;
                dossier.Code = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier;
                dossier.EstEtalon = true;

                ChoixEntreeDossierHelper.MiseAJourTitreApplication(this, dossier);

                ChoixEntreeDossierHelper.MettreAJourComplementLogInformation(dossier?.Code);
            }
        }

        /// <summary>
        /// Initialisation
        /// </summary>
        /// <param name="contexte">le contexte</param>
        public void InitialiserContexte(ContexteInformationProprietesEtalon contexte)
        {
            // With a null context, the method returns without loading anything.
            if (contexte != null)
            {

                BusinessResult<Dossier> resultChargerDossier =
                    dossierDataProvider.ChargerDossierCourant(contexte.Parametre.DossierEtalonId);

                // If the load fails or yields no folder, CurrentEntity keeps its previous value.
                if (CheckBusinessResult(resultChargerDossier) && resultChargerDossier.Value != null)
                {
                    CurrentEntity = DossierEtalonTransformation.DossierEtalonVersProprietesDossierEtalonUI(resultChargerDossier.Value.DossierEtalon);
                }
            }
        }
    }
}
