/*
 * Builds the description of a dossier save from the caller's save settings and the current
 * accounting UI context, and answers the lookups a save process asks for through service calls.
 * The constructor fills InfoDefinitionSauvegardeDossier first, then resolves its domain and
 * collaborator ids from fields it has just set. The interface methods forward to
 * IMigrationBddService, IPerimetreService, IDossierEtalonService or a perimeter data provider.
 * ObtenirIdDomaineProprietairePourEtalon uses the constructor's DomaineId as its default answer.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.CFGIP;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.Interop.SauvegardeEntreprise;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.MigrationBase;
using Lanlavik.CFGIP.Common.Rules;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.ServiceModel;
using Application = Lanlavik.Progiciel.Windows.Application;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde
{
    public class FournisseurDefinitionSauvegardeRemonterClient : IFournisseurDefinitionSauvegardeRemonter
    {
        #region Proprietes
        /// <summary>
        /// Built once by the constructor; ObtenirIdDomaineProprietairePourEtalon reads its
        /// DomaineId and TypeDossier.
        /// </summary>
        public InfoDefinitionSauvegardeDossier InfoDefinitionSauvegardeDossier
        {
            get;
            set;
        }
        /// <summary>
        /// Stored as passed to the constructor; this class does not read it.
        /// </summary>
        public Guid? DossierId
        {
            get;
            set;
        }

        public Guid? EntrepriseId
        {
            get;
            set;
        }
        public string RepertoireSauvegarde
        {
            get;
            set;
        }
        #endregion
        #region Constructeurs



        /// <summary>
        /// The order matters: the object initializer must run before the domain and collaborator
        /// steps, because those steps read CodeDossier and CodeCollaborateur back from the new
        /// record.
        /// </summary>
        public FournisseurDefinitionSauvegardeRemonterClient(Guid? dossierId, Guid? entrepriseId,
            SauvegardeDossierInterop sauvegardeDossier, bool estRemontee, string repertoireSauvegarde)
        {
            Version versionApplication;
            // In remoting mode the version is read from the executing assembly; otherwise it is
            // the running application's version.
            if (Application.IsRemoting)
            {
                versionApplication = (Assembly.GetExecutingAssembly().GetName().Version);
            }
            else
            {
                versionApplication = Application.Current.ApplicationVersion;
            }

            // When estRemontee is true the dossier code comes from sauvegardeDossier; otherwise it
            // comes from the current context.
            this.InfoDefinitionSauvegardeDossier = new InfoDefinitionSauvegardeDossier
            {
                CodeCollaborateur = EntreeComptaUIContext.DefaultContext.CodeCollaborateur,
                CodeDossier = estRemontee ? sauvegardeDossier.CodeDossier : EntreeComptaUIContext.DefaultContext.CodeDossier,
                DomaineDestination = sauvegardeDossier.DomaineDestination,
                EstNouveauDossier = sauvegardeDossier.EstNouveauDossier,
                EstVersionPrestataire = ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire,
                ListeInfosSocieteId = sauvegardeDossier.ListeInfosSocieteId,
                RecodificationId = sauvegardeDossier.RecodificationId,
                TransfertDePropriete = sauvegardeDossier.TransfertDePropriete,
                TryIsEmployeeMachine = ApplicationHelper.TryIsEmployeeMachine(),
                TypeDossier = sauvegardeDossier.TypeDossier,
                VersionApplication = versionApplication
            };

            // A standard file code outside a Lanlavik domain is assigned to the common domain. In
            // every other case it keeps the current context's domain.
            if (EtalonRules.EstDossierStandard(this.InfoDefinitionSauvegardeDossier.CodeDossier) && !DomaineRules.EstDomaineLanlavik(EntreeComptaUIContext.DefaultContext.IdDomaine))
            {
                this.InfoDefinitionSauvegardeDossier.DomaineId = DomaineRules.ObtenirDomaineCommun();
            }
            else
            {
                this.InfoDefinitionSauvegardeDossier.DomaineId = EntreeComptaUIContext.DefaultContext.IdDomaine;
            }

            // A collaborator code equal to the background-processing login, ignoring case, takes
            // that account's fixed CollaborateurId. Otherwise Prestataire mode uses the context's
            // IdCollaborateur, and any other mode uses UtilisateurId.
            if (string.Equals(this.InfoDefinitionSauvegardeDossier.CodeCollaborateur, MockAccesUtilisateurTraitementFond.Login, StringComparison.OrdinalIgnoreCase))
            {
                this.InfoDefinitionSauvegardeDossier.CollaborateurId = MockAccesUtilisateurTraitementFond.CollaborateurId;
            }
            else
            {
                this.InfoDefinitionSauvegardeDossier.CollaborateurId = ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire ? EntreeComptaUIContext.DefaultContext.IdCollaborateur.Value : EntreeComptaUIContext.DefaultContext.UtilisateurId;
            }


            // These three values are only stored here; none of the methods below use them.
            this.DossierId = dossierId;
            this.EntrepriseId = entrepriseId;
            this.RepertoireSauvegarde = repertoireSauvegarde;
        }
        #endregion
        #region IFournisseurDefinitionServerPlugin 
        public Dictionary<string, Version> DonneVersionSchemas(string dataBaseName)
        {
            return ServiceProviderHelper<IMigrationBddService>.Instance.DonneVersionSchemas(string.Empty);
        }

        public BusinessResult<CFGIP.Common.Perimetre> LirePerimetreDossier(int domaineId, Guid dossierId)
        {
            return ServiceProviderHelper<IPerimetreService>.Instance.LirePerimetreDossier(domaineId, dossierId);
        }

        public BusinessResult<List<DossierEtalon>> ChargerListeDossierEtalonParListe(List<Guid> listeACharger)
        {
            return ServiceProviderHelper<IDossierEtalonService>.Instance.ChargerListeDossierEtalonParListe(listeACharger);

        }
        #endregion
        #region IFournisseurDefinitionSauvegardeRemonter

        public BusinessResult<Perimetre> DonnerPerimetreParDomaineId(int domaineId)
        {
            // Each call creates a new ObjectContext and gets the perimeter provider from it.
            var perimetreDataProvider = new ObjectContext(null).InstanceFor(PerimetreDataProvider.DefaultDescription);
            return perimetreDataProvider.DonnerPerimetreParDomaineId(domaineId);
        }

        public BusinessResult<int> ObtenirIdDomaineProprietairePourEtalon(Guid dossierEtalonId)
        {
            // The result starts as the constructor's DomaineId and keeps it for every dossier type
            // other than DossierEtalon.
            var returnValue = new BusinessResult<int>
            { Value = InfoDefinitionSauvegardeDossier.DomaineId };

            // Si l'on se trouve dans le cas d'un transfert de propriété alors il faut se positionner sur le domaine du dossier étalon "actuel" (ie celui dont on est propriétaire)
            if (InfoDefinitionSauvegardeDossier.TypeDossier == TypeDossierEnum.DossierEtalon)
            {
                var resultPerimetreDossierEtalon = ServiceProviderHelper<IPerimetreService>.Instance.LirePerimetreParIdDossier(dossierEtalonId);
                // Merging copies the lookup's outcome into the returned result, so a failed lookup
                // is reported to the caller even though a value is still returned.
                returnValue.Merge(resultPerimetreDossierEtalon);

                // The domain is replaced only when the lookup succeeds and returns a perimeter.
                // Example: DomaineId 5 and a found perimeter with domain 12 give 12; a failed
                // lookup gives 5 with the merged failure.
                if (resultPerimetreDossierEtalon.IsSuccess && resultPerimetreDossierEtalon.Value != null)
                    returnValue.Value = resultPerimetreDossierEtalon.Value.DomaineId;
            }

            return returnValue;
        }
        #endregion
    }
}
