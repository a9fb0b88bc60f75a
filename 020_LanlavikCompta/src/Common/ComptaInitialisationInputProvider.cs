/*
 * Shared base of the CO and CP initialisation providers, which supply CreerBase. It reads the base
 * list from BasesParadoxDataProvider, runs the interop pre-migration treatment by logical name,
 * and asks the creation-base service which user becomes domain administrator. When the inherited
 * creation choice comes back as an error-free Cancel, it creates a base itself, refreshes the list
 * and reports Empty. Silent initialisation consumes a licence file found in the update folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.Common.Configurations;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Licence;
using Lanlavik.Compta.Common.GestionEntreprises;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Liste de donnees produite par ce provider
    /// </summary>
    public abstract class ComptaInitialisationInputProvider : CFGIPInitialisationInputProvider<InfosBase>
    {
        protected abstract BusinessResult CreerBase();

        public override Lanlavik.Progiciel.Data.Domain.DomainInitializationInfo SilentDomainInitializationInfo
        {
            get
            {
                DomainInitializationInfo result = null;
                // Only * acts as a wildcard in this pattern, so names such as "[ABC]_CPTA.lic"
                // match; when several files match, only the first one returned is used.
                var files = Directory.GetFiles(ApplicationHelper.CheminRepertoireMaj, "[*]_CPTA.lic");
                if (files.Length > 0)
                {
                    var file = files[0];
                    result = new DomainInitializationInfo();
                    LicenceProvider licenceHelper = new LicenceProvider();
                    BusinessResult br;
                    result.LicenceInfo = licenceHelper.GetPurchasedLicenceFromFile(file, out br);
                    result.DomainAdmin = new User();
                    // The administrator is a root user with a freshly generated id, attached to
                    // the domain named in the licence.
                    result.DomainAdmin.IsRoot = true;
                    result.DomainAdmin.Id = Guid.NewGuid();
                    result.DomainAdmin.Domain = result.LicenceInfo.Licence.Domain;
                    // The licence file is deleted only after a successful read, so each valid file
                    // is used once; on failure null is returned and the file stays in place.
                    if (br.IsSuccess)
                        File.Delete(file);
                    else
                        result = null;
                }
                return result;
            }
        }

        public override BusinessResult<IEnumerable<InfosBase>> DonneListeBasesParadox()
        {
            return this.InstanceFor<BasesParadoxDataProvider>(BasesParadoxDataProvider.Description).LireListeBasesParadox();
        }

        public override BusinessResult MigrationBaseVers1250(InfosBase baseAMigree)
        {
            using (EntreeAppliInteropService service = new EntreeAppliInteropService())
                return service.LancerTraitementAvantMigrationDomaine(baseAMigree.NomLogique);
        }

        public override Lanlavik.Progiciel.Data.Domain.DomainCreationResponse GetDomainCreationMode(out BusinessResult br)
        {
            Lanlavik.Progiciel.Data.Domain.DomainCreationResponse result = base.GetDomainCreationMode(out br);
            // Only a Cancel that carries no error is turned into a base creation of this product;
            // any other response, or a failed Cancel, is returned unchanged.
            if (result == Lanlavik.Progiciel.Data.Domain.DomainCreationResponse.Cancel && br.IsSuccess)
            {
                br.Merge(CreerBase());
                // The cached Paradox list from before creation is discarded, and Empty replaces
                // Cancel as the response.
                RafraichirListeBasesParadox();
                result = Lanlavik.Progiciel.Data.Domain.DomainCreationResponse.Empty;
            }
            return result;
        }

        public override BusinessResult<User> DefinitAdministrateurDuDomaine(InfosBase baseAMigree)
        {
            return Lanlavik.ServiceModel.ServiceProviderHelper<ICreationBaseService>.Instance.DonneUtilisateurDevantEtreAdministrateurDomaine(baseAMigree.NomLogique);
        }

        public override void RafraichirListeBasesParadox()
        {
            base.RafraichirListeBasesParadox();
            // The inherited refresh runs first, then the cached Paradox base list is emptied.
            this.InstanceFor<BasesParadoxDataProvider>(BasesParadoxDataProvider.Description).VideCache();
        }
    }
}
