/*MOU-Entete-Debut*/
using System;
/*MOU-Entete-Fin*/
/*MOU-Namespace-Debut*/
namespace CO.Res.Unlocalized.Moulinette
/*MOU-Namespace-Fin*/
{
    /*MOU-ClasseOuInterface-Debut*/
    /// <summary>
    /// Fonctions de la lignée 1361 de COMPTA qui permett(ent/ra) de retrouver les versions attendues
    /// par les composants au moment du démarrage de l'application
    /// </summary>
    /// <remarks>
    /// L'appel aux fonctions de cette classe est soumis à code généré,
    /// les composants référencés doivent enregistrer ce qui correspond à leur version
    /// </remarks>
    public static class VersionsMigrationBddV1361
    {
        #region Valeurs des versions minimum attendus

        /// <summary>
        /// Only three values are owned here. The other minimums are delegated to V1360.
        /// </summary>
        private const string _CO_COMMUNVersionAttendueString = "13.60.907";
        private const string _COVersionAttendueString = "13.60.908";
        private const string _COPROFIVersionAttendueString = "13.60.902";

        #endregion

        #region Cache des versions attendues
        /// <summary>
        /// There is no cache for pdf_contexte, pdf_contexte_generique or collaboratif, since those
        /// are read through V1360.
        /// </summary>
        private static Version _coCommunVersionAttendue;
        private static Version _coVersionAttendue;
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
                // The check has no lock. Concurrent first reads build equal Versions.
                if (_coCommunVersionAttendue == null)
                {
                    // "13.60.907" parses as 13.60.907. Its build number, 907, keeps it ordered
                    // above 13.60.x builds with lower numbers.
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
        public static Version CO_PDXVersionAttendue => VersionsMigrationBddV1360.CO_PDXVersionAttendue;

        /// <summary>
        /// Version attendue pour le pdf_contexte_generique
        /// </summary>
        public static Version CO_GEN_PDXVersionAttendue => VersionsMigrationBddV1360.CO_GEN_PDXVersionAttendue;

        /// <summary>
        /// Version attendue pour le projet collaboratif
        /// </summary>
        public static Version CO_COLLABORATIFVersionAttendue => VersionsMigrationBddV1360.CO_COLLABORATIFVersionAttendue;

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
