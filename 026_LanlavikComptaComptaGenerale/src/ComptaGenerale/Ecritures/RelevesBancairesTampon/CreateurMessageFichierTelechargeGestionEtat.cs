/*
 * Report builder for providers whose downloaded files carry a source state. It reuses the base
 * report and formats only the line for each downloaded file.
 */
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    public class CreateurMessageFichierTelechargeGestionEtat :
        CreateurMessageFichierTelechargeBase<RepresentationFichierTelechargementAvecEtat>
    {
        public CreateurMessageFichierTelechargeGestionEtat(int domaineId, string codeUtilisateur,
            TypeFournisseurReleveBancaire typeFournisseur) : base(domaineId, codeUtilisateur, typeFournisseur)
        {
        }

        protected override string DonnerLigneDetailInfosFichierTelecharge(RepresentationFichierTelechargementAvecEtat representationFichier)
        {
            // The format arguments are the file name, the provider name, and the source state
            // lowercased in the current culture. A null or blank state becomes an empty string, so
            // ToLower is never called on it.
            return ApplicationResources.Instance.GetStringByLanguage(
                "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.RapportTelechargement.LigneDetailInfosFichierTelechargeNomFichierEtat",
                CultureInfo.CurrentCulture, representationFichier.Nom, _nomFournisseurRB, !string.IsNullOrWhiteSpace(representationFichier.EtatSource) ? representationFichier.EtatSource.ToLower(CultureInfo.CurrentCulture) : string.Empty);
        }
    }

}
