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

        /// <summary>
        /// Aucune visibilité choisie.
        /// </summary>
        [EnumValueDescription("Aucune")]
        Aucune,

        /// <summary>
        /// Entreprises en création.
        /// </summary>
        [EnumValueDescription("VoirEntrepriseEnCreation")]
        VoirEntrepriseEnCreation,

        /// <summary>
        /// Entreprises créées.
        /// </summary>
        [EnumValueDescription("VoirEntreprisesCreees")]
        VoirEntreprisesCreees,

        /// <summary>
        /// Entreprises en création et créées.
        /// </summary>
        [EnumValueDescription("VoirEntreprisesEnCreationEtCreees")]
        VoirEntreprisesEnCreationEtCreees,

        /// <summary>
        /// Uniquement les entreprises en création.
        /// </summary>
        [EnumValueDescription("VoirUniquementEntreprisesEnCreation")]
        VoirUniquementEntreprisesEnCreation,

        /// <summary>
        /// Dossiers ZZ
        /// </summary>
        DossierZZ,
        /// <summary>
        /// Dossiers non masqués.
        /// </summary>
        [EnumValueDescription("DossierNonMasquee")]
        DossierNonMasquee,
        /// <summary>
        /// Toutes les entreprises.
        /// </summary>
        [EnumValueDescription("ToutesEntreprises")]
        ToutesEntreprises,
        /// <summary>
        /// Tous les dossiers, masqués compris.
        /// </summary>
        [EnumValueDescription("IncludeAll")]
        IncludeAll,

        /// <summary>
        /// Entreprises actives
        /// </summary>
        EntreprisesActives,
    }
}
