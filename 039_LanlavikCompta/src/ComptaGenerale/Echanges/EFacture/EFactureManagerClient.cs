using System;
using System.Diagnostics;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EFacture
{
    /// <summary>
    /// Accès du poste client à l'espace e-Facture, sur la plate-forme de facturation électronique
    /// où les factures sont déposées.
    /// </summary>
    public static class EFactureManagerClient
    {
        /// <summary>
        /// Adresse de l'espace e-Facture : le site de production de la plate-forme, dont l'API de
        /// dépôt des factures est servie.
        /// </summary>
        private const string UrlEspaceEFacture = "https://app.cecurity.com/";

        /// <summary>
        /// Créer un DelegateCommand pour l'accès à l'espace e-Facture
        /// </summary>
        /// <param name="commandOwnerType">Type propriétaire de la commande</param>
        public static DelegateCommand CreerDelegateCommandAccesEFacture(Type commandOwnerType)
        {
            return new DelegateCommand("EFactureAccesCommand", commandOwnerType, AccesEFactureCommandExecuted);
        }

        /// <summary>
        /// Ouvre l'espace e-Facture dans le navigateur par défaut de l'utilisateur.
        /// </summary>
        private static void AccesEFactureCommandExecuted(object parameter)
        {
            Process.Start(new ProcessStartInfo
            {
                FileName = UrlEspaceEFacture,
                UseShellExecute = true
            });
        }
    }
}
