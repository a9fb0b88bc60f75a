using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Entities
{
    /// <summary>
    /// Requête SOAP du webservice TableauBordMigration (ObtenirListeDonneeSaisieDossier) : la liste des données de saisie d'un dossier.
    /// </summary>
    [MessageContract(WrapperName = "ObtenirListeDonneeSaisieDossier", WrapperNamespace = "http://lanlavik.fr/comptaweb/webservices/", IsWrapped = true)]
    public partial class ObtenirListeDonneeSaisieDossierRequest
    {
    }
}
