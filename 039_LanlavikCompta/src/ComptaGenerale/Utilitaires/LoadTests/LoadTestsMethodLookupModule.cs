/*
 * Lists the test methods of one class: the fourth type argument makes a ClassType this lookup's
 * parameter, and LoadEntities reads that class's name from Params to ask ReflexionTestHelper for
 * its methods. Keys are method names, converted as in LoadTestsLookupModule.
 */
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.LoadTests
{
	public class LoadTestsMethodLookupModule : Lanlavik.Windows.Lookups.UICustomLookupModule<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.LoadTests.LoadTestsMethodLookupModule, global::Lanlavik.Compta.ComptaGenerale.LoadTests.MethodType, string, global::Lanlavik.Compta.ComptaGenerale.LoadTests.ClassType>
	{
		protected override global::Lanlavik.Compta.ComptaGenerale.LoadTests.MethodType KeyToEntity(string key)
		{
			// Only Name is set on the new MethodType, and it is the same field that EntityToKey
			// returns.
			return new global::Lanlavik.Compta.ComptaGenerale.LoadTests.MethodType
      {
    		Name = key
    	};
		}

		protected override string EntityToKey(global::Lanlavik.Compta.ComptaGenerale.LoadTests.MethodType entity)
		{
			if (entity == null)
			{
				throw new global::System.ArgumentNullException("entity", "L'entité passé en paramétre de la méthode EntityToKey ne doit pas être null");
			}
			else
			{
				return entity.Name;
			}
		}
		
		protected override global::System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.ComptaGenerale.LoadTests.MethodType> LoadEntities()
		{
			// The class name is wrapped in a one-item list; this relies on Params.Entity being
			// set, that is, on a class having been chosen first.
			var testClassMethodes = global::Lanlavik.Compta.Common.ReflexionTestHelper.GetTestClassMethodes(new global::System.Collections.Generic.List<string> { base.Params.Entity.Name });
			return testClassMethodes.OrderBy(item => item.Name).Select(item => new global::Lanlavik.Compta.ComptaGenerale.LoadTests.MethodType { Name = item.Name }).ToList();
		}
		
		protected override string ViewToText(Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.LoadTests.MethodType> view)
		{
			// The display text is the method name alone.
			return view.Entity.Name;
		}
	}
}
