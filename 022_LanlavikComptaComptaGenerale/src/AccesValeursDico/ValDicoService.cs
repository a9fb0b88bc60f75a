using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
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

        /// <summary>
        /// Dictionnaires des codes donnés (tous les dictionnaires si la liste est nulle).
        /// </summary>
        public BusinessResult<List<Dictionnaire>> ChargerListeDictionnaire(List<string> listeCodeDictionnaire)
        {
            return Service.ChargerListeDictionnaire(listeCodeDictionnaire);
        }

        /// <summary>
        /// Valeurs des dictionnaires donnés selon les critères.
        /// </summary>
        public BusinessResult<List<Dictionnaire>> LireValeursDictionnaires(List<Dictionnaire> listeDicos, CriteresValeurs criteres, ContenuDictionnaire contenuDico, ContenuVariable contenuVariable)
        {
            return Service.LireValeursDictionnaires(listeDicos, criteres, contenuDico, contenuVariable);
        }

        /// <summary>
        /// Purge des valeurs des dictionnaires donnés selon les critères.
        /// </summary>
        public BusinessResult PurgerDictionnaires(List<Dictionnaire> listeDicos, CriteresValeurs criteres)
        {
            return Service.PurgerDictionnaires(listeDicos, criteres);
        }

        /// <summary>
        /// Sous-divisions des dictionnaires.
        /// </summary>
        public BusinessResult<List<SousDivisionDico>> ChargerListeSousDivisionDico()
        {
            return Service.ChargerListeSousDivisionDico();
        }

        /// <summary>
        /// Types des listes de variables.
        /// </summary>
        public BusinessResult<List<TypeListeVariable>> ChargerListeTypesListesVariables()
        {
            return Service.ChargerListeTypesListesVariables();
        }

        /// <summary>
        /// Eléments de la liste de variables donnée.
        /// </summary>
        public BusinessResult<List<ElementListeVariable>> ChargerListeElementsListeVariable(string codeListe)
        {
            return Service.ChargerListeElementsListeVariable(codeListe);
        }
    }
}
