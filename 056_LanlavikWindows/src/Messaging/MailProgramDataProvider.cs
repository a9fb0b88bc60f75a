using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Messaging;
using Lanlavik.MicrosoftOffice;
using System.Collections.Generic;

namespace Lanlavik.Windows.Messaging
{
    /// <summary>
    /// Data provider permettant de récupérer la liste des différents logiciels de mail proposés à l'utilisateur
    /// </summary>
    public class MailProgramDataProvider : FullCachedBusinessDataProviderBase<MailProgramDataProvider, string, string>
    {
        #region Fields

        /// <summary>
        /// Liste de logiciels de messagerie disponibles sur le poste courant (null par défaut)
        /// </summary>
        private List<string> _defaultMailPrograms = null;

        /// <summary>
        /// Logiciel de messagerie par défaut (null par défaut)
        /// </summary>
        private string _defaultProgram = null;

        #endregion Fields

        #region Private members

        /// <summary>
        /// Object-scoped cache keyed by ordinal string equality.
        /// </summary>
        private readonly CacheDescription<string, string> _cacheDescription = new CacheDescription<string, string>(ObjectScope.Private, EqualityComparer<string>.Default);

        #endregion Private members

        #region Overrides of FullCachedBusinessDataProviderBase<...>

        /// <see cref="Lanlavik.Data.FullCachedBusinessDataProviderBase{TSingleton, TDataProviderKey, TResult}.GetCacheDescription"/>
        protected override CacheDescription<string, string> GetCacheDescription()
        {
            return _cacheDescription;
        }

        #endregion Overrides of FullCachedBusinessDataProviderBase<...>

        #region Public members

        /// <summary>
        /// Obtient la liste des logiciels de messagerie proposés à l'utilisateur
        /// </summary>
        public List<string> DefaultMailPrograms
        {
            get
            {
                // Built on first access only. The same List instance is then returned to every
                // caller.
                if (_defaultMailPrograms == null)
                {
                    _defaultMailPrograms = GetMessagingClients();
                }
                return _defaultMailPrograms;
            }
        }

        /// <summary>
        /// Obtient le logiciel de messagerie par défaut
        /// </summary>
        public string DefaultProgram
        {
            get
            {
                // _defaultProgram is only set inside GetMessagingClients, so this call fills it
                // and also rebuilds the program list.
                if (_defaultProgram == null)
                {
                    _defaultMailPrograms = GetMessagingClients();
                }
                return _defaultProgram;
            }
        }

        /// <summary>
        /// Retourne la liste des différents logiciels de messagerie disponibles et sélectionnables
        /// </summary>
        private List<string> GetMessagingClients()
        {
            string configurableMessagingClient = string.Empty;
            List<string> availablesMessagingClients = new List<string>();

            // On récupère le logiciel de messagerie configuré
            configurableMessagingClient = MessagingHelper.DefaultMessagingClient;
            // When a default client is configured, the list shows the localized "use default
            // client" label rather than the client name.
            if (!configurableMessagingClient.IsNullOrEmpty())
            {
                configurableMessagingClient = FrameworkResources.Instance.GetString("//Messaging.MessagingConfigurationWizardForm.UseDefaultMessagingClient");
                availablesMessagingClients.Add(configurableMessagingClient);
            }

            // Outlook is offered only when installed locally. Once added, it also becomes the
            // default program.
            if (!string.Equals(configurableMessagingClient, MessageManager.MicrosoftOutlook, System.StringComparison.Ordinal) && OfficeProductsInstallationInfos.IsOutlookLocalInstalled)
            {
                availablesMessagingClients.Add(MessageManager.MicrosoftOutlook);
                configurableMessagingClient = MessageManager.MicrosoftOutlook;
            }

            // Never null after this line. With no configured client and no Outlook it is the empty
            // string, which stays cached.
            _defaultProgram = configurableMessagingClient;

            return availablesMessagingClients;
        }

        #endregion Public members
    }

}
