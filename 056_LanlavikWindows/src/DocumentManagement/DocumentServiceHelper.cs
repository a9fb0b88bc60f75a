/*
 * Keeps, for each service type, a registry of descriptions keyed by upper-cased id, and builds
 * instances from it. Registration binds a key to a description, optionally after preloading a
 * plug-in assembly. Lookup falls back to the type's root description when the key is unbound. Each
 * closed generic type has its own Description and lazily created ObjectContext.
 */
using Lanlavik.ComponentModel;
using System;
namespace Lanlavik.Windows.DocumentManagement
{
	internal static class DocumentServiceHelper<TGDPictureService> where TGDPictureService : class
	{
		internal static readonly RefObjectDescriptionEx<TGDPictureService> Description = new RefObjectDescriptionEx<TGDPictureService>(ObjectScope.Application);
		private static ObjectContext _context;
		/// <summary>
		/// Ids are case-insensitive: "pdf" and "PDF" map to the same key. A key with no bound
		/// translation yields the root Description instead.
		/// </summary>
		private static IObjectDescription<TGDPictureService> GetServiceDescription(string id)
		{
			if (string.IsNullOrWhiteSpace(id))
			{
				throw new ArgumentNullException("id");
			}
			string key = id.ToUpperInvariant();
			IObjectDescription<TGDPictureService> description = DocumentServiceHelper<TGDPictureService>.Description[key];
			if (description.TranlateDescription == null)
			{
				description = DocumentServiceHelper<TGDPictureService>.Description;
			}
			return description;
		}
		internal static TGDPictureService GetService(string id)
		{
			IObjectDescription<TGDPictureService> serviceDescription = DocumentServiceHelper<TGDPictureService>.GetServiceDescription(id);
			TGDPictureService result = DocumentServiceHelper<TGDPictureService>.InstanceFor<TGDPictureService>(serviceDescription);
			return result;
		}
		/// <summary>
		/// The ObjectContext is created on the first request with a null argument, then shared by
		/// every later GetService call for this service type.
		/// </summary>
		private static T InstanceFor<T>(IObjectDescription<T> description) where T : class
		{
			if (DocumentServiceHelper<TGDPictureService>._context == null)
			{
				DocumentServiceHelper<TGDPictureService>._context = new ObjectContext(null);
			}
			return DocumentServiceHelper<TGDPictureService>._context.InstanceFor<T>(description);
		}
		/// <summary>
		/// Registers nothing and throws nothing when PreloadPlugin returns false; otherwise binds a
		/// reflection description of typeName in assemblyName under id.
		/// </summary>
		internal static void RegistrerServiceDescription(string assemblyName, string typeName, bool needsPreload, bool replace, string id)
		{
			bool flag = DocumentManager.PreloadPlugin(assemblyName, needsPreload);
			if (flag)
			{
				ReflectionTypeDescription<TGDPictureService> description = new ReflectionTypeDescription<TGDPictureService>(DocumentServiceHelper<TGDPictureService>.Description.RegisteredTypeScope, assemblyName, typeName);
				DocumentServiceHelper<TGDPictureService>.RegistrerServiceDescription(description, replace, id);
			}
		}
		internal static void RegistrerServiceDescription(IObjectDescription bindedDescription, bool replace, string id)
		{
			if (bindedDescription == null)
			{
				throw new ArgumentNullException("bindedDescription");
			}
			if (string.IsNullOrWhiteSpace(id))
			{
				throw new ArgumentNullException("id");
			}
			string key = id.ToUpperInvariant();
			// Without replace, an id that already has a translation throws
			// InvalidOperationException with a localized message; with replace the new description
			// overwrites it.
			if (!replace)
			{
				IObjectDescription<TGDPictureService> description = DocumentServiceHelper<TGDPictureService>.Description[key];
				if (description.TranlateDescription != null)
				{
					string s = FrameworkResources.Instance.GetString("DocumentManagement.Scanner.DescrptionIdAlreadyRegistered", id);
					throw new InvalidOperationException(s);
				}
			}
			DocumentServiceHelper<TGDPictureService>.Description[key].TranslateFor(bindedDescription);
		}
	}
}
