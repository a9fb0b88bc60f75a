using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Entities
{
    /// <summary>
    /// Réponse SOAP du webservice TableauBordMigration (ObtenirListeDonneeSaisieDossier) : la liste des données de saisie d'un dossier.
    /// </summary>
    [MessageContract(WrapperName = "ObtenirListeDonneeSaisieDossierResponse", WrapperNamespace = "http://lanlavik.fr/comptaweb/webservices/", IsWrapped = true)]
    public partial class ObtenirListeDonneeSaisieDossierResponse
    {
    }
}
