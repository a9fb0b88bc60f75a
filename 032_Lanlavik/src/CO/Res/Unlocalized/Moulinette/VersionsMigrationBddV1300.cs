/*MOU-Entete-Debut*/
using System;
/*MOU-Entete-Fin*/
/*MOU-Namespace-Debut*/
namespace CO.Res.Unlocalized.Moulinette
/*MOU-Namespace-Fin*/
{
    /*MOU-ClasseOuInterface-Debut*/
    /// <summary>
    /// Fonctions de la lignée 1300 de COMPTA qui permett(ent/ra) de retrouver les versions attendues
    /// par les composants au moment du démarrage de l'application
    /// </summary>
    /// <remarks>
    /// L'appel aux fonctions de cette classe est soumis à code généré,
    /// les composants référencés doivent enregistrer ce qui correspond à leur version
    /// </remarks>
    public static class VersionsMigrationBddV1300
    {
        #region Valeurs des versions minimum attendus

        /// <summary>
        /// The minimums here use minor 99 under major 12, e.g. "12.99.090" parses as 12.99.90.
        /// </summary>
        private const string _CO_COMMUNVersionAttendueString = "12.99.090";
        private const string _COVersionAttendueString = "12.99.099";
        private const string _CO_PDXVersionAttendueString = "12.99.069";
        private const string _CO_GEN_PDXVersionAttendueString = "12.99.058";
        private const string _COPROFIVersionAttendueString = "12.99.070";

        #endregion

        #region Cache des versions attendues
        /// <summary>
        /// Each cache is filled by its getter on first read and is never reset.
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
                // The check has no lock. A parallel first read creates an equal Version, so
                // results do not change.
                if (_coCommunVersionAttendue == null)
                {
                    // A constant that cannot be parsed throws FormatException on first read.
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
                    // "12.99.099" becomes 12.99.99. Version compares numbers, so 12.99.99 is below
                    // 12.99.100.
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
                    // The same "12.99.069" is used by line 1301.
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
                    // This "12.99.058" is shared by lines 1300, 1301, 1310 and 1350.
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
