using System;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Demande de confirmation de l'envoi d'un dossier original détenu par un autre poste ; l'envoi
    /// n'a lieu que si un abonné le permet par <see cref="AutoriseEnvoi"/>.
    /// </summary>
    public class ConfirmationEnvoiEventArgs : EventArgs
    {
        /// <summary>
        /// Préférences du poste qui envoie le dossier.
        /// </summary>
        public CO_PrefTransfPS PosteEmetteur { get; set; }

        /// <summary>
        /// Poste qui détient le dossier.
        /// </summary>
        public CaracteristiquesServeur PosteDetenteur { get; set; }

        /// <summary>
        /// Message de confirmation à présenter.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Code du dossier à envoyer.
        /// </summary>
        public string CodeDossier { get; set; }

        /// <summary>
        /// Indique si l'envoi est autorisé.
        /// </summary>
        public bool AutoriseEnvoi { get; set; }
    }
}
