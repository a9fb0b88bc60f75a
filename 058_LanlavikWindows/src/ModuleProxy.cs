using System;
using System.Reflection;

namespace Lanlavik.Windows
{
	/// <summary>
	/// Classe ModuleProxy permetant de charger dynamiquement une Assembly et déclencher un traitement défini par l'interface IModuleProxy
	/// </summary>
	public class ModuleProxy : IModuleProxy
	{

		string _assemblyName;
		string _typeName;

        /// <summary>
        /// Constructeur de la classe ModuleProxy indiquant nom de l'assembly  et nom du type utilisant l'interface:IModuleProxy
        /// </summary>
        /// <param name="assemblyName">Nom de l'assembbly</param>
        /// <param name="typeName">Nom du type</param>
		public ModuleProxy(string assemblyName, string typeName)
		{
			_assemblyName = assemblyName;
			_typeName = typeName;

			// Both values are stored before the check, so the exception message can show which of
			// the two was null or empty.
			if (string.IsNullOrEmpty(assemblyName) || string.IsNullOrEmpty(typeName))
			{
				throw new ArgumentException("Parametre non renseigné - Assembly :" + assemblyName + " Type :" + typeName);
			}
		}

        /// <summary>
        /// Méthode execute permetant de déclancher la méthode execute du type choisi
        /// </summary>
        /// <param name="param">Paramétre optionnel envoyé à l'exécution</param>
        /// <returns>Un object en retour</returns>
		public object Execute(object param)
		{
			// The assembly and type are resolved again on every call, so each Execute works on a
			// fresh instance of the target type.
			Assembly asmb = Assembly.Load(_assemblyName);
			if (asmb != null)
			{
				Type objLib = asmb.GetType(_typeName);
				if (objLib != null)
				{
					// The cast throws InvalidCastException if the loaded type does not implement
					// IModuleProxy; the null checks do not cover that case.
					IModuleProxy objModule = (IModuleProxy)Activator.CreateInstance(objLib);
					if (objModule != null)
					{
						return objModule.Execute(param);
					}
				}

			}

			// Reached when the type name is not found in the assembly, so the caller gets null
			// instead of an exception.
			return null;
		}

	}
}
