/*MOU-Entete-Debut*/
using System;
/*MOU-Entete-Fin*/
/*MOU-Namespace-Debut*/
namespace CO.Res.Unlocalized.Moulinette
/*MOU-Namespace-Fin*/
{
    /*MOU-ClasseOuInterface-Debut*/
    /// <summary>
    /// Fonctions de la lignée 1350 de COMPTA qui permett(ent/ra) de retrouver les versions attendues
    /// par les composants au moment du démarrage de l'application
    /// </summary>
    /// <remarks>
    /// L'appel aux fonctions de cette classe est soumis à code généré,
    /// les composants référencés doivent enregistrer ce qui correspond à leur version
    /// </remarks>
    public static class VersionsMigrationBddV1350
    {
        #region Valeurs des versions minimum attendus

        /// <summary>
        /// Here the CO minimum, 13.49.15, is lower than the pdf_commun one, 13.49.16.
        /// </summary>
        private const string _CO_COMMUNVersionAttendueString = "13.49.016";
        private const string _COVersionAttendueString = "13.49.015";
        /// <summary>
        /// "13.49.001" is reused by V1360, and through it by V1361, V1380 and the later lines.
        /// </summary>
        private const string _CO_PDXVersionAttendueString = "13.49.001";
        /// <summary>
        /// pdf_contexte_generique stays at "12.99.058", as in the earlier lines.
        /// </summary>
        private const string _CO_GEN_PDXVersionAttendueString = "12.99.058";
        private const string _COPROFIVersionAttendueString = "13.49.013";

        #endregion

        #region Cache des versions attendues
        /// <summary>
        /// These caches are lazy and stay null until the matching property is read.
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
                // The check has no lock. Racing first reads build equal Versions.
                if (_coCommunVersionAttendue == null)
                {
                    // A parse failure would throw FormatException here on first read.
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
                    // "13.49.015" becomes 13.49.15.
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
                    // A later line that delegates pdf_contexte ends up at V1360, not here,
                    // although the value is the same.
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
