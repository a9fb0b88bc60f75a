namespace Lanlavik.Compta.ComptaGenerale.Administrations.Services
{
    using Lanlavik.Compta.ComptaGenerale.Administrations.Domaine;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service des paramètres de la base instancié par les services externes : chaque opération est passée au
    /// service <see cref="IParametreService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class ParametreService
    {
        /// <summary>
        /// Service des paramètres de la base du contexte courant.
        /// </summary>
        private static IParametreService Service
        {
            get { return ServiceProviderHelper<IParametreService>.Instance; }
        }

        /// <summary>
        /// Indique si la base du domaine est une base collaborative.
        /// </summary>
        public BusinessResult<bool> DonnerParametreBaseCollaborative(int domaineId)
        {
            return Service.DonnerParametreBaseCollaborative(domaineId);
        }
    }
}
