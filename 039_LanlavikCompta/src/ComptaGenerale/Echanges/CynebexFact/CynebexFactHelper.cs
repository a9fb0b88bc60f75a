/*
 * Exposes two commands that connect UI actions to CynebexFactManager for the current accounting
 * dossier, taken from EntreeComptaUIContext.DefaultContext. The receive command gives the manager
 * a UI provider that can prompt the user. It then shows either an information box or the result's
 * violations. The SSO command asks the manager for a link for the current user and shows any
 * violations. It starts that link only when the result succeeded. Neither handler reads its
 * command parameter.
 */
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using System;
using System.Diagnostics;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact
{
    /// <summary>
    /// Méthodes techniques secondaires pour les échanges avec isanetfact.
    /// </summary>
    public static class CynebexFactHelper
    {
        #region DelegateCommand RecevoirCynebexFact

        private static void RecevoirCynebexFactCommandExecuted(object parameter)
        {
            BusinessResult avertabilites = CynebexFactManager.RecevoirEcrituresCynebexFact(new FournisseurCynebexFactReceptionEcrituresUI(), EntreeComptaUIContext.DefaultContext.DossierId);
            // A failed result carrying the "no entry to export" violation gets a plain information
            // message instead of the violation list. Every other outcome, success included, goes
            // through ShowViolations.
            if (!avertabilites.IsSuccess && avertabilites.HasViolations(COBusinessErrorKinds.Echanges.Plateforme.ErreursCynebexFact_AucuneEcritureAExporter))
            {
                DialogBox.ShowInformation("ComptaGenerale.Echanges.CynebexFact.CynebexFact.AucuneEcritureAExporter");
            }
            else
            {
                UIBusinessResultHelper.ShowViolations(avertabilites, false);
            }
        }

        /// <summary>
        /// Créer un DelegateCommand pour la réception d'écritures
        /// </summary>
        /// <param name="commandOwnerType">Type propriétaire de la commande</param>
        public static DelegateCommand CreerDelegateCommandRecevoirCynebexFact(Type commandOwnerType)
        {
            // No can-execute handler is given here, unlike the SSO command below.
            return new DelegateCommand("RecevoirCynebexFactCommand", commandOwnerType, RecevoirCynebexFactCommandExecuted);
        }

        #endregion

        #region DelegateCommand OuvrirCynebexFactSSO

        private static void OuvrirCynebexFactSSOCommandExecuted(object parameter)
        {
            BusinessResult<string> avertabilites;
                // Violations are shown before the success test, so messages attached to a
                // successful result still reach the user before the link opens.
                avertabilites = CynebexFactManager.ObtenirUrlCynebexFactSSOPourUtilisateur(new FournisseurCynebexFactObtenirLienSSO(), EntreeComptaUIContext.DefaultContext.DossierId, EntreeComptaUIContext.DefaultContext.UtilisateurId);
                UIBusinessResultHelper.ShowViolations(avertabilites, false);
            if (avertabilites.IsSuccess)
            {
                // Runs only on success, so Value holds the link returned by the manager.
                Process.Start(avertabilites.Value);
            }
        }

        private static bool OuvrirCynebexFactSSOCommandCanExecute(object parameter)
        {
            // Always true, so the SSO command is never disabled by this handler.
            return true;
        }

        /// <summary>
        /// Créer un DelegateCommand pour l'ouvertre d'isanetfact sso
        /// </summary>
        /// <param name="commandOwnerType">Type propriétaire de la commande</param>
        public static DelegateCommand CreerDelegateCommandOuvrirCynebexFactSSO(Type commandOwnerType)
        {
            // Pairs the execute handler with the always-true can-execute handler under the command
            // name "OuvrirCynebexFactSSOCommand".
            return new DelegateCommand("OuvrirCynebexFactSSOCommand", commandOwnerType, OuvrirCynebexFactSSOCommandExecuted, OuvrirCynebexFactSSOCommandCanExecute);
        }
        #endregion
    }
}
