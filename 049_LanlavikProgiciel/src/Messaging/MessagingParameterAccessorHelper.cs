using System;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;
using Lanlavik.Messaging;
using Lanlavik.ServiceModel;

namespace Lanlavik.Progiciel.Messaging
{
	/// <summary>
	/// Accès côté service aux paramètres de messagerie d'un domaine, sans cache : chaque appel passe
	/// par le service de messagerie.
	/// </summary>
	public static class MessagingParameterAccessorHelper
	{
		/// <summary>
		/// Lit le paramètre de messagerie donné du domaine ; Value reste null si le service n'en renvoie pas.
		/// </summary>
		public static BusinessResult<MessagingParameter> GetMessagingParameter(int domainId, Guid id)
		{
			BusinessResult<MessagingParameter> result = new BusinessResult<MessagingParameter>();
			BusinessResult<MessagingParametersStorage> br = ServiceProviderHelper<IMessagingService>.Instance.GetMessagingParameters(domainId, id);
			result.Merge(br);
			if (br.IsSuccess && br.Value != null)
			{
				result.Value = MessagingParameterStorageAdapter.MessagingParemeterStorageToMessagingParameter(br.Value);
			}
			return result;
		}

		/// <summary>
		/// Ajoute un paramètre de messagerie au domaine et renvoie son identifiant, reporté sur le paramètre.
		/// </summary>
		public static BusinessResult<Guid> AddMessagingParameter(int domainId, MessagingParameter messagingParameter)
		{
			Requires.NotNull(messagingParameter, "messagingParameter");
			BusinessResult<Guid> result = new BusinessResult<Guid>();
			MessagingParametersStorage storage = MessagingParameterStorageAdapter.MessagingParemeterToMessagingParameterStorage(messagingParameter);
			BusinessResult<Guid> br = ServiceProviderHelper<IMessagingService>.Instance.AddMessagingParameter(domainId, storage);
			result.Merge(br);
			if (br.IsSuccess && !GuidHelper.IsNullOrEmpty(br.Value))
			{
				messagingParameter.Id = br.Value;
				result.Value = br.Value;
			}
			return result;
		}

		/// <summary>
		/// Met à jour le paramètre de messagerie donné du domaine.
		/// </summary>
		public static BusinessResult SetMessagingParameters(int domainId, Guid id, MessagingParameter messagingParameter)
		{
			BusinessResult result = new BusinessResult();
			MessagingParametersStorage storage = MessagingParameterStorageAdapter.MessagingParemeterToMessagingParameterStorage(messagingParameter);
			result.Merge(ServiceProviderHelper<IMessagingService>.Instance.SetMessagingParameters(domainId, id, storage));
			return result;
		}
	}
}
