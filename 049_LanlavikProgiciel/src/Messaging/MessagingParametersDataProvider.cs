/*
 * Client-side access to messaging parameters. Reads and writes go through IMessagingService for a
 * domain, and their results are mirrored in a context-scoped cache keyed by each parameter's Guid
 * Id. Overloads without a domain use ClientContext.Current.DomainId. Single reads check the cache
 * first, while reading all always calls the service and adds only the entries the cache lacks.
 * Writes change the cache only after the service reports success, and Clear empties the cache.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data.Internal;
using Lanlavik.ComponentModel;
using System.Collections.ObjectModel;
using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Security;
using Lanlavik.Messaging;

namespace Lanlavik.Progiciel.Messaging
{
	public class MessagingParametersDataProvider : BusinessDataProviderBase, IMessagingParametersDataProvider
	{

		public static BusinessDataProviderDescription<MessagingParametersDataProvider> DefautDescription = new BusinessDataProviderDescription<MessagingParametersDataProvider>(ObjectScope.Context);

		/// <summary>
		/// Resolved through InstanceFor from MessagingParametersCacheDescription on every access
		/// rather than held in a field.
		/// </summary>
		private Cache<Guid, MessagingParameter> MessagingParametersCache
		{
			get
			{
				return InstanceFor(MessagingParametersCacheDescription);
			}
		}

		/// <summary>
		/// Get MessagingParameter object
		/// </summary>
		/// <param name="id">Technical Id</param>
		/// <returns>MessagingParameter object</returns>
		public BusinessResult<MessagingParameter> GetMessagingParameter(Guid id)
		{
			return this.GetMessagingParameter(ClientContext.Current.DomainId, id);
		}

		public BusinessResult<MessagingParameter> GetMessagingParameter(int domainId, Guid id)
		{
			BusinessResult<MessagingParameter> result = new BusinessResult<MessagingParameter>();
			MessagingParameter messagingParameter;
			// A cache hit returns without calling the service. On a miss the service result is
			// merged, and only a successful, non-null value is converted, cached and returned;
			// otherwise Value stays null and the result carries the service's violations.
			if (!MessagingParametersCache.TryGetByTechnicalKey(id, out messagingParameter))
			{
				BusinessResult<MessagingParametersStorage> br = ServiceProviderHelper<IMessagingService>.Instance.GetMessagingParameters(domainId, id);
				result.Merge(br);
				if(br.IsSuccess && br.Value!=null)
				{
					messagingParameter = MessagingParameterStorageAdapter.MessagingParemeterStorageToMessagingParameter(br.Value);
					this.MessagingParametersCache.Add(messagingParameter);
					result.Value = messagingParameter;
				}
				else
				{
					return result;
				}
			}
			else
			{
				result.Value = messagingParameter;
			}
			return result;
		}

		/// <summary>
		/// Get list MessagingParameters objects
		/// </summary>
		/// <param name="listeIds">liste Technical Ids</param>
		/// <returns>List<MessagingParameter> object</returns>
		public BusinessResult<List<MessagingParameter>> GetMessagingParameters(System.Collections.ObjectModel.Collection<Guid> listeIds)
		{
			return this.GetMessagingParameters(ClientContext.Current.DomainId, listeIds);		
		}

		public BusinessResult<List<MessagingParameter>> GetMessagingParameters(int domainId, System.Collections.ObjectModel.Collection<Guid> listeIds)
		{
			// Each Id goes through GetMessagingParameter, so cached items need no service call.
			// Ids that fail or come back null are skipped, but their violations are merged, so the
			// list can be shorter than listeIds: three Ids with one unknown give two items.
			Requires.NotNull(listeIds, "listeIds");
			BusinessResult<List<MessagingParameter>> result = new BusinessResult<List<MessagingParameter>>();

			result.Value = new List<MessagingParameter>();

			foreach (Guid id in listeIds)
			{
				BusinessResult<MessagingParameter> rmpp = GetMessagingParameter(domainId, id);
				result.Merge(rmpp);
				if(rmpp.IsSuccess && rmpp.Value!=null)
					result.Value.Add(rmpp.Value);
			}
	
			return result;
		}
		
		public BusinessResult<List<MessagingParameter>> GetMessagingParameters()
		{
			return this.GetMessagingParameters(ClientContext.Current.DomainId);
		}
		/// <summary>
		/// GetAllMessagingParameters
		/// </summary>
		/// <returns></returns>
		public BusinessResult<List<MessagingParameter>> GetMessagingParameters(int domainId)
		{
			BusinessResult<List<MessagingParameter>> result = new BusinessResult<List<MessagingParameter>>();
			result.Value = new List<MessagingParameter>();

			BusinessResult<List<MessagingParametersStorage>> brlmp = ServiceProviderHelper<IMessagingService>.Instance.GetAllMessagingParameters(domainId);
			result.Merge(brlmp);

			// Conversion runs only when the merged result succeeds and the list is not null or
			// empty; otherwise Value is an empty list. Items already in the cache are kept there
			// and are not replaced by the fresh copy.
			if (result.IsSuccess && !EnumerableHelper.IsNullOrEmpty<MessagingParametersStorage>(brlmp.Value))
				foreach (MessagingParametersStorage mp in brlmp.Value)
				{
					MessagingParameter messagingParameter = MessagingParameterStorageAdapter.MessagingParemeterStorageToMessagingParameter(mp);
					result.Value.Add(messagingParameter);

					MessagingParameter mpOut;
					if(!MessagingParametersCache.TryGetByTechnicalKey(messagingParameter.Id,out mpOut))
						MessagingParametersCache.Add(messagingParameter);
				}
			return result;
		}

		/// <summary>
		/// Add MessagingParameters object
		/// </summary>
		/// <param name="messagingParameter">MessagingParameter object</param>
		/// <returns>Technical Id</returns>
		public BusinessResult<Guid> AddMessagingParameter(MessagingParameter messagingParameter)
		{
			return this.AddMessagingParameter(ClientContext.Current.DomainId, messagingParameter);
		}

		public BusinessResult<Guid> AddMessagingParameter(int domainId, MessagingParameter messagingParameter)
		{
			// The Id assigned by the service is written onto the passed object before it is
			// cached; an empty Guid leaves the object out of the cache and Value at its default.
			Requires.NotNull(messagingParameter, "messagingParameter");
			BusinessResult<Guid> result = new BusinessResult<Guid>();
			MessagingParametersStorage messagingParameterStorage = MessagingParameterStorageAdapter.MessagingParemeterToMessagingParameterStorage(messagingParameter);
			BusinessResult<Guid> brg = ServiceProviderHelper<IMessagingService>.Instance.AddMessagingParameter(domainId, messagingParameterStorage);
			result.Merge(brg);

			if (brg.IsSuccess && !GuidHelper.IsNullOrEmpty(brg.Value))
			{
				messagingParameter.Id = brg.Value;
				this.MessagingParametersCache.Add(messagingParameter);
				result.Value = brg.Value;
			}
			return result;
		}

		public BusinessResult UpdateMessagingParameter(MessagingParameter messagingParameter)
		{
			return this.UpdateMessagingParameter(ClientContext.Current.DomainId, messagingParameter);
		}

		/// <summary>
		/// Update MessagingParameters object
		/// </summary>
		/// <param name="domainId"></param>
		/// <param name="messagingParameter"></param>
		/// <returns>BusinessResult</returns>
		public BusinessResult UpdateMessagingParameter(int domainId, MessagingParameter messagingParameter)
		{
			BusinessResult result = new BusinessResult();

			// A null parameter returns an empty result without calling the service. After a
			// successful save the cached entry is replaced with the caller's own instance; after a
			// failure the cache is left as it was.
			if(messagingParameter != null)
			{
				MessagingParametersStorage messagingParameterStorage = MessagingParameterStorageAdapter.MessagingParemeterToMessagingParameterStorage(messagingParameter);
				BusinessResult br = ServiceProviderHelper<IMessagingService>.Instance.SetMessagingParameters(domainId, messagingParameter.Id, messagingParameterStorage);
			
				result.Merge(br);

				if(br.IsSuccess)
				{
					this.MessagingParametersCache.RemoveByTechnicalKey(messagingParameter.Id);
					this.MessagingParametersCache.Add(messagingParameter);
				}
			}
			return result;
		}

		public BusinessResult DeleteMessagingParameter(Guid messagingParameterId)
		{
			return this.DeleteMessagingParameter(ClientContext.Current.DomainId, messagingParameterId);
		}
		
		public BusinessResult DeleteMessagingParameter(int domainId, Guid messagingParameterId)
		{
			BusinessResult result = new BusinessResult();
			BusinessResult br = ServiceProviderHelper<IMessagingService>.Instance.DeleteMessagingParameters(domainId, messagingParameterId);
			result.Merge(br);	
	
			// The cache entry is removed only when the service delete succeeds, so a failed delete
			// leaves it readable.
			if(br.IsSuccess)
			{
				this.MessagingParametersCache.RemoveByTechnicalKey(messagingParameterId);
			}
			return result;
		}

		private static readonly CacheDescription<Guid, MessagingParameter> MessagingParametersCacheDescription = new CacheDescription<Guid, MessagingParameter>(ObjectScope.Context);

		/// <summary>
		/// Empties the cache without touching the service, so later single reads fetch from the
		/// service again.
		/// </summary>
		internal void Clear()
		{
			this.MessagingParametersCache.Clear();
		}
	}
}
