namespace Lanlavik.Data
{
    /// <summary>
    /// Jokers des modèles de chemins de fichiers, remplacés par les valeurs du dossier, de l'exercice, de la période,
    /// de l'état et de l'utilisateur, remplacés dans l'ordre de l'énumération : l'année seule (Y) vient après
    /// les jokers plus longs qui commencent comme elle (YM, YMD).
    /// </summary>
    public enum TypeJokerCheminFichier
    {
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

        CodeUtilisateurCourant,

        DateDebutExoY,

        DateFinExoY,

        DateDebutPeriodeY,

        DateFinPeriodeY
    }
}
