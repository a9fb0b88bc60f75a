using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;
using Lanlavik.Messaging;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Windows.Messaging
{
    /// <summary>
    /// Module de lookup des comptes et services de messagerie (paramétrages de messagerie du domaine courant),
    /// restreint aux identifiants donnés par <see cref="MessageParametersLookupParam.ParameterIdList"/> quand elle n'est pas vide.
    /// </summary>
    internal class MessagingParametersLookupModule : UICustomLookupModule<MessagingParametersLookupModule, MessagingParameter, MessagingParameterView, Guid, MessageParametersLookupParam>
    {
        /// <summary>
        /// Charge les paramétrages de messagerie proposés.
        /// </summary>
        protected override IEnumerable<MessagingParameter> LoadEntities()
        {
            BusinessResult<List<MessagingParametersStorage>> result = ServiceProviderHelper<IMessagingService>.Instance
                .GetAllMessagingParameters(Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DomainId);
            if (!CheckBusinessResult(result) || result.Value == null)
            {
                return new List<MessagingParameter>();
            }

            IEnumerable<MessagingParameter> messagingParameters = result.Value.Select(MessagingParameterStorageAdapter.MessagingParemeterStorageToMessagingParameter);
            List<Guid> parameterIdList = Params.Entity.ParameterIdList;
            if (parameterIdList.Count > 0)
            {
                messagingParameters = messagingParameters.Where(messagingParameter => parameterIdList.Contains(messagingParameter.Id));
            }

            return messagingParameters.ToList();
        }

        /// <summary>
        /// Paramétrage de messagerie de l'identifiant donné.
        /// </summary>
        protected override MessagingParameter KeyToEntity(Guid key)
        {
            MessagingParameter messagingParameter;
            CheckBusinessResult(MessagingHelper.GetMessagingParameterByMessagingParameterId(key, out messagingParameter));
            return messagingParameter;
        }

        /// <summary>
        /// Nom du compte de messagerie.
        /// </summary>
        protected override string ViewToText(MessagingParameterView view)
        {
            if (view == null)
            {
                throw new ArgumentNullException("view");
            }
            return view.AccountName;
        }
    }
}
