using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.BlocNotes
{
    /// <summary>
    /// Permet de créer la commande associée à l'ouverture du bloc notes dossier.
    /// </summary>
    public static class LanceurBlocNotes
    {
        #region Attributs

        /// <summary>
        /// Not the address that is opened: it travels in the "redirection" parameter, and
        /// AffichePage always opens "/".
        /// </summary>
        private const string _urlPage = "/administrations/dossiers/bloc-notes";
        private const string _urlModal = "/administrations/dossiers/bloc-notes-modal";
        /// <summary>
        /// Sent as "moduleId" on every opening; the interop requires it.
        /// </summary>
        private const string _moduleId = "12";

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Créer la commande InputCommand associée à l'ouverture du bloc notes dossier
        /// </summary>
        /// <param name="commandOwnerType">type du résponsable de la commande</param>
        /// <returns>Commande InputCommand</returns>
        public static DelegateCommand CreerDelegateCommandOuvrirPageWebBlocNotes(Type commandOwnerType)
        {
            // The command name identifies it for the owner type. The execution handler ignores its
            // parameter.
            return new DelegateCommand("OuvrirPageWebBlocNotesCommand", commandOwnerType, OuvrirPageWebBlocNotesCommandExecuted);
        }

        /// <summary>
        /// Méthode associée ouverture du bloc notes
        /// </summary>
        /// <param name="parameter">Paramètre</param>
        private static void OuvrirPageWebBlocNotesCommandExecuted(object parameter)
        {
            BusinessResult ouvrirBusinessResult = new BusinessResult();

            ouvrirBusinessResult.Merge(OuvrirPageWebBlocNotes());

            UIBusinessResultHelper.ShowViolations(ouvrirBusinessResult, false);
        }

        /// <summary>
        /// Ouvrir le page du bloc note.
        /// </summary>
        /// <returns>Business result</returns>
        public static BusinessResult OuvrirPageWebBlocNotes()
        {
            BusinessResult blocNotesResult = new BusinessResult();
            // Pour Kendo dans les scripts on a besoin du contrôle actif donc du wait s'il y a un preevent
            Wait.EnableWaitStatus();
            // The wait status is switched off in finally, so an exception from OuvrirPage cannot
            // leave it on.
            try
            {
                blocNotesResult.Merge(OuvrirPage(_urlPage));
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
            return blocNotesResult;
        }


        /// <summary>
        /// Permet d'orvrir le bloc notes sous forme modal au changement de dossier courant dans l'UI de l'entreprise.
        /// </summary>
        /// <param name="dossierId">Id de dossier</param>
        /// <returns>Business result</returns>
        public static BusinessResult OuvrirPageWebBlocNotesModal(Guid dossierId)
        {
            // The active note count decides whether the modal opens. On a failed call or zero
            // notes, nothing is shown and the service result is returned unchanged.
            BusinessResult<int> businessResult = ServiceProviderHelper<IBlocNotesService>.Instance.NombreNotesActives(dossierId);
            if (businessResult.IsSuccess && businessResult.Value > 0)
            {
                Wait.EnableWaitStatus();
                try
                {
                    // Page errors are merged into the count result, so the caller gets both in one
                    // result.
                    businessResult.Merge(OuvrirPage(_urlModal));
                }
                finally
                {
                    Wait.DisableWaitStatus();
                }
            }
            return businessResult;
        }
        #endregion

        #region Méthodes privées

        /// <summary>
        /// Ouvrir la page demandé en paramètre.
        /// </summary>
        /// <param name="url">Url de la page du bloc notes</param>
        /// <returns>Business result</returns>
        private static BusinessResult OuvrirPage(string url)
        {
            BusinessResult result = new BusinessResult();
            ObjectContext context = new ObjectContext(null);
            // The current dossier is read from a fresh context on each opening.
            ContextDossierCourant contextDossierCourant = context.InstanceFor(ContextDossierCourant.Description);
            // Si pas de dossier courant 
            if (contextDossierCourant.DossierCourant ==null)
            {
                // A missing dossier is returned as an error, not thrown, and is shown by the
                // ShowViolations call below like any other violation.
                result.Merge(AfficheErreurParametrageDossierObligatoire());
            }
            else
            {
                result.Merge(AffichePage(context, url));
            }

            // Affichage des alertes
            UIBusinessResultHelper.ShowViolations(result, false);
            // Callers get back a result that has already been displayed.
            return result;
        }

        /// <summary>
        /// Affiche le bloc notes.
        /// </summary>
        /// <param name="context">Context IOC</param>
        /// <param name="url">Url de la page à ouvrir.</param>
        /// <returns>Business result</returns>
        private static BusinessResult AffichePage(ObjectContext context, string url)
        {
            // The write right on the notes feature maps to "rw"; without it the page receives "r".
            bool droitsEcriture = ManagerDroitsCompta.Droit(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Dossier.BlocNotesDossier);
            // DossierCourant is read again here without a null check. OuvrirPage only calls this
            // method after checking it is not null.
            Dictionary<string, string> parameters = new Dictionary<string, string>() 
            {
                { "codeDossier", context.InstanceFor(ContextDossierCourant.Description).DossierCourant.Code }, //On récupèere le code de l'entreprise
	            { "moduleId",_moduleId },   //Parametre non optionnel a passer à l'interop
                { "redirection", url },
                { "droits", droitsEcriture ? "rw" :"r"}
            };
            string titreForm = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Dossiers.BlocNotes.TitrePageWeb");
            // The page always opens at "/". The target page is carried by "redirection" in the
            // parameters.
            BusinessResult<Lanlavik.Progiciel.Windows.Host.WebInteropForm> result = PageWebHelper.AfficherPageAvecInterop(context, "/", parameters, titreForm);

            // IsSuccessAndNotNull guards Value, so the closing handler is only attached when a
            // form came back.
            if (result.IsSuccessAndNotNull)
            {
                // When the form closes, the icon is refreshed for the entry context's DossierId,
                // not for the dossier code sent to the page.
                result.Value.Closing += Fermature_BlocNotes;
            }
            return result;
        }

        /// <summary>
        /// Gestion de la fermeture du bloc note
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event args</param>
        private static void Fermature_BlocNotes(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Modification de l'affichage de l'icone bloc notes lors la fermeture de ce dernier
            ChoixEntreeDossierHelper.AffichageIconeBlocNotes(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
        }

        /// <summary>
        /// Afficher une erreur si pas de dossier courant.
        /// </summary>
        private static BusinessResult AfficheErreurParametrageDossierObligatoire()
        {
            BusinessResult result = new BusinessResult();
            // A missing current dossier is reported under the DroitFonctionnalite kind.
            result.AddError(COBusinessErrorKinds.DroitFonctionnalite, "Administrations.Dossiers.BlocNotes.ParametrageDossierObligatoire", "");
            return result;
        }
        #endregion
    }
}
