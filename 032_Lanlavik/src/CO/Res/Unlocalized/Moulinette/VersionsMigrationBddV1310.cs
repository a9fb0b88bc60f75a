/*MOU-Entete-Debut*/
using System;
/*MOU-Entete-Fin*/
/*MOU-Namespace-Debut*/
namespace CO.Res.Unlocalized.Moulinette
/*MOU-Namespace-Fin*/
{
    /*MOU-ClasseOuInterface-Debut*/
    /// <summary>
    /// Fonctions de la lignée 1310 de COMPTA qui permett(ent/ra) de retrouver les versions attendues
    /// par les composants au moment du démarrage de l'application
    /// </summary>
    /// <remarks>
    /// L'appel aux fonctions de cette classe est soumis à code généré,
    /// les composants référencés doivent enregistrer ce qui correspond à leur version
    /// </remarks>
    public static class VersionsMigrationBddV1310
    {
        #region Valeurs des versions minimum attendus

        /// <summary>
        /// "13.09.038" parses as 13.9.38. Build is compared as a number, so 13.9.38 is greater than
        /// 13.9.4.
        /// </summary>
        private const string _CO_COMMUNVersionAttendueString = "13.09.038";
        private const string _COVersionAttendueString = "13.09.047";
        private const string _CO_PDXVersionAttendueString = "13.09.021";
        private const string _CO_GEN_PDXVersionAttendueString = "12.99.058";
        private const string _COPROFIVersionAttendueString = "13.09.006";

        #endregion

        #region Cache des versions attendues
        /// <summary>
        /// These caches are lazy: each stays null until its property is first read.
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
                // There is no lock, so concurrent first reads may each parse once. The values are
                // identical, so only object identity can differ.
                if (_coCommunVersionAttendue == null)
                {
                    // This is the first point where a bad constant would throw FormatException.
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
                    // "13.09.047" becomes 13.9.47. It is compared part by part: major, then minor,
                    // then build.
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
                    // This line keeps its own pdf_contexte value. Later lines refer back to V1360
                    // or V1380 instead.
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
                    // Lines 1300, 1301 and 1310 all use "12.99.058" for pdf_contexte_generique.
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
