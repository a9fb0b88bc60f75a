/*
 * Offers contract types as nullable enum values. EnumTypeContratExtensions.ObtenirTypesContrat
 * chooses them from the current dossier type, the contract account number in the parameters and
 * the current culture.
 */
using System.Collections.Generic;
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Lookups
{
    public class TypeContratNullableLookupModule: EnumLookupModule<TypeContratNullableLookupModule, EnumTypeContrat?, TypeContratNullableLookupParams>
    {
        /// <summary>
        /// /Valeurs à remplir par défaut
        /// </summary>
        protected override IEnumerable<EnumTypeContrat?> LoadValues()
        {
            // Stays null when no parameters or no entity are given, and is then passed to
            // ObtenirTypesContrat as is.
            string numeroCompteContrat = null;
            if (Params != null && Params.Entity != null)
            {
                numeroCompteContrat = Params.Entity.NumeroCompteContrat;
            }
            List<Lanlavik.Compta.ComptaGenerale.Contrat.EnumTypeContrat> listTypeContrat = Lanlavik.Compta.ComptaGenerale.Contrat.EnumTypeContratExtensions.ObtenirTypesContrat(TypeDossier, numeroCompteContrat, CultureInfo.CurrentCulture);
            List<EnumTypeContrat?> listTypeContratNull = new List<EnumTypeContrat?>();
            // Copies each type into a list of EnumTypeContrat? so that it matches the module's
            // nullable value type.
            foreach (EnumTypeContrat type in listTypeContrat)
            {
                listTypeContratNull.Add(type);    
            }
            return listTypeContratNull;
        }

        public string TypeDossier
        {
            // Read from the ContextDossierCourant instance on every access.
            get { return this.InstanceFor<ContextDossierCourant>().TypeDossier; }
        }
    }
}
