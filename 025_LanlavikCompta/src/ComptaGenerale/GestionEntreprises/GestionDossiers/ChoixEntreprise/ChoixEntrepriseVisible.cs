namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
    using global::Lanlavik.Data;

    /// <summary>
    /// Visibilité des dossiers dans le choix entreprise.
    /// </summary>
    [EnumDescription("ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseVisible")]
    public enum ChoixEntrepriseVisible
    {
        /// <summary>
        /// Mes dossiers.
        /// </summary>  
        [EnumValueDescription("MesDossiers")]
        MesDossiers,

        /// <summary>
        /// Mon groupe.
        /// </summary>
        [EnumValueDescription("MonGroupe")]
        MonGroupe,

        /// <summary>
        /// Mon site.
        /// </summary>
        [EnumValueDescription("MonSite")]
        MonSite,

        /// <summary>
        /// Mon secteur.
        /// </summary>
        [EnumValueDescription("MonSecteur")]
        MonSecteur,

        /// <summary>
        /// Tous les dossiers.
        /// </summary>
        [EnumValueDescription("TousDossiers")]
        TousDossier,
    }
}
