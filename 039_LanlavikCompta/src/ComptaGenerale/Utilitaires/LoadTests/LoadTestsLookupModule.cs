/*
 * Lists test classes by name: LoadEntities builds sorted ClassType entries from
 * ReflexionTestHelper, and the key conversions map a name string to a ClassType and back.
 */
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.LoadTests
{
	public class LoadTestsLookupModule : Lanlavik.Windows.Lookups.UICustomLookupModule<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.LoadTests.LoadTestsLookupModule, global::Lanlavik.Compta.ComptaGenerale.LoadTests.ClassType, string>
	{
		protected override global::Lanlavik.Compta.ComptaGenerale.LoadTests.ClassType KeyToEntity(string key)
		{
			// Builds a fresh ClassType holding only the name, so two calls with the same key give
			// separate objects.
			return new global::Lanlavik.Compta.ComptaGenerale.LoadTests.ClassType
      {
    		Name = key
    	};
		}

		protected override string EntityToKey(global::Lanlavik.Compta.ComptaGenerale.LoadTests.ClassType entity)
		{
			// A null entity has no key, so it is rejected with ArgumentNullException.
			if (entity == null)
			{
				throw new global::System.ArgumentNullException("entity", "L'entité passé en paramétre de la méthode EntityToKey ne doit pas être null");
			}
			else
			{
				return entity.Name;
			}
		}
		
		protected override global::System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.ComptaGenerale.LoadTests.ClassType> LoadEntities()
		{
			// Entries are ordered by Name before they are mapped, and ToList hands back a finished
			// list rather than a deferred query.
			return global::Lanlavik.Compta.Common.ReflexionTestHelper.GetTestClassTypes().OrderBy(item => item.Name).Select(item => new global::Lanlavik.Compta.ComptaGenerale.LoadTests.ClassType { Name = item.Name }).ToList();
		}
		
		protected override string ViewToText(Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.LoadTests.ClassType> view)
		{
			return view.Entity.Name;
		}
	}
}
