/*
 * Opens the web page for deleting financial years, in a Paradox variant and a standard one, and
 * manages its closing and the commands it sends back. Both entry points build parameters from the
 * current dossier, open a WebInteropForm and keep it in the static pageWeb field with closing
 * handlers. Only the Paradox variant also listens for commands from the page. Closing the window
 * first asks the page to close, and the close is cancelled until the page replies with
 * fermeturePage, which sets peutFermerPage and closes the window again. A delete request opens the
 * target dossier when none is open, updates its default year, calls SupprimeurExerciceDelphi, then
 * returns to the no-dossier context.
 */
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Interop;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows.Host;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls.Web;
using Newtonsoft.Json;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Suppression
{
    public static class SuppressionExercicesPageWebHelper
    {
        private const string _suppressionExosParadoxUrl = "/periodes/suppression-exercices-paradox";
        private const string _suppressionExosUrl = "/periodes/suppression-exercices";
        private const string _suppressionExosModuleId = "11";

        private const string _commandFermeturePage = "fermeturePage";
        private const string _commandSuppressionExerciceParadox = "SuppressionParadoxCommand";

        /// <summary>
        /// The handlers act on this field rather than on their sender, so opening another page
        /// replaces the form they work on.
        /// </summary>
        private static WebInteropForm pageWeb;

        /// <summary>
        /// Set only when the page sends fermeturePage, and reset once the window has closed.
        /// </summary>
        private static bool peutFermerPage = false;

        /// <summary>
        /// Permet d'afficher la page de l'écran de suppression des exercices pour Paradox
        /// </summary>
        public static BusinessResult AfficherSuppressionExercicesInterop()
        {
            BusinessResult business = new BusinessResult();
            ObjectContext context = new ObjectContext();
            // The page itself is opened at "/"; the target screen reaches it through the
            // redirection parameter.
            Dictionary<string, string> param = ContruireParametresPageWeb(context, _suppressionExosParadoxUrl);

            string titre =
                ApplicationResources.Instance.GetString(
                    "ComptaGenerale.Periodes.Exercices.ConsultationExercicesForm.SuppressionExercicesDossier"
                );
            string messageFermetureIgnore =
                ApplicationResources.Instance.GetString(
                    "ComptaGenerale.Periodes.Exercices.ConsultationExercicesForm.MessageFermetureSuppressionExercice"
                );
            BusinessResult<WebInteropForm> result = PageWebHelper.AfficherPageAvecInteropAvecMessageFermeturePage(
                                                        context,
                                                        "/",
                                                        param,
                                                        titre,
                                                        messageFermetureIgnore
                                                    );
            business.Merge(result);

            if (result.IsSuccessAndNotNull)
            {
                pageWeb = result.Value;
                pageWeb.Closing += PageSuppressionExercice_Closing;
                pageWeb.Closed += PageSuppressionExercice_Closed;
                // Only this variant handles page commands, so the Paradox delete and close
                // requests reach this class.
                pageWeb.ExecuteToManagedWorld += PageWeb_ExecuteToManagedWorld;
            }

            return business;
        }

        /// <summary>
        /// Permet d'afficher la page de l'écran de suppression des exercices
        /// </summary>
        public static BusinessResult AfficherSuppressionExercices()
        {
            BusinessResult business = new BusinessResult();
            ObjectContext context = new ObjectContext();
            Dictionary<string, string> param = ContruireParametresPageWeb(context, _suppressionExosUrl);

            string titre =
                ApplicationResources.Instance.GetString(
                    "ComptaGenerale.Periodes.Exercices.ConsultationExercicesForm.SuppressionExercicesDossier"
                );
            string messageFermetureIgnore =
                ApplicationResources.Instance.GetString(
                    "ComptaGenerale.Periodes.Exercices.ConsultationExercicesForm.MessageFermetureSuppressionExercice"
                );
            BusinessResult<WebInteropForm> result = PageWebHelper.AfficherPageAvecInteropAvecMessageFermeturePage(
                                                        context,
                                                        "/",
                                                        param,
                                                        titre,
                                                        messageFermetureIgnore
                                                    );
            business.Merge(result);

            if (result.IsSuccessAndNotNull)
            {
                // Unlike the Paradox variant, no command handler from the page is attached here.
                pageWeb = result.Value;
                pageWeb.Closing += PageSuppressionExercice_Closing;
                pageWeb.Closed += PageSuppressionExercice_Closed;
            }

            return business;
        }

        #region Private methods

        private static void PageWeb_ExecuteToManagedWorld(object sender, ExecuteToManagedWorldEventArgs e)
        {
            BusinessResult business = new BusinessResult();
            // The first argument is read as the JSON dossier id and the third as the year to
            // delete; the second is not read. The command name is compared with an ordinal,
            // case-sensitive match.
            if (e.Command.Equals(_commandSuppressionExerciceParadox) && e.Arguments.IsNotNullOrEmpty())
            {
                Guid idDossier = JsonConvert.DeserializeObject<Guid>(e.Arguments[0]);
                ExerciceSupprimable exerciceSupprimable = JsonConvert.DeserializeObject<ExerciceSupprimable>(e.Arguments[2]);
                business.Merge(ExecuterSuppressionExerciceParadox(idDossier, exerciceSupprimable));
            }
            else if (e.Command.Equals(_commandFermeturePage))
            {
                peutFermerPage = true;
                // Close raises Closing again, and this time peutFermerPage lets it go through.
                pageWeb.Close();
            }
            // The page always gets a serialized BusinessResult back: the merged delete result, or
            // a new one for any other command.
            e.Result = JsonConvert.SerializeObject(business);
        }


        private static void PageSuppressionExercice_Closing(object sender, CancelEventArgs e)
        {
            pageWeb.ExecuteToWebWorld(_commandFermeturePage, [string.Empty]);
            // While the web side has not confirmed, the window stays open. Note the flag is reset
            // to false once the page has closed, so each new page waits for the confirmation
            // again.
            e.Cancel = !peutFermerPage;
        }

        private static void PageSuppressionExercice_Closed(object sender, EventArgs e)
        {
            peutFermerPage = false;
            // Other screens are notified after every close, whether or not a year was deleted.
            NotifierSuppressionExerciceClos();
        }

        private static Dictionary<string, string> ContruireParametresPageWeb(ObjectContext context, string url)
        {
            Dictionary<string, string> param =
                new Dictionary<string, string>
                {
                    {"moduleId", _suppressionExosModuleId},
                    {"redirection", url}
                };
            Dossier dossier = context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description)
                                     .DossierCourant;
            if (dossier != null)
            {
                param.Add("codeDossier", dossier.Code);
                // Example: with dossier code ABC, the standard page redirects to
                // /periodes/suppression-exercices?CodeDossier=ABC, and codeDossier is also passed
                // separately.
                param["redirection"] += "?CodeDossier=" + dossier.Code;
            }
            return param;
        }

        private static BusinessResult ExecuterSuppressionExerciceParadox(
            Guid idDossier, ExerciceSupprimable exerciceSupprimable
        )
        {
            BusinessResult business = new BusinessResult();
            // When no dossier is open in the UI context, the target dossier is opened for the
            // delete and the no-dossier context is restored afterwards. When a dossier is already
            // open, both steps return an empty result and the open dossier is kept.
            bool ouvrirContexteHorsDossier =
                GuidHelper.IsNullOrEmpty(EntreeComptaUIContext.DefaultContext.DossierId);
            business.Merge(OuvrirDossier(idDossier, ouvrirContexteHorsDossier));

            // The finally block restores the no-dossier context even when the update or the delete
            // throws.
            try
            {
                if (business.IsSuccess)
                {
                    business.Merge(new GestionnaireExerciceParDefaut().MettreAJourExercice(
                        idDossier, exerciceSupprimable
                    ));
                    // The year is deleted only after the default year update has succeeded.
                    if (business.IsSuccess)
                    {
                        business.Merge(new SupprimeurExerciceDelphi().SupprimerExercice(exerciceSupprimable));
                    }
                }
            }
            finally
            {
                business.Merge(OuvrirContexteHorsDossier(ouvrirContexteHorsDossier));
            }

            return business;
        }

        private static BusinessResult OuvrirDossier(Guid idDossier, bool ouvrirContexteHorsDossier)
        {
            return ouvrirContexteHorsDossier
                       ? ChoixEntreeDossierHelper.OuvrirDossier(idDossier, TypeEntreeDossier.DepuisPageWeb)
                       : new BusinessResult();
        }

        private static BusinessResult OuvrirContexteHorsDossier(bool ouvrirContexteHorsDossier)
        {
            return ouvrirContexteHorsDossier
                       ? ChoixEntreeDossierHelper.OuvrirContexteHorsDossier()
                       : new BusinessResult();
        }

        private static void NotifierSuppressionExerciceClos()
        {
            // Nothing is sent unless a dossier is currently open in the default context.
            if (EntreeComptaUIContext.DefaultContext != null &&
                !GuidHelper.IsNullOrEmpty(EntreeComptaUIContext.DefaultContext.DossierId))
            {
                using PassePlatNotification passePlat = new PassePlatNotification();
                passePlat.NotificationManager.AjouterMessageAEnvoyer(
                    TypeMessageNotification.SuppressionExerciceClos,
                    TypeUrgenceMessageNotification.Transversal
                );
                passePlat.NotificationManager.EnvoyerMessages();
            }
        }

        #endregion
    }
}
