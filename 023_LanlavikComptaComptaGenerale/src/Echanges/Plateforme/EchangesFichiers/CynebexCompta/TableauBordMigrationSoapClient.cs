using System.ServiceModel;
using System.ServiceModel.Channels;
using Lanlavik.Compta.ComptaGenerale.Contracts;
using Lanlavik.Compta.ComptaGenerale.Entities;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta
{
    /// <summary>
    /// Client SOAP du service TableauBordMigrationSoapV1 : chaque opération passe par le canal WCF.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class TableauBordMigrationSoapClient : ClientBase<TableauBordMigrationSoapV1>, TableauBordMigrationSoapV1
    {
        public TableauBordMigrationSoapClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public ObtenirListeIndicateurPartagesResponse ObtenirListeIndicateurPartages(ObtenirListeIndicateurPartagesRequest request)
        {
            return base.Channel.ObtenirListeIndicateurPartages(request);
        }

        public System.Threading.Tasks.Task<ObtenirListeIndicateurPartagesResponse> ObtenirListeIndicateurPartagesAsync(ObtenirListeIndicateurPartagesRequest request)
        {
            return base.Channel.ObtenirListeIndicateurPartagesAsync(request);
        }

        public ObtenirListeIndicateurDossierResponse ObtenirListeIndicateurDossier(ObtenirListeIndicateurDossierRequest request)
        {
            return base.Channel.ObtenirListeIndicateurDossier(request);
        }

        public System.Threading.Tasks.Task<ObtenirListeIndicateurDossierResponse> ObtenirListeIndicateurDossierAsync(ObtenirListeIndicateurDossierRequest request)
        {
            return base.Channel.ObtenirListeIndicateurDossierAsync(request);
        }

        public ObtenirListeDonneeSaisieDossierResponse ObtenirListeDonneeSaisieDossier(ObtenirListeDonneeSaisieDossierRequest request)
        {
            return base.Channel.ObtenirListeDonneeSaisieDossier(request);
        }

        public System.Threading.Tasks.Task<ObtenirListeDonneeSaisieDossierResponse> ObtenirListeDonneeSaisieDossierAsync(ObtenirListeDonneeSaisieDossierRequest request)
        {
            return base.Channel.ObtenirListeDonneeSaisieDossierAsync(request);
        }
    }
}
