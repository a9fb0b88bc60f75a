using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Entities
{
    /// <summary>
    /// Réponse SOAP du webservice TableauBordMigration (ObtenirListeIndicateurDossier) : la liste des indicateurs d'un dossier.
    /// </summary>
    [MessageContract(WrapperName = "ObtenirListeIndicateurDossierResponse", WrapperNamespace = "http://lanlavik.fr/comptaweb/webservices/", IsWrapped = true)]
    public partial class ObtenirListeIndicateurDossierResponse
    {
    }
}
