/*MOU-Entete-Debut*/
using System;
/*MOU-Entete-Fin*/
/*MOU-Namespace-Debut*/
namespace CO.Res.Unlocalized.Moulinette
/*MOU-Namespace-Fin*/
{
    /*MOU-ClasseOuInterface-Debut*/
    /// <summary>
    /// Fonctions de la lignée 1500 de COMPTA qui permett(ent/ra) de retrouver les versions attendues
    /// par les composants au moment du démarrage de l'application
    /// </summary>
    /// <remarks>
    /// L'appel aux fonctions de cette classe est soumis à code généré,
    /// les composants référencés doivent enregistrer ce qui correspond à leur version
    /// </remarks>
    public static class VersionsMigrationBddV1500
    {
        #region Valeurs des versions minimum attendus

        /// <summary>
        /// System.Version parses these strings and drops the leading zeros: "15.04.000" becomes
        /// 15.4.0, with Revision left at -1.
        /// </summary>
        private const string _CO_COMMUNVersionAttendueString = "15.04.000";
        private const string _COVersionAttendueString = "15.07.000";
        /// <summary>
        /// This value is the same as the pdf_contexte_generique minimum in line 1400, and the
        /// collaboratif value below matches it too.
        /// </summary>
        private const string _CO_GEN_PDXVersionAttendueString = "13.99.001";
        private const string _COPROFIVersionAttendueString = "15.01.000";
        private const string _CO_COLLABORATIFVersionAttendueString = "13.99.018";
        /// <summary>
        /// Version de référence, permettant d'identifier le pdf_commun 1500 (permettant de savoir si on est en version 1500)
        /// </summary>
        private const string _VersionMinimumRefenceString = "15.00.000";

        #endregion

        #region Cache des versions attendues
        /// <summary>
        /// These fields stay null until first read. Each property parses its string once and
        /// returns that same instance afterwards.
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
        public static Version CO_COMMUNVersionAttendue
        {
            get
            {
                // The null check has no lock. Two threads can each build a Version, but the values
                // are equal, so comparisons give the same result.
                if (_coCommunVersionAttendue == null)
                {
                    // A malformed constant would throw FormatException here on first access, not
                    // when the class loads.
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

        /// <summary>
        /// Version de référence, permettant d'identifier le pdf_commun 1500 (permettant de savoir si on est en version 1500)
        /// </summary>
        public static Version VersionMinimumReference
        {
            get
            {
                if (_versionMinimumReference == null)
                {
                    // Version(15, 0, 0): a component at 15.0.0 or above compares as at least this
                    // reference.
                    _versionMinimumReference = new Version(_VersionMinimumRefenceString);
                }
                return _versionMinimumReference;
            }
        }

        #endregion
    }
    /*MOU-ClasseOuInterface-Fin*/
}
