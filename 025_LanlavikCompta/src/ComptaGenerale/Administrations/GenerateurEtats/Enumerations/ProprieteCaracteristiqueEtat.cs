/*
 * Names the characteristics of a state, with implicit values 0 to 29 in declaration order.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations
{
    /// <summary>
    /// Caractéristiques d'un état.
    /// </summary>
    public enum ProprieteCaracteristiqueEtat
    {
        EstActif,
        EstUtilisableCollaboratif,
        EstUtilisableCompta,
        EstUtiliserLibellesParticuliers,
        Image1,
        Image2,
        DroitModule,
        FichierAide,
        Millesime,
        NbAnnees,
        FormeBasDoc,
        FormeHautDoc,
        LibelleSommaire,
        AidePaysage,
        Bandeau,
        Pied,
        DescriptionGlobaleCedx,
        DimensionCX,
        /// <summary>
        /// DonneeImpl is 18 here but 19 in ProprieteGenerationEtat, so members of the two enums
        /// must not be compared by number.
        /// </summary>
        DonneeImpl,
        LigneEnTeteFormeCourrier,
        LigneEnTeteFormeletter,
        NumeroAifCedx,
        NumeroDeclarationCedx,
        NumeroDossierCedx,
        NumeroEtablissementCedx,
        Titre1,
        /// <summary>
        /// The eCategorie_ members come last; inserting a member above them changes their values.
        /// </summary>
        eCategorie_Bas_Haut_Doc,
        eCategorie_Etat,
        eCategorie_TraitementParticulier,
        eCategorie_Utilisateur
    }
}
