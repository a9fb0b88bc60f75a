/*MOU-Entete-Debut*/
using System;
/*MOU-Entete-Fin*/
/*MOU-Namespace-Debut*/
namespace CO.Res.Unlocalized.Moulinette
/*MOU-Namespace-Fin*/
{
    /*MOU-ClasseOuInterface-Debut*/
    /// <summary>
    /// Fonctions de la lignée 1383 de COMPTA qui permett(ent/ra) de retrouver les versions attendues
    /// par les composants au moment du démarrage de l'application
    /// </summary>
    /// <remarks>
    /// L'appel aux fonctions de cette classe est soumis à code généré,
    /// les composants référencés doivent enregistrer ce qui correspond à leur version
    /// </remarks>
    public static class VersionsMigrationBddV1383
    {
        #region Valeurs des versions minimum attendus

        /// <summary>
        /// The CO minimum has minor 83 while the others have minor 82, e.g. "13.83.303" is
        /// 13.83.303.
        /// </summary>
        private const string _CO_COMMUNVersionAttendueString = "13.82.018";
        private const string _COVersionAttendueString = "13.83.303";
        private const string _COPROFIVersionAttendueString = "13.82.003";
        private const string _CO_COLLABORATIFVersionAttendueString = "13.82.006";

        #endregion

        #region Cache des versions attendues
        /// <summary>
        /// The pdf caches are absent because those values come through V1361.
        /// </summary>
        private static Version _coCommunVersionAttendue;
        private static Version _coVersionAttendue;
        private static Version _coCollaboratifVersionAttendue;
        /// <summary>
        /// This field has a different casing from the other lines, but it is only used by
        /// COPROFIVersionAttendue below.
        /// </summary>
        private static Version _coprofiVersionAttendue;
        #endregion

        #region Propriétés permettant de récupérer les versions

        /// <summary>
        /// Version attendue pour le pdf_commun
        /// </summary>
        public static Version CO_COMMUNVersionAttendue
        {
            get
            {
                // The check has no lock. Concurrent first reads produce equal instances.
                if (_coCommunVersionAttendue == null)
                {
                    // A parse failure would throw FormatException here.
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
                if (_coprofiVersionAttendue == null)
                {
                    _coprofiVersionAttendue = new Version(_COPROFIVersionAttendueString);
                }
                return _coprofiVersionAttendue;
            }
        }



        #endregion
    }
    /*MOU-ClasseOuInterface-Fin*/
}
