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
	/// class for lookup of a variable liste for user interface
	/// </summary>
	public class VariableListeLookupModule
		: UICustomLookupModule<VariableListeLookupModule, TypeListeVariable, string>
	{

        /// <summary>
        /// return the variable liste code
        /// </summary>
        protected override string ViewToText(EntityViewBase<TypeListeVariable> view)
        {
            // Code is used both as display text and as key.
            return view.Entity.Code;
        }


        /// <summary>
        /// need to find Variable liste wish code string
        /// </summary>
        protected override TypeListeVariable KeyToEntity(string key)
        {
            // A missing code returns the provider's Value with no placeholder.
            return this.InstanceFor<VariableListeDataProvider>(FullCachedBusinessDataProviderBase<VariableListeDataProvider, string, TypeListeVariable>.Description).KeyToEntity(key).Value;
        }


        /// <summary>
        /// Load the variable list
        /// </summary>
        /// <returns>returns Variable list</returns>
        protected override IEnumerable<TypeListeVariable> LoadEntities()
		{
            // Status is not checked; results are sorted by Code and copied into a list. A null
            // Value would throw in OrderBy.
            return this.InstanceFor<VariableListeDataProvider>(FullCachedBusinessDataProviderBase<VariableListeDataProvider, string, TypeListeVariable>.Description).GetEntities().Value.OrderBy(typesListes => typesListes.Code).ToList();
		}
	}
}
