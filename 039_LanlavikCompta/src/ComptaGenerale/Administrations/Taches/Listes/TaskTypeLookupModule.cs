/*
 * Supplies the task types shown in a lookup. It starts from every TaskType value in declaration
 * order and removes those excluded by the licence, by the collaborative setup or in every case.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Windows.Lookups;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Taches.Listes
{
    public class TaskTypeLookupModule : EnumLookupModule<TaskTypeLookupModule, TaskType>
    {
        protected override IEnumerable<TaskType> LoadValues()
        {
            List<TaskType> listeTypesEnum = Enum.GetValues(typeof(TaskType)).Cast<TaskType>().ToList();
            bool droit = DroitsRules.EstModuleLicenceActif(((InstalledLicenceBase)ClientContext.Current.InstalledLicence).Modules, IdentifiantsModuleLicence.ElreNex);
            // MideVoElreNex is always removed, whatever the licence.
            listeTypesEnum.Remove(TaskType.MideVoElreNex);
            if (!droit)
            {
                // PublicationElreNex is listed only when the ElreNex licence module is active.
                listeTypesEnum.Remove(TaskType.PublicationElreNex);

            }
            // SynchroCollaborateur is hidden on a production base; EstBaseProduction decides when
            // that holds.
            if (EstBaseProduction())
            {
                listeTypesEnum.Remove(TaskType.SynchroCollaborateur);
            }

            // SuiviRN is removed in every case; Remove on an absent value simply returns false.
            listeTypesEnum.Remove(TaskType.SuiviRN);
            return listeTypesEnum;
        }

        /// <summary>
        /// Treats the base as production only when the collaborative settings load passes
        /// CheckBusinessResult, has a value and is not a dedicated base. A failed load or a null
        /// value yields false, which keeps SynchroCollaborateur listed.
        /// </summary>
        private bool EstBaseProduction()
        {
            bool estBaseProduction = false;
            var parametrageCollaboratif = ServiceProviderHelper<IParamCollaboratifService>.Instance.ChargerParametrageCollaboratif();
            if (CheckBusinessResult(parametrageCollaboratif))
            {
                if (parametrageCollaboratif.Value != null)
                {
                    estBaseProduction = !parametrageCollaboratif.Value.EstBaseDediee;
                }
            }
            return estBaseProduction;
        }
    }
}
