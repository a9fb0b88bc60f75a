#region Usings

using System;
using System.Collections.Generic;
using Lanlavik.ComponentModel.Internal;
using System.ComponentModel;

#endregion

namespace Lanlavik.ComponentModel
{

	/// <summary>
	/// Description des descriptions du ObjectRepository
	/// </summary>
	public static class ObjectDescriptionHelper
	{
		/// <summary>
		/// Registry keyed by scope, then by type: at most one description per type and scope. Only
		/// AllDescriptions takes a lock on it.
		/// </summary>
		private static Dictionary<ObjectScope, Dictionary<Type, IObjectDescription>> _descriptionDictionary = new Dictionary<ObjectScope, Dictionary<Type, IObjectDescription>>();

		#region Recuperation des descriptions

		internal static IObjectDescription<TDescriptedType> GetDescription<TDescriptedType>(ObjectScope scope) where TDescriptedType : class
		{
			Type key = typeof(TDescriptedType);
			return GetDescription(key, scope) as IObjectDescription<TDescriptedType>;
		}

		internal static IObjectDescription GetDescription(Type descriptedType, ObjectScope scope)
		{
			Dictionary<Type, IObjectDescription> scopedDictionary = GetOrCreateScopedDictionary(scope);

			if (scopedDictionary.ContainsKey(descriptedType))
				return scopedDictionary[descriptedType];
			else
				return null;
		}

		private static Dictionary<Type, IObjectDescription> GetOrCreateScopedDictionary( ObjectScope scope )
		{
			if (_descriptionDictionary.ContainsKey(scope) == false)
			{
				_descriptionDictionary.Add(scope, new Dictionary<Type, IObjectDescription>());
			}

			return _descriptionDictionary[scope];
		}
		#endregion

		#region "Enregistrement" des descriptions

		/// <summary>
		/// Permet de déclarer explicitement la manière de créér un objet typé par une classe.<br/>
		/// Que le .Net CF ne permet pas une construction dynamique par reflectionObject.
		/// </summary>
		/// <typeparam name="TDescriptedType">La classe de l'objet qui sera décrit.</typeparam>
		/// <param name="scope">La portée (<seealso cref="ObjectScope"/>) de l'objet.</param>
		/// <returns>True si une description pour cette classe et ce scope n'avait pas déjà été émise.</returns>
		/// <remarks>
		/// Pour chaque classe utilisée par l'objet repository, si son constructeur est non-public
		/// ou de portée différente de celle ci, elle doit-être déclarée avant toute utilisation
		/// de l'objet repository.
		/// </remarks>
		internal static bool RegisterDescription<TDescriptedType>( ObjectScope scope ) where TDescriptedType : class, new()
		{
			return RegisterDescription(new ObjectDescription<TDescriptedType>( scope ));
		}

		/// <summary>
		/// Permet de faire "connaitre" des descriptions que l'objet Repository ne peut pas deviner seul.
		/// Généralement pour des raisons de restrictions d'accès.
		/// </summary>
		/// <param name="description">l'IObjectDescription à "installer"</param>
		/// <returns>True si aucune autre description du même type et de la même portée n'avait déjà été installée.</returns>
		internal static bool RegisterDescription<TDescriptedType>(IObjectDescription<TDescriptedType> description)
		{
			Type key = typeof(TDescriptedType);
			return RegisterDescription(key, description);
		}

		internal static bool RegisterDescription(Type descriptedType, IObjectDescription description)
		{
			Dictionary<Type, IObjectDescription> scopedDictionary = GetOrCreateScopedDictionary(description.Scope);
			// The first registration wins; a later one for the same type and scope is ignored and
			// returns false.
			if (scopedDictionary.ContainsKey(descriptedType) == false)
			{
				scopedDictionary.Add(descriptedType, description);
				return true;
			}
			return false;
		}
		#endregion

		/// <summary>
		/// Déinstalle une description du Repository.
		/// </summary>
		/// <param name="description">L'IObjectDescription a déasenregistrer</param>
		/// <remarks>A status semi-pubic a besoin d'être ici, il ne devrait être utilisé que par la MappingEngine.</remarks>
		[Browsable(false)]
		public static bool UnregisterDescription( IObjectDescription description)
		{
            if(description ==null)
			{
                throw new ArgumentNullException("description");		
			}
			
			// Removes by DescriptedType within the description's scope, whichever description is
			// stored there.
			Dictionary<Type, IObjectDescription> scopedDictionary = GetOrCreateScopedDictionary(description.Scope);
			return scopedDictionary.Remove( description.DescriptedType );
		}

		/// <summary>
		/// Renvoi la liste de toutes les descriptions enregistrées dans le ObjectContext.
		/// </summary>
		public static IObjectDescription[] AllDescriptions
		{
			get 
			{
				lock (_descriptionDictionary)
				{
					var descriptions = new List<IObjectDescription>();
					foreach (var scopedDictionary in _descriptionDictionary.Values)
					{
						foreach (var desc in scopedDictionary.Values)
						{
							descriptions.Add(desc);
						}						
					}
					return descriptions.ToArray();
				}				
			}
		}

		/// <summary>
		/// A single shared instance; InstanceFor recognizes it by reference to return the owner.
		/// </summary>
		private static readonly ObjectDescription<object> _rootDescription = new ObjectDescription<object>(ObjectScope.Context);

		public static ObjectDescription<object> RootDescription
		{
			get
			{
				return _rootDescription;
			}
		}
	}
}
