using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Service des valeurs des dictionnaires instancié par les services externes : chaque opération est passée au
    /// service <see cref="IValDicoService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class ValDicoService
    {
        /// <summary>
        /// Service des valeurs des dictionnaires du contexte courant.
        /// </summary>
        private static IValDicoService Service
        {
            get { return ServiceProviderHelper<IValDicoService>.Instance; }
        }

        /// <summary>
        /// Variables des dictionnaires donnés.
        /// </summary>
        public BusinessResult<List<Variable>> ChargerListeVariable(List<string> listeCodeDictionnaire)
        {
            return Service.ChargerListeVariable(listeCodeDictionnaire);
        }
    }
}
