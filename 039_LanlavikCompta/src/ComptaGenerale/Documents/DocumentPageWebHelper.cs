/*
 * Opens the "bannette" document tray as a web page inside a modal interop window, and relays
 * actions between that page and the accounting client. Every page call sends the current dossier
 * code, a fixed module id and a redirection path. Only one consultation page is tracked, in a
 * static field: it is set when the page opens successfully, cleared when the page closes, and used
 * to push refresh commands to the page. When the page asks to start an entry from selected
 * documents, a pilot runs the entry. When documents are attached, other components are notified
 * and the open consultation page is refreshed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows.Host;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls.Web;
using Lanlavik.Windows.Data;

using Newtonsoft.Json;

namespace Lanlavik.Compta.ComptaGenerale.Documents
{
    public static class DocumentPageWebHelper
    {
        #region Constantes

        /// <summary>
        /// Relative path of the consultation page, used both as the page to open and as its
        /// redirection value.
        /// </summary>
        private const string ConsultationBannetteUrl = "comptabilite/bannette";

        /// <summary>
        /// Relative path of the attachment page. It is also the base of the redirection built with
        /// query parameters.
        /// </summary>
        private const string AttachementDepuisBannetteUrl = "comptabilite/attachement-depuis-bannette-interop";

        private const string DocumentModuleId = "10";

        /// <summary>
        /// Command name expected from the web side when documents have been attached. It is
        /// compared case-sensitively.
        /// </summary>
        private const string CommandeInteropWebDocumentHelper = "AttachementListeDocumentId";

        /// <summary>
        /// Command name sent by the consultation page to start an accounting entry from selected
        /// documents. It is compared without regard to case.
        /// </summary>
        private const string CommandSaisieDepuisDocumentBannette = "SaisieDepuisDocumentBannetteCommand";

        /// <summary>
        /// Commande vers la web pour rafraichir la bannette.
        /// </summary>
        private const string RafraichirBannetteCommandToWebWorld = "refreshBannette";
        #endregion


        /// <summary>
        /// Afficher la page web d'attachement de liste de documents à une entité.
        /// </summary>
        /// <param name="entiteId">L'identifiant du model d'entité.</param>
        /// <param name="periodeId">L'identifiant de la période.</param>
        /// <param name="typeAssociationDocument">Le type d'association des documents aux écritures.</param>
        /// <param name="doitEnregistrerLienEntite">Indique s'il faut enregistrer les liens entre le document et l'entité.</param>
        /// <returns>Le <see cref="WebInteropForm"/>.</returns>
        public static BusinessResult<WebInteropForm> AttacherListeDocumentDepuisBannette(Guid entiteId, Guid periodeId, TypeAssociationDocument typeAssociationDocument, bool doitEnregistrerLienEntite)
        {
            // Collects every violation returned by the page helper, and holds the created window
            // when there is one.
            BusinessResult<WebInteropForm> businessReult = new BusinessResult<WebInteropForm>();

            // A context with no parent, used to resolve the current dossier and passed to the page
            // helper.
            ObjectContext objectContext = new ObjectContext(null);

            Dictionary<string, string> parameters = new Dictionary<string, string>()
            {
                {"codeDossier", objectContext.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Code },
                { "moduleId", DocumentModuleId },
                { "redirection", ObtenirUrlAttacherListeDocumentDepuisBannette(entiteId, periodeId, typeAssociationDocument, doitEnregistrerLienEntite) },
            };

            string titreModal = ApplicationResources.Instance.GetString("ComptaGenerale.Documents.DocumentBannette.TitreAttachement");
            // The modal title comes from a resource key. MergeAll brings the helper's value as
            // well as its violations into the returned result.
            businessReult.MergeAll(PageWebHelper.AfficherPageAvecInterop(objectContext, AttachementDepuisBannetteUrl, parameters, titreModal));

            return businessReult;
        }

        private static string ObtenirUrlAttacherListeDocumentDepuisBannette(Guid entiteId, Guid periodeId, TypeAssociationDocument typeAssociationDocument, bool doitEnregistrerLienEntite)
        {
            // The whole relative URL with its query string is encoded so it travels as one
            // "redirection" value. The enum is sent as its number, and the bool is formatted as
            // "True" or "False". For example, the result starts
            // "comptabilite%2Fattachement-depuis-bannette-interop%3FentiteId%3D…".
            return System.Net.WebUtility.UrlEncode(string.Format(
                                                                  "{0}?entiteId={1}&periodeId={2}&typeAssociationDocument={3}&doitEnregistrerLienEntite={4}",
                                                                  AttachementDepuisBannetteUrl,
                                                                  entiteId,
                                                                  periodeId,
                                                                  EnumHelper.GetNumericValue(typeAssociationDocument),
                                                                  doitEnregistrerLienEntite));
        }

        #region Consultation bannette

        /// <summary>
        /// The one consultation page currently open, or null. Its value decides whether a new page
        /// is opened and whether a refresh is sent.
        /// </summary>
        private static WebInteropForm _pageWebConsultationBannette;

        public static BusinessResult ConsulterBannette()
        {
            BusinessResult businessReult = new BusinessResult();

            // While a consultation page is already open, a second call opens nothing and returns
            // an empty result.
            if (_pageWebConsultationBannette != null)
            {
                return businessReult;
            }

            ObjectContext objectContext = new ObjectContext(null);

            var contextDossierCourant = objectContext.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
            Dictionary<string, string> parameters = new Dictionary<string, string>()
            {
                {"codeDossier", contextDossierCourant.DossierCourant.Code },
                { "moduleId", DocumentModuleId },
                { "redirection", ConsultationBannetteUrl },
            };


            string titreModal = ApplicationResources.Instance.GetString("ComptaGenerale.Documents.DocumentBannette.TitreConsultation");
            var resultPageWeb = PageWebHelper.AfficherPageAvecInterop(objectContext, ConsultationBannetteUrl, parameters, titreModal);
            businessReult.Merge(resultPageWeb);

            // The page is kept and its handlers attached only when the helper succeeded and
            // returned a window. After a failure the field stays null, so the next call tries
            // again.
            if (resultPageWeb.IsSuccessAndNotNull)
            {
                _pageWebConsultationBannette = resultPageWeb.Value;
                _pageWebConsultationBannette.ExecuteToManagedWorld += PageBannette_ExecuteToManagedWorld;
                _pageWebConsultationBannette.Closed += PageBannette_Closed;
            }

            return businessReult;
        }

        public static void RafraichirConsulterBannette()
        {
            // When no consultation page is open, nothing happens.
            _pageWebConsultationBannette?.ExecuteToWebWorld(RafraichirBannetteCommandToWebWorld);
        }

        private static void PageBannette_Closed(object sender, EventArgs e)
        {
            if (_pageWebConsultationBannette == null)
            {
                return;
            }

            // Detaches the command handler and clears the field, so the next ConsulterBannette
            // call opens a fresh page.
            _pageWebConsultationBannette.ExecuteToManagedWorld -= PageBannette_ExecuteToManagedWorld;
            _pageWebConsultationBannette = null;
        }

        private static void PageBannette_ExecuteToManagedWorld(object sender, ExecuteToManagedWorldEventArgs e)
        {

            BusinessResult businessResult = new BusinessResult();

            // Commands other than the entry command, and calls with no arguments, are ignored and
            // leave e.Result unset.
            if (string.Equals(e.Command, CommandSaisieDepuisDocumentBannette, StringComparison.OrdinalIgnoreCase)
                && !e.Arguments.IsNullOrEmpty())
            {
                Wait.EnableWaitStatus();
                try
                {
                    // The first argument is a JSON array of document GUIDs. A null or empty list
                    // skips the pilot, so the page receives "true".
                    List<Guid> listeDocumentsId = JsonConvert.DeserializeObject<List<Guid>>(e.Arguments[0]);
                    if (!listeDocumentsId.IsNullOrEmpty())
                    {
                        PiloteSaisieSurDocumentBannette pilote = new PiloteSaisieSurDocumentBannette(
                            EntreeComptaUIContext.DefaultContext.DossierId,
                            EntreeComptaUIContext.DefaultContext.CodeCollaborateur,
                            EntreeComptaUIContext.DefaultContext.UtilisateurId,
                            listeDocumentsId);

                        businessResult.Merge(pilote.Execute());
                    }

                }
                finally
                {
                    // Runs in finally so the web page always gets an answer, the JSON text "true"
                    // or "false". It is "true" only when no violation was gathered. The wait
                    // cursor is removed before any violations are shown.
                    e.Result = JsonConvert.SerializeObject(!businessResult.HasViolations());
                    Wait.DisableWaitStatus();
                    UIBusinessResultHelper.ShowViolations(businessResult);
                }
            }
        }
        #endregion Consultation bannette

        #region Attachement liste de documents


        /// <summary>
        /// Donne le <see cref="ParamAttachementDocumentBannetteInteropIn"/> du command et des arguments.
        /// </summary>
        /// <param name="command">La commande.</param>
        /// <param name="arguments">Les arguments.</param>
        /// <returns>Le <see cref="ParamAttachementDocumentBannetteInteropIn"/>.</returns>
        public static ParamAttachementDocumentBannetteInteropIn DonnerParamAttachementDocumentBannetteInterop(string command, List<string> arguments)
        {
            ParamAttachementDocumentBannetteInteropIn paramAttachement = null;
            // Returns null for any other command or when there are no arguments. Only the first
            // argument is deserialized.
            if (command.Equals(CommandeInteropWebDocumentHelper) && arguments.IsNotNullOrEmpty())
            {
                paramAttachement = JsonConvert.DeserializeObject<ParamAttachementDocumentBannetteInteropIn>(arguments.FirstOrDefault());
            }

            return paramAttachement;
        }

        /// <summary>
        /// Traitement de l'Interop Web Attachement Liste de Documents Bannette.
        /// </summary>
        /// <param name="paramAttachement">Les paramètres d'attachement des documents.</param>
        public static void TraiterInteropWebAttachementListeDocumentBannette(ParamAttachementDocumentBannetteInteropIn paramAttachement)
        {
            // A null parameter or an empty document list sends no notification and no refresh.
            if (paramAttachement == null || paramAttachement.ListeDocumentId.IsNullOrEmpty())
            {
                return;
            }

            NotifierAttachementDocument(paramAttachement.EntiteId, paramAttachement.ListeDocumentId);

            // Refreshes the consultation page only if one is open, so its list can reflect the
            // attachment.
            RafraichirConsulterBannette();
        }

        /// <summary>
        /// Notifie des components externes
        /// </summary>
        /// <param name="entiteId">L'identifiant du model d'entité.</param>
        /// <param name="listeDocumentId">La liste des identifiants des documents attachés.</param>
        private static void NotifierAttachementDocument(Guid entiteId, List<Guid> listeDocumentId)
        {
            ContexteMessageNotificationAttachementDocumentBannette message = new ContexteMessageNotificationAttachementDocumentBannette()
            {
                EntiteId = entiteId,
                ListeDocumentId = listeDocumentId
            };

            // The message is queued with its context and then sent before the notification proxy
            // is disposed.
            using (PassePlatNotification notificationProxy = new PassePlatNotification())
            {
                notificationProxy.NotificationManager.AjouterMessageAEnvoyerAvecContexte(TypeMessageNotification.AttachementDocument, TypeUrgenceMessageNotification.Normal, message);
                notificationProxy.NotificationManager.EnvoyerMessages();
            }
        }
        #endregion
    }
}
