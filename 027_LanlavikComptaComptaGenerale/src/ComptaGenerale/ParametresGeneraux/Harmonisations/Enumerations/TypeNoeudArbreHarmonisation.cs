using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Enumerations
{
    /// <summary>
    /// Ensemble des noeuds de l'arborecence des harmonisations. 
    /// </summary>
    [EnumDescription("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations")]
    public enum TypeNoeudArbreHarmonisation
    {
        /// <summary>
        /// Le noeud correspond à l'arborescence des caractéristiques à remplir pour la synchro. 
        /// </summary>
        [EnumValueDescription("Caracteristiques", 0)]
        Caracteristiques = 0,
        /// <summary>
        /// Le noeud correspond à l'arborescence des tables de correspondances. 
        /// </summary>
        [EnumValueDescription("TablesCorrespondances", 1)]
        TablesCorrespondances = 1,
        /// <summary>
        /// Le noeud correspond à l'arborescence des correspondances de compte. 
        /// </summary>
        [EnumValueDescription("CorrespondancesCompte", 2)]
        CorrespondancesCompte = 2,
        /// <summary>
        /// Le noeud correspond à l'arborescence des correspondances de journaux. 
        /// </summary>
        [EnumValueDescription("CorrespondancesJournaux", 3)]
        CorrespondancesJournaux = 3,
        /// <summary>
        /// Le noeud correspond à l'arborescence des correspondances de TVA. 
        /// </summary>
        [EnumValueDescription("CorrespondancesCodesTVA", 4)]
        CorrespondancesCodesTVA = 4,
        /// <summary>
        /// Le noeud correspond à l'arborescence des correspondances quantité analytique. 
        /// </summary>
        [EnumValueDescription("CorrespondancesQuantitesAna", 5)]
        CorrespondancesQuantitesAna = 5,
        /// <summary>
        ///  Le noeud correspond à l'arborescence des correspondances activité analytique. 
        /// </summary>
        [EnumValueDescription("CorrespondancesActivtesAna", 6)]
        CorrespondancesActivtesAna = 6,
        /// <summary>
        /// Le noeud correspond à l'arborescence des dossiers à traiter. 
        /// </summary>
        [EnumValueDescription("DossiersATraiter", 7)]
        DossiersATraiter = 7
    }
}
