/*MOU-Entete-Debut*/
using System;
/*MOU-Entete-Fin*/
/*MOU-Namespace-Debut*/
namespace CO.Res.Unlocalized.Moulinette
/*MOU-Namespace-Fin*/
{
    /*MOU-ClasseOuInterface-Debut*/
    /// <summary>
    /// Fonctions de la lignée 1561 de COMPTA qui permett(ent/ra) de retrouver les versions attendues
    /// par les composants au moment du démarrage de l'application
    /// </summary>
    /// <remarks>
    /// L'appel aux fonctions de cette classe est soumis à code généré,
    /// les composants référencés doivent enregistrer ce qui correspond à leur version
    /// </remarks>
    public static class VersionsMigrationBddV1561
    {
        #region Valeurs des versions minimum attendus

        /// <summary>
        /// Version minimale nécessaire pour pdf_commun 1561
        /// </summary>
        private const string _CO_COMMUNVersionAttendueString = "15.65.000";
        /// <summary>
        /// Version minimale nécessaire pour co 1561
        /// </summary>
        private const string _COVersionAttendueString = "15.69.000";
        /// <summary>
        /// Version minimale nécessaire pour pdf_context_generique 1561
        /// </summary>
        private const string _CO_GEN_PDXVersionAttendueString = "13.99.001";
        /// <summary>
        /// Version minimale nécessaire pour p6profi 1561
        /// </summary>
        private const string _COPROFIVersionAttendueString = "15.61.000";
        /// <summary>
        /// Version minimale nécessaire pour co_collab 1561
        /// </summary>
        private const string _CO_COLLABORATIFVersionAttendueString = "13.99.018";
        /// <summary>
        /// Version de référence, permettant d'identifier le pdf_commun 1561 (permettant de savoir si on est en version 1561)
        /// </summary>
        private const string _VersionMinimumRefenceString = "15.61.000";

        #endregion

        #region Cache des versions attendues
        /// <summary>
        /// These caches are lazy and stay null until the matching property is first read.
        /// </summary>
        private static Version _coCommunVersionAttendue;
        private static Version _coVersionAttendue;
        private static Version _coGenPdxVersionAttendue;
        private static Version _coCollaboratifVersionAttendue;
        private static Version _coProfiVersionAttendue;
        /// <summary>
        /// This cache holds the reference Version that identifies the 1561 line.
        /// </summary>
        private static Version _versionMinimumReference;
        #endregion

        #region Propriétés permettant de récupérer les versions

        /// <summary>
        /// Version attendue pour le pdf_commun
        /// </summary>
        public static Version CO_COMMUNVersionAttendue
        {
            get
            {
                // The check has no lock. Concurrent first reads parse twice into equal values.
                if (_coCommunVersionAttendue == null)
                {
                    // "15.65.000" parses as 15.65.0. A malformed constant throws FormatException
                    // at this point.
                    _coCommunVersionAttendue = new Version(_CO_COMMUNVersionAttendueString);
                }
                return _coCommunVersionAttendue;
            }
        }
        
        /// <summary>
        /// Version attendue pour le CO
        /// </summary>
        public static Version COVersionAttendue
        {
            get
            {
                if (_coVersionAttendue == null)
                {
                    // "15.69.000" becomes 15.69.0, the highest minimum in this class.
                    _coVersionAttendue = new Version(_COVersionAttendueString);
                }
                return _coVersionAttendue;
            }
        }
        
        /// <summary>
        /// Version attendue pour le pdf_contexte
        /// </summary>
        public static Version CO_PDXVersionAttendue => VersionsMigrationBddV1380.CO_PDXVersionAttendue;


        /// <summary>
        /// Version attendue pour le pdf_contexte_generique
        /// </summary>
        public static Version CO_GEN_PDXVersionAttendue
        {
            get
            {
                if (_coGenPdxVersionAttendue == null)
                {
                    // This is unchanged from V1400 and V1500: 13.99.1.
                    _coGenPdxVersionAttendue = new Version(_CO_GEN_PDXVersionAttendueString);
                }
                return _coGenPdxVersionAttendue;
            }
        }

        /// <summary>
        /// Version attendue pour le projet collaboratif
        /// </summary>
        public static Version CO_COLLABORATIFVersionAttendue
        {
            get
            {
                if (_coCollaboratifVersionAttendue == null)
                {
                    _coCollaboratifVersionAttendue = new Version(_CO_COLLABORATIFVersionAttendueString);
                }
                return _coCollaboratifVersionAttendue;
            }
        }

        /// <summary>
        /// Version attendue pour p6profi
        /// </summary>
        public static Version COPROFIVersionAttendue
        {
            get
            {
                if (_coProfiVersionAttendue == null)
                {
                    // "15.61.000" is equal to the reference version below. V1651 also reuses this
                    // value.
                    _coProfiVersionAttendue = new Version(_COPROFIVersionAttendueString);
                }
                return _coProfiVersionAttendue;
            }
        }
        
        /// <summary>
        /// Version de référence, permettant d'identifier le pdf_commun 1561 (permettant de savoir si on est en version 1561)
        /// </summary>
        public static Version VersionMinimumReference
        {
            get
            {
                // The check has no lock. Concurrent first reads produce equal Versions.
                if (_versionMinimumReference == null)
                {
                    // This parses to 15.61.0. A component at 15.61.0 or above compares as at least
                    // this reference.
                    _versionMinimumReference = new Version(_VersionMinimumRefenceString);
                }
                return _versionMinimumReference;
            }
        }

        #endregion
    }
    /*MOU-ClasseOuInterface-Fin*/
}
