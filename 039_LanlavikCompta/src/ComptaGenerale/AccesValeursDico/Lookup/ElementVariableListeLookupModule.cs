using System.Collections.Generic;
using System.Linq;

using Lanlavik.Data;
using Lanlavik.Reporting;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Lookup
{
	/// <summary>
	/// class for lookup of a element d'une liste for user interface
	/// </summary>
	public class ElementVariableListeLookupModule
		: UICustomLookupModule<ElementVariableListeLookupModule, ElementListeVariable, string, ElementListeVariableFiltre>
	{
        #region Methods


        /// <summary>
        /// Code is both the display text and the key, so typed text resolves directly.
        /// </summary>
        protected override string ViewToText(EntityViewBase<ElementListeVariable> view)
        {
            return view.Entity.Code;
        }


        /// <summary>
        /// need to find str of an "Element de variable liste" wish code string
        /// </summary>
        protected override ElementListeVariable KeyToEntity(string key)
        {
            // Returned unchanged; a code the query does not find gives no placeholder, unlike the
            // dictionary and variable lookups.
            return this.InstanceFor<ElementVariableListeQueryDataProvider>(QueryBusinessDataProviderBase<ElementVariableListeQueryDataProvider, string, ElementListeVariable, ElementListeVariableFiltre>.Description).KeyToEntity(key);
        }


        /// <summary>
        /// Load the str of the element d'une variable liste
        /// </summary>
        /// <returns>returns str element liste de variable list</returns>
        protected override IEnumerable<ElementListeVariable> LoadEntities()
		{

            // Only elements of the variable named in the parameters are queried, so Params.Entity
            // must be set before loading.
            ElementListeVariableFiltre filtre = new ElementListeVariableFiltre();
            filtre.CodeVariable = this.Params.Entity.CodeVariable;
            // Status is not checked; Value is returned as is, with no error reported to the user.
            return this.InstanceFor<ElementVariableListeQueryDataProvider>(QueryBusinessDataProviderBase<ElementVariableListeQueryDataProvider, string, ElementListeVariable, ElementListeVariableFiltre>.Description).GetEntities(filtre).Value;
		}
        #endregion


    }
}
