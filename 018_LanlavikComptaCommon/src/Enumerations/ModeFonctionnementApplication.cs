namespace Lanlavik.Compta.Common.Enumerations
{
    /// <summary>
    /// Liste des différents modes de fonctionnement possibles de l'application
    /// </summary>
    public enum ModeFonctionnementApplication
    {
        /// <summary>
        /// Mode non déterminé
        /// </summary>
        NonDefini = 0,

        /// <summary>
        /// Le mode est un mode Prestataire. Mode Assez différent.
        /// </summary>
        Prestataire = 1,

        /// <summary>
        /// Le mode est un mode Individuel.
        /// </summary>
        Individuel = 2,

        /// <summary>
        /// Le mode est un mode Partenaire
        /// </summary>
        Partenaire = 3,

        /// <summary>
        /// Le mode est un mode AF
        /// </summary>
        AF,

        /// <summary>
        /// Le mode est un mode Gestion commerciale
        /// </summary>
        GC,

        /// <summary>
        /// Le mode est un mode Collaboratif
        /// </summary>
        Collaboratif,

        /// <summary>
        /// Le mode est un mode Client collaboratif
        /// </summary>
        ClientCollaboratif,

        /// <summary>
        /// Le mode est un mode Comptabilité
        /// </summary>
        Comptabilite,

        /// <summary>
        /// Le mode est un mode FAH dégradé
        /// </summary>
        FAHDegrade,

        /// <summary>
        /// Le mode est un mode Localisation d'administration
        /// </summary>
        EtatLocalisationAdministration,

        /// <summary>
        /// Le mode est un mode Console
        /// </summary>
        Console
    }
}
