namespace Lanlavik.Data
{
    /// <summary>
    /// Jokers des modèles de chemins de fichiers, remplacés par les valeurs du dossier, de l'exercice, de la période,
    /// de l'état et de l'utilisateur.
    /// </summary>
    public enum TypeJokerCheminFichier
    {
        DateDebutExoY,

        DateFinExoY,

        DateDebutPeriodeY,

        DateFinPeriodeY,

        CategorieRevenu,

        CodeEtat,

        ResponsableDossier,

        DateDebutExoYMD,

        DateFinExoYMD,

        DateDebutPeriodeYMD,

        DateFinPeriodeYMD,

        Destinataire,

        CodeDossier,

        DateFinExoYM,

        DateFinPeriodeYM,

        FormeJuridique,

        Groupe,

        DateDebutExoD,

        DateFinExoD,

        DateDebutPeriodeD,

        DateFinPeriodeD,

        NomDossier,

        LibEtat,

        Millesime,

        DateDebutExoM,

        DateFinExoM,

        DateDebutPeriodeM,

        DateFinPeriodeM,

        NumSiret,

        Site,

        CodeUtilisateurCourant
    }
}
