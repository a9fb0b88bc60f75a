using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Entities
{
    /// <summary>
    /// Requête SOAP du webservice TableauBordMigration (ObtenirListeIndicateurPartages) : la liste des indicateurs partagés.
    /// </summary>
    [MessageContract(WrapperName = "ObtenirListeIndicateurPartages", WrapperNamespace = "http://lanlavik.fr/comptaweb/webservices/", IsWrapped = true)]
    public partial class ObtenirListeIndicateurPartagesRequest
    {
    }
}
