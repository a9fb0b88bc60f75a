/*MOU-Entete-Debut*/
using System;
/*MOU-Entete-Fin*/
/*MOU-Namespace-Debut*/
namespace CO.Res.Unlocalized.Moulinette
/*MOU-Namespace-Fin*/
{
    /*MOU-ClasseOuInterface-Debut*/
    /// <summary>
    /// Fonctions de la lignée 1360 de COMPTA qui permett(ent/ra) de retrouver les versions attendues
    /// par les composants au moment du démarrage de l'application
    /// </summary>
    /// <remarks>
    /// L'appel aux fonctions de cette classe est soumis à code généré,
    /// les composants référencés doivent enregistrer ce qui correspond à leur version
    /// </remarks>
    public static class VersionsMigrationBddV1360
    {
        #region Valeurs des versions minimum attendus

        /// <summary>
        /// "13.59.017" parses as 13.59.17.
        /// </summary>
        private const string _CO_COMMUNVersionAttendueString = "13.59.017";
        private const string _COVersionAttendueString = "13.59.022";
        /// <summary>
        /// V1361, V1380, V1383, V1400, V1500, V1561, V1651 and V1661 all resolve their pdf_contexte
        /// minimum to this value through delegation. Changing it changes all of them.
        /// </summary>
        private const string _CO_PDXVersionAttendueString = "13.49.001";
        /// <summary>
        /// V1361, V1380 and V1383 inherit this value through delegation. V1400 and the later lines
        /// use their own "13.99.001".
        /// </summary>
        private const string _CO_GEN_PDXVersionAttendueString = "13.59.001";
        private const string _COPROFIVersionAttendueString = "13.59.019";
        /// <summary>
        /// This is the first line with a collaboratif minimum. V1361 inherits it.
        /// </summary>
        private const string _CO_COLLABORATIFVersionAttendueString = "13.59.014";

        #endregion

        #region Cache des versions attendues
        /// <summary>
        /// These caches are lazy and are filled on first read of each property.
        /// </summary>
        private static Version _coCommunVersionAttendue;
        private static Version _coVersionAttendue;
        private static Version _coPdxVersionAttendue;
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
                // The check has no lock. A second concurrent parse yields an equal value.
                if (_coCommunVersionAttendue == null)
                {
                    // A malformed constant throws FormatException here, not when the class is
                    // initialised.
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
        public static Version CO_PDXVersionAttendue
        {
            get
            {
                if (_coPdxVersionAttendue == null)
                {
                    // Lines 1361 and 1380, and through them the later lines, reach this getter, so
                    // it shares one cached instance with them.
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
                    // V1361, V1380 and V1383 return this same cached instance.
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
                    // V1361 returns this instance for its collaboratif minimum.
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
