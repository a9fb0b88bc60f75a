/*MOU-Entete-Debut*/
using System;
/*MOU-Entete-Fin*/
/*MOU-Namespace-Debut*/
namespace CO.Res.Unlocalized.Moulinette
/*MOU-Namespace-Fin*/
{
    /*MOU-ClasseOuInterface-Debut*/
    /// <summary>
    /// Fonctions de la lignée 1651 de COMPTA qui permett(ent/ra) de retrouver les versions attendues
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
    public static class VersionsMigrationBddV1651
    {
        #region Valeurs des versions minimum attendus

        /// <summary>
        /// "16.51.002" parses as 16.51.2.
        /// </summary>
        private const string _CO_COMMUNVersionAttendueString = "16.51.002";
        private const string _COVersionAttendueString = "16.51.005";
        private const string _CO_GEN_PDXVersionAttendueString = "13.99.001";
        /// <summary>
        /// The p6profi minimum stays at 15.61.0, the same as V1561, not a 16.51 value.
        /// </summary>
        private const string _COPROFIVersionAttendueString = "15.61.000";
        private const string _CO_COLLABORATIFVersionAttendueString = "13.99.018";
        /// <summary>
        /// Version de référence, permettant d'identifier le pdf_commun 1651 permettant de savoir si on est en version 1651
        /// NB Cela correspond aussi à la version minimale.
        /// </summary>
        private const string _VersionMinimumReferenceString = "16.51.000";


        #endregion

        #region Cache
        /// <summary>
        /// The caches are filled through ??= style getters below on first read and are never reset.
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
        /// Version de référence, permettant d'identifier le pdf_commun en 16.51.0 (donc de savoir si on est en version 16.51)
        /// NB Cela correspond aussi à la version minimale.
        /// </summary>
        public static Version VersionMinimumReference => _versionMinimumReference
            ?? (_versionMinimumReference = new Version(_VersionMinimumReferenceString));



        #endregion
    }
    /*MOU-ClasseOuInterface-Fin*/
}
