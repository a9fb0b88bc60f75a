namespace Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations
{
    /// <summary>
    /// Le résultat de l'opération de clôture.
    /// </summary>
    public enum ResultatCloture
    {
        /// <summary>
        /// Opération effectué avec succès.
        /// </summary>
        Succes = 0,

        /// <summary>
        /// Erreur liée au traitement de l'opération, l'opération échoue après des traitements.
        /// </summary>
        ErreurTraitement,

        /// <summary>
        /// Erreur liée aux pré-réquis de l'opération, l'opération échoue avant tous traitements.
        /// </summary>
        ErreurAvantTraitement,

        /// <summary>
        /// L'utilisateur annule l'opération.
        /// </summary>
        Annulation,

        /// <summary>
        /// L'opération réussit avec des avertissements.
        /// </summary>
        SuccesAvecAvertissement,

        /// <summary>
        /// Clôture effectuée avec création de la PFD
        /// </summary>
        PfdCreee,

        /// <summary>
        /// Clôture effectuée
        /// </summary>
        ClotureEffectuee
    }
}
