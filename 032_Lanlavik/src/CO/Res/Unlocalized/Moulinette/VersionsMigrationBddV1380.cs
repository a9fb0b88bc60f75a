/*MOU-Entete-Debut*/
using System;
/*MOU-Entete-Fin*/
/*MOU-Namespace-Debut*/
namespace CO.Res.Unlocalized.Moulinette
/*MOU-Namespace-Fin*/
{
    /*MOU-ClasseOuInterface-Debut*/
    /// <summary>
    /// Fonctions de la lignée 1380 de COMPTA qui permett(ent/ra) de retrouver les versions attendues
    /// par les composants au moment du démarrage de l'application
    /// </summary>
    /// <remarks>
    /// L'appel aux fonctions de cette classe est soumis à code généré,
    /// les composants référencés doivent enregistrer ce qui correspond à leur version
    /// </remarks>
    public static class VersionsMigrationBddV1380
    {
        #region Valeurs des versions minimum attendus

        /// <summary>
        /// "13.79.025" parses as 13.79.25.
        /// </summary>
        private const string _CO_COMMUNVersionAttendueString = "13.79.025";
        private const string _COVersionAttendueString = "13.79.032";
        /// <summary>
        /// The p6profi minimum, 13.79.4, is compared by build number, so 13.79.4 is lower than
        /// 13.79.10.
        /// </summary>
        private const string _COPROFIVersionAttendueString = "13.79.004";
        private const string _CO_COLLABORATIFVersionAttendueString = "13.79.003";

        #endregion

        #region Cache des versions attendues
        /// <summary>
        /// There is no pdf_contexte cache. That value is read through V1361, and from there V1360.
        /// </summary>
        private static Version _coCommunVersionAttendue;
        private static Version _coVersionAttendue;
        private static Version _coCollaboratifVersionAttendue;
        private static Version _coProfiVersionAttendue;
        #endregion

        #region Propriétés permettant de récupérer les versions

        /// <summary>
        /// Version attendue pour le pdf_commun
        /// </summary>
        public static Version CO_COMMUNVersionAttendue
        {
            get
            {
                // The check has no lock. A duplicate concurrent parse yields an equal value.
                if (_coCommunVersionAttendue == null)
                {
                    // A malformed constant throws FormatException on first access.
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
                    _coVersionAttendue = new Version(_COVersionAttendueString);
                }
                return _coVersionAttendue;
            }
        }

        /// <summary>
        /// Version attendue pour le pdf_contexte
        /// </summary>
        public static Version CO_PDXVersionAttendue => VersionsMigrationBddV1361.CO_PDXVersionAttendue;

        /// <summary>
        /// Version attendue pour le pdf_contexte_generique
        /// </summary>
        public static Version CO_GEN_PDXVersionAttendue => VersionsMigrationBddV1361.CO_GEN_PDXVersionAttendue;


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
                    _coProfiVersionAttendue = new Version(_COPROFIVersionAttendueString);
                }
                return _coProfiVersionAttendue;
            }
        }
        
        

        #endregion
    }
    /*MOU-ClasseOuInterface-Fin*/
}
