/*MOU-Entete-Debut*/
using System;
/*MOU-Entete-Fin*/
/*MOU-Namespace-Debut*/
namespace CO.Res.Unlocalized.Moulinette
/*MOU-Namespace-Fin*/
{
    /*MOU-ClasseOuInterface-Debut*/
    /// <summary>
    /// Fonctions de la lignée 1661 de COMPTA qui permett(ent/ra) de retrouver les versions attendues
    /// par les composants au moment du démarrage de l'application
    /// </summary>
    /// <remarks>
    /// L'appel aux fonctions de cette classe est soumis à code généré,
    /// les composants référencés doivent enregistrer ce qui correspond à leur version
    /// </remarks>
    /// <remarks>
    /// N'hésitez pas à faire une recherche de ces constantes sur les 2 solutions dans visual studio pour
    /// voir comment elles sont utilisées  
    /// </remarks>
    public static class VersionsMigrationBddV1661
    {
        #region Valeurs des versions minimum attendus

        /// <summary>
        /// The pdf_commun minimum, 16.61.4, is higher than CO's, 16.61.3.
        /// </summary>
        private const string _CO_COMMUNVersionAttendueString = "16.61.004";
        private const string _COVersionAttendueString = "16.61.003";
        private const string _CO_GEN_PDXVersionAttendueString = "13.99.001";
        /// <summary>
        /// "16.61.001" parses as 16.61.1.
        /// </summary>
        private const string _COPROFIVersionAttendueString = "16.61.001";
        private const string _CO_COLLABORATIFVersionAttendueString = "13.99.018";
        /// <summary>
        /// Version de référence, permettant d'identifier le pdf_commun 1661 permettant de savoir si on est en version 1661
        /// NB Cela correspond aussi à la version minimale.
        /// </summary>
        private const string _VersionMinimumReferenceString = "16.61.000";


        #endregion


        #region Cache
        /// <summary>
        /// The caches are lazy and are filled on first read.
        /// </summary>
        private static Version _coCommunVersionAttendue;
        private static Version _coVersionAttendue;
        private static Version _coGenPdxVersionAttendue;
        private static Version _coCollaboratifVersionAttendue;
        private static Version _coProfiVersionAttendue;
        private static Version _versionMinimumReference;
        #endregion


        #region Propriétés permettant de récupérer les versions

        /// <summary>
        /// Version attendue pour le pdf_commun
        /// </summary>
        public static Version CO_COMMUNVersionAttendue => _coCommunVersionAttendue 
            ?? (_coCommunVersionAttendue = new Version(_CO_COMMUNVersionAttendueString));
        
        
        /// <summary>
        /// Version attendue pour le CO
        /// </summary>
        public static Version COVersionAttendue => _coVersionAttendue
            ?? (_coVersionAttendue = new Version(_COVersionAttendueString));
        
        
        /// <summary>
        /// Version attendue pour le pdf_contexte
        /// </summary>
        public static Version CO_PDXVersionAttendue => VersionsMigrationBddV1380.CO_PDXVersionAttendue;

        /// <summary>
        /// Version attendue pour pdf_contexte_generique
        /// </summary>
        public static Version CO_GEN_PDXVersionAttendue => _coGenPdxVersionAttendue
            ?? (_coGenPdxVersionAttendue = new Version(_CO_GEN_PDXVersionAttendueString));


        /// <summary>
        /// Version attendue pour le projet collaboratif
        /// </summary>
        public static Version CO_COLLABORATIFVersionAttendue => _coCollaboratifVersionAttendue
            ?? (_coCollaboratifVersionAttendue = new Version(_CO_COLLABORATIFVersionAttendueString));

        /// <summary>
        /// Version attendue pour p6profi
        /// </summary>
        public static Version COPROFIVersionAttendue => _coProfiVersionAttendue
            ?? (_coProfiVersionAttendue = new Version(_COPROFIVersionAttendueString));


        /// <summary>
        /// Version de référence, permettant d'identifier le pdf_commun en 16.61.0 (donc de savoir si on est en version 16.61)
        /// NB Cela correspond aussi à la version minimale.
        /// </summary>
        public static Version VersionMinimumReference => _versionMinimumReference
            ?? (_versionMinimumReference = new Version(_VersionMinimumReferenceString));



        #endregion
    }
    /*MOU-ClasseOuInterface-Fin*/
}
