using System;
using System.Windows;
using System.Windows.Input;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Progiciel.Licence;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ModePartenaire
{
    /// <summary>
    /// Classe statique utilitaire pour la gestion des licences partenaires
    /// </summary>
    public static class AdminModePartenaireHelper
    {
        /// <summary>
        /// Créer la commande delegate : MiseAJourLicencePartenaireCommand
        /// </summary>
        /// <param name="commandOwnerType">Le type du command owner</param>
        /// <returns>Une nouvelle DelegateCommand</returns>
        public static ICommand CreerDelegateCommandMiseAJourLicencePartenaire(Type commandOwnerType)
        {
            // The command is registered under this name for commandOwnerType, and the handler
            // ignores the parameter passed to the command, so it behaves the same from any
            // binding.
            return new DelegateCommand(
                "MiseAJourLicencePartenaireCommand",
                commandOwnerType,
                MiseAJourLicencePartenaireExecuted);
        }

        /// <summary>
        /// Éxécution de la commande : MiseAJourLicencePartenaireCommand
        /// </summary>
        /// <param name="obj">Element transmis à la commande</param> 
        private static void MiseAJourLicencePartenaireExecuted(object? obj)
        {
            // Initialisation
            InstalledLicenceBase installedLicence = (InstalledLicenceBase)ClientContext.Current.InstalledLicence!;

            // Mise à jour des licences partenaires
            PartnersLicencesHelper.Update(
                installedLicence.ProviderClientId,
                installedLicence.ApplicationName,
                ClientContext.Current.DomainId,
                out BusinessResult resultat);

            // Traitement de la réussite ou de l'échec de la mise à jour
            if (resultat.HasViolations())
            {
                // Affichage des messages d'erreurs
                UIBusinessResultHelper.ShowViolations(resultat, false);
            }
            else
            {
                // Affichage du message de réussite
                DialogBox.ShowInformation("ComptaGenerale.Administrations.Licence.Messages.MiseAJourLicencePartenaire");
            }
        }
    }
}
