/*
 * Describes the fixed-width version header line: a six-character NomLigne field whose column is
 * named VER, followed by fields placed back to back up to character 49. Each virtual property
 * builds a new DescriptionChampCOFTW and DataColumn on every read from the name constants below, a
 * start offset and a length. Unlike the dossier header, every field here sets SupprimerEspace.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    public class EchangeCOFTWEnteteVersion : EchangeCOFTWBase
    {
        #region Fields ********************************************************************

        /// <summary>
        /// Used as the column name of NomLigne, so that column is named VER.
        /// </summary>
        private const string _nomLigne = "VER";

        private const string _versionTortaLiaWin = "VersionTortaLiaWin";
        private const string _versionTortaLiaTxt = "VersionTortaLiaTxt";
        private const string _destructionEcriture = "DestructionEcriture";
        private const string _libelleFichier = "LibelleFichier";
        private const string _typeANSI = "TypeANSI";

        #endregion Fields

        #region Properties ****************************************************************

        public virtual DescriptionChampCOFTW NomLigne =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = new System.Data.DataColumn(_nomLigne, typeof(string)),
                IndiceDeDepart = 0,
                Longueur = 6,
                SupprimerEspace = true
            };

        /// <summary>
        /// Seven characters at 6 to 12, read into an int column; this is the only mandatory field
        /// of the line.
        /// </summary>
        public virtual DescriptionChampCOFTW VersionTortaLiaWin =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = new System.Data.DataColumn(_versionTortaLiaWin, typeof(int)),
                IndiceDeDepart = 6,
                Longueur = 7,
                SupprimerEspace = true,
                ValeurObligatoire = true
            };

        /// <summary>
        /// Four characters at 13 to 16, also an int column.
        /// </summary>
        public virtual DescriptionChampCOFTW VersionTortaLiaTxt =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = new System.Data.DataColumn(_versionTortaLiaTxt, typeof(int)),
                IndiceDeDepart = 13,
                Longueur = 4,
                SupprimerEspace = true
            };

        /// <summary>
        /// One character at 17, mapped to a bool column.
        /// </summary>
        public virtual DescriptionChampCOFTW DestructionEcriture =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = new System.Data.DataColumn(_destructionEcriture, typeof(bool)),
                IndiceDeDepart = 17,
                Longueur = 1,
                SupprimerEspace = true
            };

        /// <summary>
        /// Thirty characters at 18 to 47. It is the only field of this line with AlignementGauche
        /// false.
        /// </summary>
        public virtual DescriptionChampCOFTW LibelleFichier =>
            new()
            {
                AlignementGauche = false,
                InfosChamp = new System.Data.DataColumn(_libelleFichier, typeof(string)),
                IndiceDeDepart = 18,
                Longueur = 30,
                SupprimerEspace = true
            };

        /// <summary>
        /// One character at 48, the last field, so the described line ends at 48 + 1 = 49.
        /// </summary>
        public virtual DescriptionChampCOFTW TypeANSI =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = new System.Data.DataColumn(_typeANSI, typeof(string)),
                IndiceDeDepart = 48,
                Longueur = 1,
                SupprimerEspace = true
            };
        #endregion Properties
    }
}
