using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// Service du paramétrage standard TVA instancié par les services externes : chaque opération est passée au service
    /// <see cref="IParametrageStdTVAService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class ParametrageStdTVAService
    {
        /// <summary>
        /// Service du paramétrage standard TVA du contexte courant.
        /// </summary>
        private static IParametrageStdTVAService Service
        {
            get { return ServiceProviderHelper<IParametrageStdTVAService>.Instance; }
        }

        /// <summary>
        /// Types de taux de TVA du paramétrage standard.
        /// </summary>
        public BusinessResult<List<TypeTauxTVA>> ChargerListeTypeTauxTVA()
        {
            return Service.ChargerListeTypeTauxTVA();
        }
    }
}
