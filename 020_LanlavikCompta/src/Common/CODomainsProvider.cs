using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lanlavik.CFGIP.Common;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Startup;                            // Chargement par appel de méthode
using Lanlavik.Compta.Common.LibrairiesTechniques.Metrics;
using System.Security.Principal;
using Lanlavik.Progiciel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Bases de données permettant de travailler sur le domaine
    /// </summary>
    public class CODomainsProvider : CFGIPDomainsProvider
    {
        #region Champs

        /// <summary>
        /// Description du fournisseur de bases de données
        /// </summary>
        public readonly static ObjectDescription<CODomainsProvider> Description = new ObjectDescription<CODomainsProvider>(ObjectScope.Application);
        #endregion


        #region Methodes

        /// <summary>
        /// Retourne la configuration générale de démarrage de l'application
        /// </summary>
        /// <returns>la configuration générale de démarrage, sans les utilisateurs des bases d'un autre trigramme</returns> 
        public override StartupGeneralConfiguration GetStartupGeneralConfiguration(Lanlavik.Data.ApplicationDescription applicationInfo, out Lanlavik.Data.BusinessResult br)
        {
            COMetricHelper.Stop(EnumChrono.EnumCPTestsUnitairesPerformances);

            var definition = base.GetStartupGeneralConfiguration(applicationInfo, out br);

            // Avant la version 13, il n'y avait pas d'application multi-produits... si on se connecte avec un autre
            // trigramme (CO, CP...), il ne faut pas voir les bases de données qui étaient lancées avec ce trigramme
            definition.AuthenticationSpecificCasesInfo.UniqueUsersList.RemoveWhere(u => !AcceptDomainInternal(new DomainContextInformation() { DomainLocation = new DomainLocation() { BaseExtendedProperties = new BaseExtendedProperties() { DataBaseName = u.DataSetLabel } } }));


            return definition;
        }

        public override IEnumerable<string> DonneListeBasesParadox()
        {
            BusinessResult<IEnumerable<InfosBase>> liste = InstanceFor<Lanlavik.Compta.Common.BasesParadoxDataProvider>(BasesParadoxDataProvider.Description).LireListeBasesParadox();
            // Null, not an empty list, signals that the read failed.
            if (liste.IsSuccess && liste.Value != null)
                return liste.Value.Select(infoBase => infoBase.Nom);
            else
                return null;
        }

        public override IEnumerable<DomainContextInformation> GetApplicationDomainsList(string clientId, Lanlavik.Data.ApplicationDescription applicationInfo, out Lanlavik.Data.BusinessResult br)
        {
            IEnumerable<DomainContextInformation> domains = base.GetApplicationDomainsList(clientId, applicationInfo, out br);

            // Memorisation des domaines pour theme et validation annee exercice
            // CP n'a pas besoin de ces informations vu que c'est la version la plus recente et on ne se soucie pas des changements de theme et de validations d'annees
            if (!string.Equals(applicationInfo.ApplicationName, "IS-CP", StringComparison.OrdinalIgnoreCase))
            {
                // On controle si il y a des domaines custom dans la liste
                if (domains.Count() > 1)
                {
                    var domainesSansLibelleCustom = from d in domains
                                                    where string.IsNullOrEmpty(d.CustomLabel)
                                                    select d;

                    if (domainesSansLibelleCustom.Any())
                        br.Merge(RemplirLibellesPersonnalisesDomaines(domainesSansLibelleCustom));
                }
            }
            return domains;
        }

        private static BusinessResult RemplirLibellesPersonnalisesDomaines(IEnumerable<DomainContextInformation> domaines)
        {
            var listeBasesDescriptions = new List<ObtenirDescriptionBaseParameters>();
            foreach (var d in domaines)
            {
                // Only domains whose database version has a major of 13 or more are looked up.
                // Version.Parse throws on a malformed, non-empty version string.
                if (d.DomainLocation != null && !string.IsNullOrEmpty(d.DomainLocation.VersionBase) && Version.Parse(d.DomainLocation.VersionBase).Major >= 13)
                {
                    var descriptionParam = new ObtenirDescriptionBaseParameters();
                    descriptionParam.NomBase = d.DomainLocation.DataBaseName;
                    descriptionParam.DomaineId = d.DomainId;

                    listeBasesDescriptions.Add(descriptionParam);
                }
            }

            var libellesPersonnalises = ServiceProviderHelper<IDomaineService>.Instance.DonnerCustomLabelDomaine(listeBasesDescriptions);


            // Every domain first gets its data-set label. A found, non-empty description replaces
            // it. Labels ending in "1.CO" always get the shared resource text instead.
            foreach (var d in domaines)
            {
                d.CustomLabel = d.DataSetLabel;
                string libelleDescription;
                // DomainLocation is null-checked here, as in the filter above.
                if (d.DomainLocation != null && libellesPersonnalises.Value.TryGetValue(d.DomainLocation.DataBaseName, out libelleDescription) && !d.DataSetLabel.EndsWith("1.CO", StringComparison.CurrentCultureIgnoreCase) && !string.IsNullOrEmpty(libelleDescription))
                    d.CustomLabel = libelleDescription;
                else if (d.DataSetLabel.EndsWith("1.CO", StringComparison.CurrentCultureIgnoreCase))
                    d.CustomLabel = Lanlavik.ApplicationResources.Instance.GetString("Common.ContexteDossier.BaseDossierComptables");
            }

            return libellesPersonnalises;
        }
        #endregion Methodes

    }
}
