using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Deployment;
using Lanlavik.Deployment;
using Lanlavik.Logging;
using Lanlavik.Progiciel.Data.DashBoard;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Services.Management;
using static Lanlavik.Progiciel.Data.FrameworkBusinessErrorKinds;

namespace Lanlavik.Progiciel.DashBoard
{

    /// <summary>
    /// Provides methods to retrieve messages.
    /// </summary>
    public abstract class DashBoardMessageDataProviderBase : BusinessDataProviderBase
    {
        /// <summary>
        /// Métrique d'acceptation des messages.
        /// </summary>
        private const string AcceptMessagesMetric = "Tools.DashBoard.AcceptMessages";

        /// <summary>
        /// Métrique de récupération des messages du serveur.
        /// </summary>
        private const string UpdateMessagesMetric = "Tools.DashBoard.UpdateMessages";

        /// <summary>
        /// Cache de la récupération des messages.
        /// </summary>
        private readonly DashBoardMessageCache _cache = new DashBoardMessageCache();

        /// <summary>
        /// Context immuable utilisé par la méthode GetMessages lors de la récupération des messages.
        /// </summary>
        private RequestFrameworkInfosV1 requestFrameworkInfos_Preconfigured;

        /// <summary>
        /// Compteur d'appels en parallèle à la méthode GetMessages en cours d'éxécution.
        /// </summary>
        private int _simutaneousPreconfigCount = 0;

        /// <summary>
        /// Object à utiliser pour lock la méthode GetMessages
        /// </summary>
        private static readonly object _updateAndGetLock = new object();

        /// <summary>
        /// Objet sur lequel s'appuie le compteur d'appel en parallèle de la méthode GetMessages
        /// </summary>
        private static readonly object _counterLock = new object();

        #region Cache

        /// <summary>
        /// L'identifiant du client du contexte en cours lors de la mise en cache des derniers messages.
        /// </summary>
        private string _messageCacheClientId = null;

        /// <summary>
        /// L'identifiant du domaine du contexte en cours lors de la mise en cache des derniers messages.
        /// </summary>
        private int _messageCacheDomainId = -1;

        /// <summary>
        /// L'identifiant du label du jeu de donneé du contexte en cours lors de la mise en cache des derniers messages.
        /// </summary>
        private string _messageCacheDataSetLabel = null;

        #endregion

        #region Descriptor

        /// <summary>
        /// Descriptor used to register a <see cref="DashBoardMessageDataProviderBase"/> base type.
        /// For using a provider, you have to derive this class for each type of projects (Catalog-*, customers ...).
        /// Sdk and Communication server call this descriptor.
        /// </summary>
        public static readonly RefObjectDescriptionEx<DashBoardMessageDataProviderBase> Description = new RefObjectDescriptionEx<DashBoardMessageDataProviderBase>(ObjectScope.Local);

        /// <summary>
        /// Identifiant du catalogue dans lequel le provider est lancé (PIT1c, etc.).
        /// </summary>
        protected abstract string PlugInProductId { get; }

        /// <summary>
        /// Informations relatives aux applications utilisées.
        /// </summary>
        protected abstract string ApplicationInfoV1 { get; }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructeur de l'instance du provider
        /// </summary>
        protected DashBoardMessageDataProviderBase()
        {
            _cache.CacheStateRequestEvent += HandleCacheInvalidationCheck;
        }

        #endregion

        #region Services Method

        #region 2-Method To Implement

        /// <summary>
        /// Filtre les « Message du jour » affichés pour ne conserver que ceux que l'on juge utiles.
        /// </summary>
        /// <param name="messages">The entries to accept.</param>
        /// <remarks>This method is called to filter the messages.</remarks>
        public abstract BusinessResult<IList<UIDashBoardMessage>> AcceptMessages(IList<UIDashBoardMessage> messages);

        /// <summary>
        /// Marque un message comme lu.
        /// </summary>
        /// <param name="message">Message à marquer.</param>
        public abstract BusinessResult MarkReadMessage(UIDashBoardMessage message);

        /// <summary>
        /// Marque une entrée comme non lue.
        /// </summary>
        /// <param name="message">Message à marquer.</param>
        public abstract BusinessResult MarkUnreadMessage(UIDashBoardMessage message);

        /// <summary>
        /// Suppression d'un message
        /// </summary>
        /// <param name="message">Message à effacer</param>
        /// <returns>BusinessResult</returns>
        public abstract BusinessResult DeleteMessage(UIDashBoardMessage message);

        /// <summary>
        /// Télécharge le fichier de l'URL et l'enregistre dans un répertoire temporaire de Windows.
        /// </summary>
        /// <param name="localFilePath"></param>
        /// <param name="fileType"></param>
        /// <exception cref="ArgumentNullException"><paramref name="fileType"/> is <see langword="null"/>.</exception>
        public abstract BusinessResult DoProcessAttachedFile(string localFilePath, string fileType);
        /// <summary>
        /// Marque l'action associé à l'instance du message comme exécutée 
        /// </summary>
        /// <param name="messageId">identifiant du message </param>
        /// <param name="actionId">identifiant de l'action</param>
        /// <returns></returns>
        public abstract BusinessResult MarkExecutedAction(string  messageId, int actionId);
        /// <summary>
        /// Notifie si l'action associé à l'identifiant du message a déjà été exécutée ou pas 
        /// </summary>
        /// <param name="messageId">identifiant du message </param>
        /// <param name="actionId">identifiant de l'action</param>
        /// <param name="displayContext">context d'affichage</param>
        /// <returns></returns>
        public abstract BusinessResult<bool> IsExecuted(string messageId, int actionId, DisplayContext displayContext);

        #endregion

        #region Service Management

        /// <summary>
        /// Gets or sets whether the Message Retrieval should occur asynchronously.
        /// </summary>
        public static bool AsynchronousMessageRetrieval { get; set; } = false;

        internal virtual bool LoadMessagesFromServer => true;

        /// <summary>
        /// Registers the type which implements <see cref="DashBoardMessageDataProviderBase"/> class.
        /// </summary>
        /// <typeparam name="TRegisteredObject">Type that implements <see cref="DashBoardMessageDataProviderBase"/> class.</typeparam>
        public static void RegisterType<TRegisteredObject>() where TRegisteredObject : DashBoardMessageDataProviderBase
        {
            Description.RegisterType<TRegisteredObject>();
        }

        /// <summary>
        /// Exécute une action sur un message.
        /// </summary>
        /// <param name="messageId">Message id.</param>
        /// <param name="actionId">Action id.</param>
        /// <param name="actionTypeId">Action type.</param>
        /// <param name="arguments">Action arguments.</param>
        public BusinessResult ExecuteAction(string messageId, int actionId, string actionTypeId, string arguments)
        {
            BusinessResult result = new BusinessResult();

            UIDashBoardActionBase action = InstanceFor(UIDashBoardActionBase.Description[actionTypeId]) as UIDashBoardActionBase;

            if (action != null)
            {
                result.Merge(action.ExecuteInternal(messageId, actionId, arguments));
            }
            else
            {
                result.AddError(BusinessErrorKinds.DashBoard.UnknowActionTypeError, "DashBoard.Common.ExecuteActionImpossibleTypeUnknow", actionTypeId);
            }

            return result;
        }

        private IReadOnlyList<UIDashBoardMessage> UpdateAndGetMessages(CacheUpdateMode updateMode)
        {
            lock (_updateAndGetLock)
            {
                if (updateMode == CacheUpdateMode.ForceUpdateMessages)
                {
                    _cache.InvalidateCache();
                }

                if (_cache.TryGetValidCache(out var cachedMessages))
                {
                    Trace.WriteLine("DashBoardMessageDataProviderBase : Récupération des messages depuis le cache.");

                    return cachedMessages;
                }

                if (LoadMessagesFromServer)
                {
                    var latestMessages = ReadLatestMessagesFromServer();
                    _cache.SetMessageCache(latestMessages);
                    return latestMessages;
                }

                return DashBoardMessageCache.EmptyList;
            }
        }

        /// <summary>
        /// Gets user dashboard latest Messages from the server and returns a IReadOnlyCollection.
        /// </summary>
        /// <returns></returns>
        protected virtual IReadOnlyList<UIDashBoardMessage> ReadLatestMessagesFromServer()
        {
            try
            {
                Trace.WriteLine("DashBoardMessageDataProviderBase : IBellatroInfoServiceV1.GetMessages");

                var requestFrameworkInfos = GetRequestFrameworkInfos();

                var requestApplicationInfos = GetApplicationInfosV1();

                var bellatroInfoService = ServiceProvider.Instance.GetService<IBellatroInfoServiceV1>();

                SimpleBusinessResult<IList<DashBoardMessageV1>> br;
                var sw = new Stopwatch();

                try
                {
                    sw.Start();

                    br = bellatroInfoService.GetMessages(requestFrameworkInfos, requestApplicationInfos);
                }
                finally
                {
                    sw.Stop();

                    Lanlavik.Diagnostics.Trace.TrackMetric(UpdateMessagesMetric, sw.Elapsed.TotalSeconds);
                }

                return ConvertToStandardMessages(br.Value);
            }
            catch (Exception ex)
            {
                Lanlavik.Diagnostics.Trace.Write(ex, "DashBoardMessageDataProviderBase : Error on retrieving DashBoard messages... (IBellatroInfoServiceV1.GetMessages)");

                return DashBoardMessageCache.EmptyList;
            }
        }

        private static IReadOnlyList<UIDashBoardMessage> ConvertToStandardMessages(IList<DashBoardMessageV1> list)
        {
            var refinedList = new List<UIDashBoardMessage>();

            foreach (var dashBoardMessageV1 in list)
            {
                if (dashBoardMessageV1 == null)
                    break;

                var UIMessage = new UIDashBoardMessage(dashBoardMessageV1.Id, dashBoardMessageV1.Title, dashBoardMessageV1.SendDate, dashBoardMessageV1.Content,
                    dashBoardMessageV1.Important, dashBoardMessageV1.DisplayContext, new List<UIDashBoardVisualAction>());

                foreach (var action in dashBoardMessageV1.Actions)
                {
                    if (action == null)
                        break;

                    UIMessage.Actions.Add(new UIDashBoardVisualAction(UIMessage.Id, action.ActionId, action.ActionTypeId,
                        action.Arguments, action.Title, dashBoardMessageV1.DisplayContext));
                }

                refinedList.Add(UIMessage);
            }

            return refinedList.AsReadOnly();
        }

        /// <summary>
        /// Asynchrone variant of the method <see cref="GetMessages"/>
        /// Traite les messages récupérés (filtre)
        /// </summary>
        /// <param name="updateMode">Determines if the method will wait for the new messages to be retrieved before attempting to retrieve them from the cache.</param>
        /// <returns><see cref="BusinessResult{T}"/></returns>
        public async System.Threading.Tasks.Task<BusinessResult<IList<UIDashBoardMessage>>> GetMessagesAsync(CacheUpdateMode updateMode = CacheUpdateMode.UseCacheIfAvailable)
        {
            if (AsynchronousMessageRetrieval)
            {
                return await System.Threading.Tasks.Task.Run(() => GetMessages(updateMode));
            }
            else
            {
                return await System.Threading.Tasks.Task.FromResult(GetMessages(updateMode));
            }
        }

        /// <summary>
        /// Traite les messages récupérés (filtre)
        /// </summary>
        /// <param name="updateMode">Determines if the method will wait for the new messages to be retrieved before attempting to retrieve them from the cache.</param>
        /// <returns><see cref="BusinessResult{T}"/></returns>
        public BusinessResult<IList<UIDashBoardMessage>> GetMessages(CacheUpdateMode updateMode = CacheUpdateMode.UseCacheIfAvailable)
        {
            BusinessResult<IList<UIDashBoardMessage>> result;

            try
            {
                var dashBoardMessages = UpdateAndGetMessages(updateMode)
                    .Where(FeatureHighlight.FeatureHighlightHelper.IsNotFeatureHighlightMessage).ToList();

                var sw = new Stopwatch();

                try
                {
                    sw.Start();

                    result = AcceptMessages(dashBoardMessages);
                }
                finally
                {
                    sw.Stop();

                    Lanlavik.Diagnostics.Trace.TrackMetric(AcceptMessagesMetric, sw.Elapsed.TotalSeconds);
                }
            }
            catch (Exception e)
            {
                result = new BusinessResult<IList<UIDashBoardMessage>>();

                result.AddError(DashboardRef.MessageRetrievalError, FrameworkResources.Instance.GetString("Dashboard.Errors.MessageRetrievalException"), e.Message);
            }

            return result;
        }

        /// <summary>
        /// Récupère les messages du Dashboard
        /// </summary>
        /// <returns>BusinessResult dont la valeur est la liste des messages</returns>
        public async System.Threading.Tasks.Task<BusinessResult<IList<UIDashBoardMessage>>> GetFeatureHighlightMessagesForHelpString(string helpString)
        {
            var fetchedMessages = await System.Threading.Tasks.Task.Run(GetMessagesWithCacheAndDelay).ConfigureAwait(false);
            var filteredMessages = fetchedMessages.Where(
                message => FeatureHighlight.FeatureHighlightHelper.IsFeatureHighlightMessageAndNotRead(message, helpString)).ToList();

            return AcceptMessages(filteredMessages);
        }

        private async System.Threading.Tasks.Task<IReadOnlyList<UIDashBoardMessage>> GetMessagesWithCacheAndDelay()
        {
            // Prevents a request on the cache just after sending the Dashboard answer.
            await System.Threading.Tasks.Task.Delay(200);
            return UpdateAndGetMessages(CacheUpdateMode.UseCacheIfAvailable);
        }

        public void ResetMessages()
        {
            _cache.InvalidateCache();
        }

        public RequestApplicationInfosV1 GetApplicationInfosV1()
        {
            var retour = new RequestApplicationInfosV1
            {
                Infos = this.ApplicationInfoV1
            };
            return retour;
        }

        /// <summary>
        /// Notifie la présence de messages.
        /// </summary>
        /// <param name="updateMode">Determines if the method will wait for the new messages to be retrieved before attempting to retrieve them from the cache.</param>
        /// <returns>BusinessResult dont la valeur est un Boolean indiquant la présence de message</returns>
        public async System.Threading.Tasks.Task<BusinessResult<bool>> HasMessage(CacheUpdateMode updateMode)
        {
            var businessResult = new BusinessResult<bool>();
            var brMessages = await GetMessagesAsync(updateMode);
            businessResult.Merge(brMessages);
            if (brMessages.IsSuccess)
                businessResult.Value = brMessages.Value != null && brMessages.Value.Count > 0;
            return businessResult;
        }

        /// <summary>
        /// Notifie la présence de nouveaux messages.
        /// </summary>
        /// <param name="updateMode">Determines if the method will wait for the new messages to be retrieved before attempting to retrieve them from the cache.</param>
        /// <returns>BusinessResult dont la valeur est un Boolean indiquant la présence de nouveaux messages</returns>
        public async System.Threading.Tasks.Task<BusinessResult<bool>> HasNewMessage(CacheUpdateMode updateMode)
        {
            var businessResult = new BusinessResult<bool>();
            var brMessages = await GetMessagesAsync(updateMode);
            businessResult.Merge(brMessages);
            if (brMessages.IsSuccess)
                businessResult.Value = brMessages.Value != null && brMessages.Value.Any(x => !x.IsRead);
            return businessResult;
        }

        /// <summary>
        /// Notifie la présence de messages.
        /// </summary>
        /// <param name="updateMode">Determines if the method will wait for the new messages to be retrieved before attempting to retrieve them from the cache.</param>
        /// <returns>BusinessResult dont la valeur est un Boolean indiquant la présence de message</returns>
        public BusinessResult<bool> HasMessageSync(CacheUpdateMode updateMode)
        {
            var businessResult = new BusinessResult<bool>();
            var brMessages = GetMessages(updateMode);
            businessResult.Merge(brMessages);
            if (brMessages.IsSuccess)
                businessResult.Value = brMessages.Value != null && brMessages.Value.Count > 0;
            return businessResult;
        }

        /// <summary>
        /// Notifie la présence de nouveaux messages.
        /// </summary>
        /// <param name="updateMode">Determines if the method will wait for the new messages to be retrieved before attempting to retrieve them from the cache.</param>
        /// <returns>BusinessResult dont la valeur est un Boolean indiquant la présence de nouveaux messages</returns>
        public BusinessResult<bool> HasNewMessageSync(CacheUpdateMode updateMode)
        {
            var businessResult = new BusinessResult<bool>();
            var brMessages = GetMessages(updateMode);
            businessResult.Merge(brMessages);
            if (brMessages.IsSuccess)
                businessResult.Value = brMessages.Value != null && brMessages.Value.Any(x => !x.IsRead);
            return businessResult;
        }

        #endregion
        #endregion

        /// <summary>
        /// Generates new instance of <see cref="RequestFrameworkInfosV1"/>.
        /// </summary>
        /// <returns>New instance of <see cref="RequestFrameworkInfosV1"/>.</returns>
        private RequestFrameworkInfosV1 GenerateRequestFrameworkInfos()
        {
            ClientContext cc;
            try
            {
                cc = ClientContext.Current.Clone<ClientContext>();
            }
            catch (NotSupportedException)
            {
                cc = ServiceProvider.Instance.ClientContext.Clone<ClientContext>();
            }

            return new RequestFrameworkInfosV1
            {
                ApplicationName = Lanlavik.ServiceModel.Configuration.ConfigDeployment.ApplicationInformations.ApplicationName,
                ClientId = cc.ClientId,
                DomainId = cc.DomainId,
                Language = cc.Language.TwoLetterISOLanguageName,
                IdentificationKind = (int)Progiciel.Deployment.IdentificationKind.User,
                ApplicationVersion = new Version(Lanlavik.ServiceModel.Configuration.ConfigDeployment.ApplicationInformations.Version),
                PluginProductId = PlugInProductId,
                OSVersion = ExtendedOSHelper.GetCustomNumberVersion(ExtendedOSHelper.CurrentOSInfo),
                OSPlatform = (int)ExtendedOSHelper.CurrentOSInfo.Platform
            };
        }

        private RequestFrameworkInfosV1 GetRequestFrameworkInfos()
        {
            return this.requestFrameworkInfos_Preconfigured ?? GenerateRequestFrameworkInfos();
        }

        internal void StartPreconfigureRequestInfoForBackgroundThread()
        {
            lock (_counterLock)
            {
                if (IsUpdateRequiredByContextChange())
                {
                    ResetContextIdentifiersIfAvailable();
                    ResetMessages();
                }

                this.requestFrameworkInfos_Preconfigured = GenerateRequestFrameworkInfos();
                this._simutaneousPreconfigCount++;

            }
        }

        internal void EndPreconfigureRequestInfoForBackgroundThread()
        {
            lock (_counterLock)
            {
                this._simutaneousPreconfigCount--;

                if (this._simutaneousPreconfigCount <= 0)
                    this.requestFrameworkInfos_Preconfigured = null;
            }
        }

        internal void PreconfigureRequestInfoForBackgroundThread(Action callback)
        {
            StartPreconfigureRequestInfoForBackgroundThread();

            try
            {
                callback();
            }
            finally
            {
                EndPreconfigureRequestInfoForBackgroundThread();
            }
        }

        internal async System.Threading.Tasks.Task PreconfigureRequestInfoForBackgroundThreadAsync(Func<System.Threading.Tasks.Task> callback)
        {
            StartPreconfigureRequestInfoForBackgroundThread();

            try
            {
                await callback();
            }
            finally
            {
                EndPreconfigureRequestInfoForBackgroundThread();
            }
        }

        private bool IsUpdateRequiredByContextChange()
        {
            try
            {
                var current = ClientContext.Current;

                return !string.Equals(current.ClientId, _messageCacheClientId)
                       || current.DomainId != _messageCacheDomainId
                       || !string.Equals(current.DataSetLabel, _messageCacheDataSetLabel);
            }
            catch (NotSupportedException)
            {

            }

            return false;
        }

        private void ResetContextIdentifiersIfAvailable()
        {
            try
            {
                _messageCacheClientId = ClientContext.Current.ClientId;
                _messageCacheDomainId = ClientContext.Current.DomainId;
                _messageCacheDataSetLabel = ClientContext.Current.DataSetLabel;
            }
            catch (NotSupportedException)
            {

            }
        }

        private void HandleCacheInvalidationCheck(object sender, DashBoardCacheStateEventArgs e)
        {
            if (IsUpdateRequiredByContextChange())
            {
                ResetContextIdentifiersIfAvailable();
                e.CacheInvalidationRequired = true;
            }
        }
    }
}
