using Lanlavik.ComponentModel;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Entreprises;
using Lanlavik.CFGIP.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.Configuration;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using System;
using System.Diagnostics;
using System.Text;
using System.Text.Json;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

namespace Lanlavik.Compta.ComptaGenerale.EtatsFinanciers
{
    /// <summary>
    /// Prend en charge le lancement d'états financiers 
    /// </summary>
    public static class LanceurEtatsFinanciers
    {
        /// <summary>
        /// One shared instance for every launch; the address itself is still resolved on each
        /// launch.
        /// </summary>
        private readonly static FournisseurAdresseEdition fournisseurAdresseEdition = new FournisseurAdresseEdition();

        /// <summary>
        /// Définit la commande de lancement de l'édition d'un état financier
        /// </summary>
        public static DelegateCommand LaunchReportingEtatsFinanciersCommand(Type commandOwnerType)
        {
            // The command parameter is the report name; LanceEdition calls ToString on it.
            return new DelegateCommand("LaunchReportingEtatsFinanciersCommand", commandOwnerType,
                                            (parametre) => LanceEdition(parametre));
        }

        /// <summary>
        /// Prend en charge le lancement du rapport demandé
        /// </summary>
        /// <param name="parametre"></param>
        private static void LanceEdition(object parametre)
        {
            try
            {
                // The context travels as a query string after the address; an empty address from
                // an unknown environment still reaches Process.Start, and whatever it throws is
                // caught below.
                Process.Start(fournisseurAdresseEdition.Adresse + "?contextApp=" + ObtientContexteApplicatifEnBase64(parametre.ToString()));
            }
            catch (Exception ex)
            {
                // Any failure, from service reads, JSON or starting the browser, is shown to the
                // user as an unexpected error with the exception message.
                BusinessResult businessResult = new BusinessResult();
                businessResult.AddError(COBusinessErrorKinds.ErreurInattendue, ApplicationResources.Instance
                    .GetString("ComptaGenerale.Editions.EtatsFinanciers.PlateformeEditions.ErreurLancementEdition", ex.Message)
                    , new object[0]);
                UIBusinessResultHelper.ShowViolations(businessResult);
            }
        }

        /// <summary>
        /// Obtient le contexte applicatif (paramètre(s) de l'appelant)
        /// </summary>
        /// <returns>Un objet de type ContexteApplicative</returns>
        private static ContexteApplicative ObtientContexteApplicatif(string reportName)
        {
            // A fresh context with no parent; the current file is read through it.
            var objectContext = new ObjectContext(null);
            var dossierBase = objectContext.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant;
            var infosExercice = ServiceProviderHelper<IExerciceService>.Instance.DonnerDernierExerciceOuvert(dossierBase.Id);
            // Value of the previous year may be null for a first year, which leaves the N-1 dates
            // null.
            var exercicePrecedent = ServiceProviderHelper<IExerciceService>.Instance.DonnerExercicePrecedent(dossierBase.Id, infosExercice.Value.Id).Value;
            var infosEntreprise = ServiceProviderHelper<CFGIP.General.Tiers.IEntrepriseService>.Instance.LireEntreprise(dossierBase.Id);

            // Report name gets the income category as a suffix, for example "Bilan" with category
            // "BIC" gives "Bilan_BIC".
            var contexte = new ContexteApplicative()
            {
                ReportName = reportName + '_' + infosEntreprise.Value.Description.CategorieRevenu,
                DossierCode = dossierBase.Code,
                DossierLabel = infosEntreprise.Value.Description.InformationsComptables.LibelleDossierTortalia,
                DomainId = ClientContext.Current.DomainId,
                ClientId = ClientContext.Current.ClientId,
                ExoNDtDeb = infosExercice.Value.DtDeb,
                ExoNDtFin = infosExercice.Value.DtFin,
                ExoN_1DtDeb = exercicePrecedent?.DtDeb,
                ExoN_1DtFin = exercicePrecedent?.DtFin,
                AccountingFileId = dossierBase.Id,
                EntryClass = "fiscal",
                IncludeNumTransactions = true,
                IncludeCarryForwards = true   // Inclure les écritures d'à nouveaux
            };

            return contexte;
        }

        /// <summary>
        /// Obtient le contexte applicatif (paramètre(s) de l'appelant) encodé en Base64 pour le passage en http
        /// </summary>
        /// <returns>Un objet de type ContexteApplicative (json) encodé en Base64</returns>
        private static string ObtientContexteApplicatifEnBase64(string nomRapport)
        {
            var sourceData = ObtientContexteApplicatif(nomRapport);

            var jsonSourceData = System.Text.Json.JsonSerializer.Serialize(sourceData);

            // UTF-8 then standard Base64; the output may contain '+', '/' and '=', which are
            // URL escaped before being appended.
            return Uri.EscapeDataString(Convert.ToBase64String(Encoding.UTF8.GetBytes(jsonSourceData)));
        }
    }
}
