/*
 * Supplies the per-file detail line of the download report for a
 * RepresentationFichierTelechargement. The constructor passes the domain, user code and provider
 * type straight to the base class.
 */
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    public class CreateurMessageFichierTelecharge : CreateurMessageFichierTelechargeBase<RepresentationFichierTelechargement>
    {
        public CreateurMessageFichierTelecharge(int domaineId, string codeUtilisateur, TypeFournisseurReleveBancaire typeFournisseur)
            : base(domaineId, codeUtilisateur, typeFournisseur)
        {
        }

        /// <summary>
        /// Formats the localized resource for the current culture, with the file's Nom as its
        /// argument.
        /// </summary>
        protected override string DonnerLigneDetailInfosFichierTelecharge(RepresentationFichierTelechargement representationFichier)
        {
            return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.RapportTelechargement.LigneDetailInfosFichierTelechargeNomFichier", CultureInfo.CurrentCulture, representationFichier.Nom);
        }
    }
}
