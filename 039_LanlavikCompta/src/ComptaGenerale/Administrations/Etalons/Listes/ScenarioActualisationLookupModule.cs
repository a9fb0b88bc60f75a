using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.Listes
{
    /// <summary>
    /// Module de lookup des enum ModeExecutionScenario
    /// </summary>
    public class ModeExecutionScenarioLookupModule :
        EnumLookupModule<ModeExecutionScenarioLookupModule, Enumerations.ModeExecutionScenario, ModeExecutionScenarioLookupParams>

    {
        #region Méthodes privées
        /// <summary>
        /// Charge la liste des valeurs proposées dans la liste déroulante.
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<Enumerations.ModeExecutionScenario> LoadValues()
        {
            // With no exclusion list every enum value is offered; otherwise the excluded modes are
            // removed and the enum order is kept.
            if (Params.Entity.ListeModeExclus.IsNullOrEmpty())
            {
                return base.LoadValues(); 
            }
            List<Enumerations.ModeExecutionScenario> liste = new List<Enumerations.ModeExecutionScenario>();
            foreach (Enumerations.ModeExecutionScenario value in base.LoadValues())
            {
                if (!Params.Entity.ListeModeExclus.Contains(value))
                {
                    liste.Add(value);
                }
            }
            return liste;
        }

        #endregion
    }

    /// <summary>
    /// Classe contenant les paramètres de la lookup des valeurs possibles pour ModeExecutionScenario
    /// </summary>
    public class ModeExecutionScenarioLookupParams 
    {
        /// <summary>
        /// Filtre : liste des modes d'exécution à exclure de la liste des valeurs possibles
        /// </summary>
        public List<Enumerations.ModeExecutionScenario> ListeModeExclus { get; set; }
    }

    /// <summary>
    /// Paramètres de recherche pour le lookup des d'actualisation
    /// </summary>
    public class ScenarioActualisationLookupParams
    {
        /// <summary>
        /// Domaine courant
        /// </summary>
        public int DomaineId { get; set; }
        /// <summary>
        /// Dossier courant
        /// </summary>
        public Guid DossierId { get; set; }
        /// <summary>
        /// Périmètre courant
        /// </summary>
        public Guid PerimetreId { get; set; }
        /// <summary>
        /// Ecran de paramètrage
        /// </summary>
        public bool EstModeParametrage { get; set; }
    }

    /// <summary>
    /// Module de lookup des scénarios d'actualisation des étalons
    /// </summary>
    public class ScenarioActualisationLookupModule : 
        UICustomLookupModule<ScenarioActualisationLookupModule, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisation, 
            SaisieScenarioActualisationEtalon.ScenarioActualisationView, EntityKey, ScenarioActualisationLookupParams>
    {
        /// <summary>
        /// Charge les entités.
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisation> LoadEntities()
        {
            BusinessResult<List<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisation>> result = new BusinessResult < List<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisation>>();
            // Setup mode lists every scenario of the domain; otherwise only playable scenarios are
            // loaded, then filtered against the current folder.
            if (Params.Entity.EstModeParametrage)
            {
                result = this.InstanceFor<ScenarioActualisationDataProvider>
                       (ScenarioActualisationDataProvider.Description)
                       .ChargerListeScenarioActualisation(Params.Entity.DomaineId, Params.Entity.DossierId,
                          Params.Entity.PerimetreId);
            }
            else
            {
                result = this.InstanceFor<ScenarioActualisationDataProvider>
                      (ScenarioActualisationDataProvider.Description)
                      .ChargerListeScenarioActualisationJouable(Params.Entity.DossierId,
                          Params.Entity.PerimetreId);
                // The folder filter runs only on a successful, non-null result; a failure is
                // reported by CheckBusinessResult below.
                if (result.IsSuccess && result.Value != null)
                {
                    IEnumerable<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisation>  listeFiltree = ScenarioActualisationRules.FiltrerScenarioModeDossier(this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant, result.Value);
                    result.Value = listeFiltree.ToList();

                }
            }
            CheckBusinessResult(result);
            // A failed or empty load gives an empty list, never null, so the lookup can always
            // bind it.
            if (result.Value == null)
            {
                result.Value = new List<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisation>();
            }
            //On tri la liste par code
            if (!result.Value.IsEmpty())
            {
                // Sorted by code so the dropdown order does not depend on the order the provider
                // returns.
                result.Value = result.Value.OrderBy(s => s.Code).ToList();
            }

            return result.Value;
        }

        /// <summary>
        /// Convertit une clé en entité.
        /// </summary>
        /// <param name="key">Clé.</param>
        /// <returns></returns>
        protected override Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisation KeyToEntity(EntityKey key)
        {
            
            BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisation> result= new BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisation>();
            // The key is resolved through the same setup or playable path as LoadEntities, so a
            // scenario not offered in the list is not resolved from its key either.
            if (Params.Entity.EstModeParametrage)
            {
                result = this.InstanceFor<ScenarioActualisationDataProvider>(ScenarioActualisationDataProvider.Description).
                ChargerScenarioActualisation(key);
            }
            else
            {
                result = this.InstanceFor<ScenarioActualisationDataProvider>(ScenarioActualisationDataProvider.Description).
                ChargerScenarioActualisationJouable(key, Params.Entity.DossierId, Params.Entity.PerimetreId);
            }
            CheckBusinessResult(result);
            return result.Value;
        }

        /// <summary>
        /// Convertit une entité en clé.
        /// </summary>
        /// <param name="entity">Entité.</param>
        /// <returns></returns>
        protected override EntityKey EntityToKey(Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisation entity)
        {
            return EntityKey.Create(entity);
        }

        /// <summary>
        /// Convertit une vue en texte.
        /// </summary>
        /// <param name="view">Vue.</param>
        /// <returns></returns>
        protected override string ViewToText(ScenarioActualisationView view)
        {
            return view.Entity.Code;
        }

        /// <summary>
        /// Convertit un texte en vue.
        /// </summary>
        /// <param name="text">Texte.</param>
        /// <returns></returns>
        protected override ScenarioActualisationView TextToView(string text)
        {
            // Empty text defers to the base behaviour; any other text must match a loaded item's
            // code exactly, with an ordinal, case-sensitive comparison.
            if (string.IsNullOrEmpty(text))
            {
                return base.TextToView(text);
            }
            ScenarioActualisationView view = Items.FirstOrDefault(i => string.Equals(i.Entity.Code, text));
            if (view == null)
            {
                // An unknown code is reported as a missing-data error, and null is still returned.
                CheckBusinessError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Administrations.Etalons.ScenarioActualisationErreurs.CodeIntrouvable");
            }
            return view;
        }
    }
}
