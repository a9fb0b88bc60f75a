namespace Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Paramètres d'une réception de mises à jour depuis un serveur.
    /// </summary>
    public class TransfPSParametreReceptionMaJ : TransfPSParametreActionMaJ
    {
        /// <summary>
        /// Nom du serveur qui fournit les mises à jour, lorsque ce n'est pas le serveur du poste.
        /// </summary>
        public string NomServeurAutre { get; set; }
    }
}
