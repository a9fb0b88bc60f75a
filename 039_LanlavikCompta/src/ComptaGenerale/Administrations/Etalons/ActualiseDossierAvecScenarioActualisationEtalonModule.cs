/*
 * Runs a saved update scenario against the current dossier and gives the dialog the text it shows
 * for it. Both display properties read the selected scenario key. One loads the scenario and shows
 * its label or code, and the other loads the matching dossier étalon to show its code. Changing
 * the key puts the entity view into edit mode. JouerScenarioActualisation passes the current
 * scenario entity to the execution manager, then clears the data-provider caches for the roles in
 * ListeRoleEtalon before reporting success.
 */
#pragma warning disable 1591

#region Espace de noms

using System;
using System.ComponentModel;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Windows;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Actualisation du dossier avec un scénario paramétré.
    /// </summary>
    public class ActualiseDossierAvecScenarioActualisationEtalonModule : ScenarioActualisationEtalonModuleBase
    {
        /// <summary>
        /// Pour savoir si actualise ou réactualise
        /// </summary>
        protected override bool EstModeParametrage
        {
            // Returning false sends NomScenarioActualisation down the
            // ChargerScenarioActualisationJouable branch, so only scenarios playable for DossierId
            // and PerimetreId are looked up.
            get { return false; }
        }

        #region Propriétés

        /// <summary>
        /// Code du scénario d'actualisation.
        /// </summary>
        [DependOn("FiltreScenarioActualisationKey")]
        public string NomScenarioActualisation
        {
            get
            {
                // With no scenario selected, no provider is called and the display text is empty.
                if (FiltreScenarioActualisationKey != null)
                {
                    BusinessResult<ScenarioActualisation> scenarioActualisation;
                    // The parametrage branch loads the scenario by key alone, while the other
                    // branch also restricts it to the current dossier and perimeter.
                    if (EstModeParametrage)
                    {
                        scenarioActualisation =
                            InstanceFor<ScenarioActualisationDataProvider>(
                                ScenarioActualisationDataProvider.
                                    Description)
                                .ChargerScenarioActualisation(
                                    FiltreScenarioActualisationKey);
                    }
                    else
                    {
                        scenarioActualisation =
                            InstanceFor<ScenarioActualisationDataProvider>(
                                ScenarioActualisationDataProvider.
                                    Description)
                                .ChargerScenarioActualisationJouable(
                                    FiltreScenarioActualisationKey, DossierId,
                                    PerimetreId);
                    }

                    // A failed load or a null value both give an empty string rather than an error
                    // text.
                    if (CheckBusinessResult(scenarioActualisation) &&
                        scenarioActualisation.Value != null)
                    {
                        // The label wins when filled, and the code is the fallback: for example,
                        // an empty Libelle with Code "S1" displays "S1".
                        if (!scenarioActualisation.Value.Libelle.IsNullOrEmpty())
                        {
                            return scenarioActualisation.Value.Libelle;
                        }
                        return scenarioActualisation.Value.Code;
                    }
                    return string.Empty;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Code du dossier étalon.
        /// </summary>
        [DependOn("FiltreScenarioActualisationKey")]
        public string CodeDossierEtalon
        {
            get
            {
                if (FiltreScenarioActualisationKey != null)
                {
                    // The key must carry a boxed Guid under "DossierEtalonId", because the cast
                    // unboxes it directly.
                    BusinessResult<DossierEtalon> dossierEtalon =
                        InstanceFor<DossierEtalonDataProvider>(
                            DossierEtalonDataProvider.Description)
                            .ChargerDossierEtalon(
                                (Guid)FiltreScenarioActualisationKey[
                                    "DossierEtalonId"]);
                    if (CheckBusinessResult(dossierEtalon) &&
                        dossierEtalon.Value != null)
                    {
                        return dossierEtalon.Value.Code;
                    }
                    return string.Empty;
                }
                return string.Empty;
            }
        }

        #endregion Propriétés

        #region Constructeur

        /// <summary>
        /// Constructeur.
        /// </summary>
        public ActualiseDossierAvecScenarioActualisationEtalonModule()
        {
            // Subscribing here makes every later change of the selected scenario key start an edit
            // on the entity view.
            FiltreScenarioActualisationKeyProperty.Changed +=
                FiltreScenarioActualisationKeyProperty_Changed;
        }

        #endregion Constructeur

        #region Evenement
        private void FiltreScenarioActualisationKeyProperty_Changed(object sender,
                                                                    UpdatablePropertyChangedEventArgs
                                                                        <
                                                                            Lanlavik.Windows.Data.ItemOfEntity
                                                                                <
                                                                                    ScenarioActualisationUI>,
                                                                            ScenarioActualisationEtalonModuleBase,
                                                                            EntityKey> e)
        {
            // The casts to object make this a reference comparison. A new key instance starts an
            // edit even when it holds the same values, and reassigning the same instance does not.
            if ((object)e.OldValue != (object)e.CurrentValue) 
                e.EntityView.BeginEdit();
        }
        #endregion

        /// <summary>
        /// Actualise benoitement un dossier avec un scénario d'actualisation via le gestionnaire de processus.
        /// </summary>
        /// <returns> le resultat de la JouerScenarioActualisation.</returns>
        public bool JouerScenarioActualisation()
        {
            // The dossier comes from the default UI context rather than this module's DossierId.
            // The module itself is passed as the last argument.
            BusinessResult executeResult =
                ScenarioActualisationExecutionManager.ActualiserScenario(
                    EntreeComptaUIContext.DefaultContext.DossierId,
                    CurrentItem.CurrentScenarioActualisation.Entity, this);
            // Caches are cleared before the result is checked, so they are dropped even when the
            // run failed.
            InvaliderDataProviders();
            // Only after the caches are cleared does this report whether execution succeeded,
            // which lets the caller cancel the dialog.
            return CheckBusinessResult(executeResult);
        }

        /// <summary>
        /// Invalide les data providers en fonction du scénario pour lequel les dossiers étalons ont été actualisés.
        /// </summary>
        private void InvaliderDataProviders()
        {
            // Each role listed in ListeRoleEtalon clears only the providers whose data that role
            // can change. Roles absent from the list keep their caches.
            if (ListeRoleEtalon.Contains(RoleEtalon.Comptes))
            {
                InstanceFor<CompteDataProvider>(CompteDataProvider.Description).InvaliderCache();

            }
            if (ListeRoleEtalon.Contains(RoleEtalon.TVA))
            {
                // The TVA provider is emptied with Clear rather than InvaliderCache.
                InstanceFor<TVADataProvider>(TVADataProvider.Description).Clear();
            }
            if (ListeRoleEtalon.Contains(RoleEtalon.Journaux))
            {
                InstanceFor<JournalDataProvider>(JournalDataProvider.Description).InvaliderCache();
            }
            if (ListeRoleEtalon.Contains(RoleEtalon.Analytique))
            {
                // The analytic role covers three providers, so quantities, activities and axes are
                // all invalidated together.
                InstanceFor<QuantiteDataProvider>(QuantiteDataProvider.Description).InvaliderCache();
                InstanceFor<ActiviteDataProvider>(ActiviteDataProvider.Description).InvaliderCache();
                InstanceFor<AxeDataProvider>(AxeDataProvider.Description).InvaliderCache();
            }
            if (ListeRoleEtalon.Contains(RoleEtalon.RubriqueDossierEtalon))
            {
                // Rubriques and categories are cleared on the providers bound to the current
                // dossier.
                InstanceFor<RubriqueDataProviderDossierCourant>(RubriqueDataProviderDossierCourant.Description).ViderCache();
                InstanceFor<CategorieDataProviderDossierCourant>(CategorieDataProviderDossierCourant.Description).ViderCache();
            }
        }

    }
}
