/*MOU-Entete-Debut*/
using System;
/*MOU-Entete-Fin*/
/*MOU-Namespace-Debut*/
namespace CO.Res.Unlocalized.Moulinette
/*MOU-Namespace-Fin*/
{
    /*MOU-ClasseOuInterface-Debut*/
    /// <summary>
    /// Fonctions de la lignée 1301 de COMPTA qui permett(ent/ra) de retrouver les versions attendues
    /// par les composants au moment du démarrage de l'application
    /// </summary>
    /// <remarks>
    /// L'appel aux fonctions de cette classe est soumis à code généré,
    /// les composants référencés doivent enregistrer ce qui correspond à leur version
    /// </remarks>
    public static class VersionsMigrationBddV1301
    {
        #region Valeurs des versions minimum attendus

        /// <summary>
        /// "13.00.901" parses as 13.0.901, with major 13, minor 0 and build 901.
        /// </summary>
        private const string _CO_COMMUNVersionAttendueString = "13.00.901";
        private const string _COVersionAttendueString = "13.00.909";
        /// <summary>
        /// The pdf_contexte and pdf_contexte_generique minimums repeat the 1300 values as literals,
        /// not by reference to that class.
        /// </summary>
        private const string _CO_PDXVersionAttendueString = "12.99.069";
        private const string _CO_GEN_PDXVersionAttendueString = "12.99.058";
        private const string _COPROFIVersionAttendueString = "13.00.902";

        #endregion

        #region Cache des versions attendues
        /// <summary>
        /// The caches start as null and are filled lazily by the getters below.
        /// </summary>
        private static Version _coCommunVersionAttendue;
        private static Version _coVersionAttendue;
        private static Version _coPdxVersionAttendue;
        private static Version _coGenPdxVersionAttendue;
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
                // The check has no lock. A duplicate parse under concurrency produces an equal
                // value.
                if (_coCommunVersionAttendue == null)
                {
                    // A malformed string surfaces here as FormatException, on first access only.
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
                    // "13.00.909" becomes 13.0.909. It is greater than 13.0.901 only because the
                    // build is compared numerically.
                    _coVersionAttendue = new Version(_COVersionAttendueString);
                }
                return _coVersionAttendue;
            }
        }
        
        /// <summary>
        /// Version attendue pour le pdf_contexte
        /// </summary>
        public static Version CO_PDXVersionAttendue
        {
            get
            {
                if (_coPdxVersionAttendue == null)
                {
                    // The value is identical to VersionsMigrationBddV1300, but parsed into a
                    // separate instance.
                    _coPdxVersionAttendue = new Version(_CO_PDXVersionAttendueString);
                }
                return _coPdxVersionAttendue;
            }
        }
        
        /// <summary>
        /// Version attendue pour le pdf_contexte_generique
        /// </summary>
        public static Version CO_GEN_PDXVersionAttendue
        {
            get
            {
                if (_coGenPdxVersionAttendue == null)
                {
                    _coGenPdxVersionAttendue = new Version(_CO_GEN_PDXVersionAttendueString);
                }
                return _coGenPdxVersionAttendue;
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
