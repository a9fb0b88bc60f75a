using System;
using System.Collections.Generic;
using System.Reflection;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.MigrationBase;
using Lanlavik.CFGIP.Common.Rules;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde
{
    /// <summary>
    /// Fournisseur de la définition de sauvegarde ou de remontée d'un dossier côté serveur (services externes) :
    /// l'émetteur (collaborateur, domaine du contexte de service courant) est donné à la construction, les
    /// schémas, périmètres et dossiers étalons sont lus par les fournisseurs de services.
    /// </summary>
    public class FournisseurDefinitionSauvegardeRemonterService : IFournisseurDefinitionSauvegardeRemonter
    {
        #region Proprietes

        /// <summary>
        /// Informations de la définition de sauvegarde du dossier.
        /// </summary>
        public InfoDefinitionSauvegardeDossier InfoDefinitionSauvegardeDossier { get; set; }

        /// <summary>
        /// Identifiant du dossier.
        /// </summary>
        public Guid? DossierId { get; set; }

        /// <summary>
        /// Identifiant de l'entreprise.
        /// </summary>
        public Guid? EntrepriseId { get; set; }

        /// <summary>
        /// Répertoire de la sauvegarde.
        /// </summary>
        public string RepertoireSauvegarde { get; set; }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Définition de la sauvegarde d'un dossier pour le collaborateur donné, dans le domaine du contexte de service courant.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise</param>
        /// <param name="estNouveauDossier">Le dossier est-il nouveau</param>
        /// <param name="codeDossier">Code du dossier</param>
        /// <param name="codeCollaborateur">Code du collaborateur émetteur</param>
        /// <param name="collaborateurId">Identifiant du collaborateur émetteur</param>
        /// <param name="repertoireSauvegarde">Répertoire de la sauvegarde</param>
        public FournisseurDefinitionSauvegardeRemonterService(Guid? dossierId, Guid? entrepriseId, bool estNouveauDossier, string codeDossier,
            string codeCollaborateur, Guid collaborateurId, string repertoireSauvegarde)
        {
            int domaineCourant = ServiceContext.Current.DomainId;
            this.InfoDefinitionSauvegardeDossier = new InfoDefinitionSauvegardeDossier
            {
                CodeCollaborateur = codeCollaborateur,
                CodeDossier = codeDossier,
                CollaborateurId = collaborateurId,
                EstNouveauDossier = estNouveauDossier,
                EstVersionPrestataire = ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire,
                VersionApplication = Assembly.GetExecutingAssembly().GetName().Version,
                // Un dossier standard hors d'un domaine Lanlavik appartient au domaine commun, comme côté client.
                DomaineId = EtalonRules.EstDossierStandard(codeDossier) && !DomaineRules.EstDomaineLanlavik(domaineCourant)
                    ? DomaineRules.ObtenirDomaineCommun()
                    : domaineCourant
            };

            this.DossierId = dossierId;
            this.EntrepriseId = entrepriseId;
            this.RepertoireSauvegarde = repertoireSauvegarde;
        }

        #endregion

        #region IFournisseurDefinitionSauvegardeRemonter

        /// <summary>
        /// Versions des schémas de la base.
        /// </summary>
        public Dictionary<string, Version> DonneVersionSchemas(string dataBaseName)
        {
            return ServiceProviderHelper<IMigrationBddService>.Instance.DonneVersionSchemas(string.Empty);
        }

        /// <summary>
        /// Périmètre du dossier dans le domaine.
        /// </summary>
        public BusinessResult<Perimetre> LirePerimetreDossier(int domaineId, Guid dossierId)
        {
            return ServiceProviderHelper<IPerimetreService>.Instance.LirePerimetreDossier(domaineId, dossierId);
        }

        /// <summary>
        /// Dossiers étalons de la liste.
        /// </summary>
        public BusinessResult<List<DossierEtalon>> ChargerListeDossierEtalonParListe(List<Guid> listeACharger)
        {
            return ServiceProviderHelper<IDossierEtalonService>.Instance.ChargerListeDossierEtalonParListe(listeACharger);
        }

        /// <summary>
        /// Périmètre du domaine.
        /// </summary>
        public BusinessResult<Perimetre> DonnerPerimetreParDomaineId(int domaineId)
        {
            var perimetreDataProvider = new ObjectContext(null).InstanceFor(PerimetreDataProvider.DefaultDescription);
            return perimetreDataProvider.DonnerPerimetreParDomaineId(domaineId);
        }

        /// <summary>
        /// Domaine propriétaire : celui de la sauvegarde, ou celui du périmètre de l'étalon pour un dossier étalon.
        /// </summary>
        public BusinessResult<int> ObtenirIdDomaineProprietairePourEtalon(Guid dossierEtalonId)
        {
            var returnValue = new BusinessResult<int> { Value = InfoDefinitionSauvegardeDossier.DomaineId };

            if (InfoDefinitionSauvegardeDossier.TypeDossier == TypeDossierEnum.DossierEtalon)
            {
                var resultPerimetreDossierEtalon = ServiceProviderHelper<IPerimetreService>.Instance.LirePerimetreParIdDossier(dossierEtalonId);
                returnValue.Merge(resultPerimetreDossierEtalon);

                if (resultPerimetreDossierEtalon.IsSuccess && resultPerimetreDossierEtalon.Value != null)
                {
                    returnValue.Value = resultPerimetreDossierEtalon.Value.DomaineId;
                }
            }

            return returnValue;
        }

        #endregion
    }
}
