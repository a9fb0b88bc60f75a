using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Fournit à WCF (ServiceKnownType) les types connus d'une implémentation de service :
	/// les contrats de données concrets de l'assembly qui la déclare.
	/// </summary>
	public static class KnownTypeProvider
	{
		/// <summary>
		/// Retourne les types connus pour le service ou la méthode décrit par provider
		/// </summary>
		/// <param name="provider">Type ou méthode portant l'attribut ServiceKnownType</param>
		public static IEnumerable<Type> GetKnownTypes(ICustomAttributeProvider provider)
		{
			Type type = provider as Type;
			if (type == null && provider is MemberInfo)
			{
				type = ((MemberInfo)provider).DeclaringType;
			}
			if (type == null)
			{
				return new Type[0];
			}

			Type[] types;
			try
			{
				types = type.Assembly.GetTypes();
			}
			catch (ReflectionTypeLoadException ex)
			{
				types = ex.Types.Where(t => t != null).ToArray();
			}
			return types.Where(t => !t.IsAbstract && !t.IsGenericTypeDefinition && t.IsDefined(typeof(DataContractAttribute), false)).ToList();
		}
	}
}
