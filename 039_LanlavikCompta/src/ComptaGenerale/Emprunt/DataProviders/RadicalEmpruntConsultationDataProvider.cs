using System.Collections.Generic;
using System.Linq;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.DataProviders
{
    /// <summary>
    /// Accesseur au radicaux pour la consultation
    /// </summary>
    public class RadicalEmpruntConsultationDataProvider : FullCachedBusinessDataProviderBase<RadicalEmpruntConsultationDataProvider, string, RadicalConsultationVisuel>
    {
        /// <summary>
        /// Description du cache.
        /// </summary>
        public static readonly CacheDescription<string, RadicalConsultationVisuel> RadicalConsultationVisuelCacheDescription
            = new CacheDescription<string, RadicalConsultationVisuel>(ComponentModel.ObjectScope.Context);

        /// <inheritdoc />
        protected override CacheDescription<string, RadicalConsultationVisuel> GetCacheDescription() => RadicalConsultationVisuelCacheDescription;

        /// <inheritdoc />
        protected override IEnumerable<RadicalConsultationVisuel> LoadEntities(out BusinessResult br)
        {
            // The cache is keyed by prefix code and is scoped to the command, so each command
            // reloads the file, type and reference prefixes. Only the code and the label are kept
            // for display.
            return ServiceProviderHelper<IConsultationEmpruntService>.Instance.ChargerListeRadicauxConsultation(EntreeComptaUIContext.DefaultContext.DossierId,
                                                                                                       InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdEtalonEmpruntContrat,
                                                                                                       InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DomaineEtalonEmpruntContrat, out br).Select(r => new RadicalConsultationVisuel() { Code = r.Code, Libelle = r.Libelle }).ToList();
        }
                
        /// <summary>
        /// Retourne un radical fill dont le compte emprunt part d'un premier caractère, deux premiers caractères, ... jusqu'à trouver un radical, et ainsi avoir
        /// trouvé le radical le plus précis correspondant à ce numeroCompteEmprunt. 
        /// </summary>
        /// <param name="compte">le numéro de compte concerné</param>        
        /// <param name="br">Résultat du chargement du cache</param>
        /// <returns>RadicalConsultationVisuel dont le compte emprunt à un début commun le plus long avec le compte donné en paramètre</returns>
        public RadicalConsultationVisuel GetRadicalConsultationVisuel(string compte, out BusinessResult br)
        {
            // The size of account numbers is read from the current file's context. Any account
            // longer than this size is rejected below.
            int tailleNumeroCompte = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte;

            br = new BusinessResult();
            // Le compte est plus grand que la taille du dossier 
            if (compte != null && compte.Length > tailleNumeroCompte)
            {
                // An account longer than the file's account size is rejected. The else-if means a
                // null account is checked only in the second branch, and only one violation is
                // ever added.
                br.Violations.Add(BusinessErrorKindsCompta.Common.CompteSuperieurTailleDossier, BusinessViolationLevel.Error, ConsultationModuleCodes.CompteSuperieurTailleDossier, tailleNumeroCompte);
            }
            else if (compte == null || compte.Length == 0)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Common.CompteVide, BusinessViolationLevel.Error, ConsultationModuleCodes.CompteInferieur1Caractere);
            }
            // Any violation stops the method here, which also guarantees that compte is not null
            // and not empty before string.Copy.
            if (!br.IsSuccess)
            {
                return null;
            }

            // Pour chaque radical consultation emprunt, on retourne celui qui se rapproche le plus du compte en paramètre
            string compteEnTraitement = string.Copy(compte);
            do
            {
                // The cache is read with the full account first, then one character shorter on
                // each pass. For example, the account 164100 tries 164100, then 16410, then 1641,
                // and so on, so the longest matching prefix wins. br ends up holding the result of
                // the last lookup.
                var radical = KeyToEntity(compteEnTraitement, out br);
                if (radical != null)
                {                    
                    return radical;
                }
                // The loop stops once the text is empty, so a lookup is never made with an empty
                // key.
                compteEnTraitement = compteEnTraitement.Substring(0, compteEnTraitement.Length - 1);    
            }
            while(compteEnTraitement.Length > 0);
            // No prefix of the account matched any code in the cache.
            return null;
        }

    }
}
