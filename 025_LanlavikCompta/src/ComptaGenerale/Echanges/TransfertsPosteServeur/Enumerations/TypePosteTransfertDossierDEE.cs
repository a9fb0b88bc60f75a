namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Types de poste du transfert de dossier, tels que le poste courant les porte (<see cref="TypePoste"/>).
    /// </summary>
    public static class TypePosteTransfertDossierDEE
    {
        /// <summary>
        /// Poste de travail en réseau, qui envoie ses dossiers au serveur.
        /// </summary>
        public const TypePoste Reseau = TypePoste.Poste;
    }
}
