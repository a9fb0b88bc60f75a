using System;
using System.Text;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossier;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common;


namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    /// <summary>
    /// Traitement ordonné : récupération des mises à jour et des paramètres
    /// </summary>
    public class TraitementRecuperationMAJTransfPSUI : TraitementOrdonneBase<DefinitionTraitementOrdonneBase>
    {
        /// <summary>
        /// Résultat de la sélection des préférences posteurs de transfert au Serveur Central
        /// </summary>
        private CO_PrefTransfPS _prefTransfPS;

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="definition"></param>
        /// <param name="notifiable"></param>
        /// <param name="comportementEnCasErreur"></param>
        public TraitementRecuperationMAJTransfPSUI(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur)
            : base(definition, notifiable, comportementEnCasErreur)
        {
        }

        /// <summary>
        /// Nom du traitement à afficher à l'utilisateur
        /// </summary>
        protected override string MessageTraitement
        {
            get
            {
                // The user-facing label for the update and parameter retrieval step is resolved
                // from this key.
                return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementRecuperationUpdateParam");
            }
        }

        /// <summary>
        /// Indique si le traitement doit être executé
        /// </summary>
        public override bool NeedExecute
        {
            get
            {
                // The step is limited to a workstation in Poste mode, outside FAH mode, with the
                // base rule satisfied, and is skipped when the definition is silent.
                return !ApplicationHelper.EstModeFAH 
                    && ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Poste
                    && base.NeedExecute 
                    &&!Definition.EstTraitementSilencieux;
            }
        }

        /// <summary>
        /// Execution du traitement
        /// </summary>
        /// <returns></returns>
        protected override BusinessResult ExecuteInterne()
        {
            BusinessResult businessResult = new BusinessResult();

            // This call also loads _prefTransfPS, so it must run before the retrieval below, which
            // reads that field.
            if (EstRecuperationMajActif())
            {
                // Any failure is swallowed so that opening the application is never blocked. An
                // error therefore never appears in the returned result.
                try
                {
                    // The central server provider is obtained first. Its Value is passed on
                    // without checking IsSuccess, so a failed lookup only surfaces as an exception
                    // caught below.
                    BusinessResult<ServiceProvider> getTransfPSServeurCentralResult = TransfPSServiceProxy.ObtientServiceProviderTransfertServeurCentral(ClientContext.Current);
                    // Updates are installed right after reception, using the preferences loaded by
                    // EstRecuperationMajActif.
                    TransfPSUIRules.RecupererMisesAJourAvecSetup(_prefTransfPS, ModeInstallationSetup.InstallerSuiteReception, true, getTransfPSServeurCentralResult.Value);
                }
                catch (Exception)
                {
                    // Un pb est survenu on échappe l'exception, on ne veut pas bloquer le démarrage de l'application
                }
            }

            // The result is always empty and successful, whether the retrieval ran, was skipped or
            // failed.
            return businessResult;
        }

        /// <summary>
        /// Vérification de l'activation de la recuperation de mise a jour au démarrage
        /// </summary>
        /// <returns></returns>
        private bool EstRecuperationMajActif()
        {
            // A fresh object context is created for each check, so the preferences are reloaded on
            // every run.
            ComponentModel.ObjectContext objectContext = new ComponentModel.ObjectContext();
            BusinessResult<CO_PrefTransfPS> prefTransfPSResult = objectContext.InstanceFor<TransfertsPosteServeurPrefDataProvider>().ChargerSynthese();
            // The value is stored before any check, so the field may hold null even when false is
            // returned.
            _prefTransfPS = prefTransfPSResult.Value;

            // A failed load or a missing preference row disables the retrieval.
            if (prefTransfPSResult.IsSuccess && prefTransfPSResult.Value != null)
            {
                // Only a Posteur workstation with an explicit setting qualifies. A null setting
                // counts as false.
                if (prefTransfPSResult.Value.TypePoste == TypePoste.Posteur
                    && prefTransfPSResult.Value.ReceptionMAJOuvertureApplication.HasValue)
                {
                    return prefTransfPSResult.Value.ReceptionMAJOuvertureApplication.Value;
                }
            }

            return false;
        }
    }
}
