namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations
{
    /// <summary>
    /// Enumération CaractereCompletionCompte (valeurs nommées par le code).
    /// </summary>
    public enum CaractereCompletionCompte
    {
        Zero,
        Compte0,
        Aucun,
        Droite,
        Automatique,
        Avant00,
        CaractereNeuf,
        CaractereZero,
        Compte9,
        CompteZ,
        D,
        Numeric,
        Right,
        ZEROCOMPLETION,
        ZeroPourDevient,
        Alphabetic,
        Alphanumeric,
        Apres99TailleMax,
        CaractereBas,
        CaractereHaut,
        CompleterANeuf,
        CompleterAZero,
        Debut,
        Dernier,
        DroiteZeroGeneral,
        EnFonctionDuType,
        Est_Inf_A,
        NEUFCOMPLETION,
        NeufADroite,
        NeufZ,
        Premier,
        Z,
        ZCOMPLETION,
        ZeroADroite,
        nDemander,

        /// <summary>
        /// Fin d'intervalle : le compte est complété par des 9, comme <see cref="Compte9"/>.
        /// </summary>
        Fin = Compte9
    }
}
