namespace Lanlavik.Compta.ComptaGenerale.Administrations.Services
{
    using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service du paramétrage collaboratif instancié par les services externes : chaque opération est passée au
    /// service <see cref="IParamCollaboratifService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class ParamCollaboratifService
    {
        /// <summary>
        /// Service du paramétrage collaboratif du contexte courant.
        /// </summary>
        private static IParamCollaboratifService Service
        {
            get { return ServiceProviderHelper<IParamCollaboratifService>.Instance; }
        }

        /// <summary>
        /// Paramétrage collaboratif du domaine.
        /// </summary>
        public BusinessResult<ParamCollaboratif> ChargerParametrageCollaboratif()
        {
            return Service.ChargerParametrageCollaboratif();
        }

        /// <summary>
        /// Teste la connexion au site collaboratif d'adresse donnée.
        /// </summary>
        public BusinessResult<bool> TesterConnexionSiteCollaboratif(string url)
        {
            return Service.TesterConnexionSiteCollaboratif(url);
        }
    }
}
