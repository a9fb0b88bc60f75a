/*MOU-Entete-Debut*/
using System;
/*MOU-Entete-Fin*/
/*MOU-Namespace-Debut*/
namespace CO.Res.Unlocalized.Moulinette
/*MOU-Namespace-Fin*/
{
    /*MOU-ClasseOuInterface-Debut*/
    /// <summary>
    /// Fonctions de la lignée 1400 de COMPTA qui permett(ent/ra) de retrouver les versions attendues
    /// par les composants au moment du démarrage de l'application
    /// </summary>
    /// <remarks>
    /// L'appel aux fonctions de cette classe est soumis à code généré,
    /// les composants référencés doivent enregistrer ce qui correspond à leur version
    /// </remarks>
    public static class VersionsMigrationBddV1400
    {
        #region Valeurs des versions minimum attendus

        /// <summary>
        /// "13.99.054" parses as 13.99.54.
        /// </summary>
        private const string _CO_COMMUNVersionAttendueString = "13.99.054";
        private const string _COVersionAttendueString = "13.99.069";
        /// <summary>
        /// From this line on, pdf_contexte_generique has its own value again, 13.99.1, instead of
        /// delegating.
        /// </summary>
        private const string _CO_GEN_PDXVersionAttendueString = "13.99.001";
        private const string _COPROFIVersionAttendueString = "13.99.070";
        /// <summary>
        /// V1500, V1561, V1651 and V1661 repeat this same "13.99.018" literal.
        /// </summary>
        private const string _CO_COLLABORATIFVersionAttendueString = "13.99.018";

        #endregion

        #region Cache des versions attendues
        /// <summary>
        /// No cache for pdf_contexte is kept here, because that property delegates.
        /// </summary>
        private static Version _coCommunVersionAttendue;
        private static Version _coVersionAttendue;
        private static Version _coGenPdxVersionAttendue;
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
                // The check has no lock. A duplicate parse is possible but yields an equal
                // Version.
                if (_coCommunVersionAttendue == null)
                {
                    // A bad string throws FormatException on first access.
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
                    // The same literal appears in V1500, V1561, V1651 and V1661, each with its own
                    // cached instance.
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
                    _coProfiVersionAttendue = new Version(_COPROFIVersionAttendueString);
                }
                return _coProfiVersionAttendue;
            }
        }


        #endregion
    }
    /*MOU-ClasseOuInterface-Fin*/
}
