namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    /// <summary>
    /// Codes d'erreur renvoyés par le service web CynebexFact lors de l'identification.
    /// </summary>
    public enum ErreurCynebexFact
    {
        /// <summary>
        /// L'identifiant de connexion n'est pas renseigné.
        /// </summary>
        LoginObligatoire,

        /// <summary>
        /// Le mot de passe n'est pas renseigné.
        /// </summary>
        MotDePasseObligatoire,

        /// <summary>
        /// L'identifiant ou le mot de passe est incorrect.
        /// </summary>
        LoginOuMotDePasseIncorrect,

        /// <summary>
        /// Le numéro de dossier n'est pas référencé sur le service.
        /// </summary>
        NumeroDossierNonReference
    }
}
