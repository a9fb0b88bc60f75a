namespace Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Paramètres d'un envoi de mises à jour vers un serveur.
    /// </summary>
    public class TransfPSParametreEnvoieMaJ : TransfPSParametreActionMaJ
    {
        /// <summary>
        /// Nom du serveur destinataire des mises à jour.
        /// </summary>
        public string NomServeurDestination { get; set; }
    }
}
