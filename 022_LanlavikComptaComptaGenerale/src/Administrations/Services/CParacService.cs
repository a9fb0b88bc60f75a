namespace Lanlavik.Compta.ComptaGenerale.Administrations.Services
{
    using Lanlavik.Compta.ComptaGenerale.Common;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service des paramètres de l'application (CPARAC) instancié par les services externes : chaque opération est
    /// passée au service <see cref="ICParacService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class CParacService
    {
        /// <summary>
        /// Service des paramètres de l'application du contexte courant.
        /// </summary>
        private static ICParacService Service
        {
            get { return ServiceProviderHelper<ICParacService>.Instance; }
        }

        /// <summary>
        /// Enregistrement CPARAC portant le code donné.
        /// </summary>
        public BusinessResult<CParac> ChargerEnregistrementCparacParCode(string code)
        {
            return Service.ChargerEnregistrementCparacParCode(code);
        }
    }
}
