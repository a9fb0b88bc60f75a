/*
 * Describes the fixed-width header line of a dossier, starting with a six-character NomLigne field
 * whose column is named DOS. Each virtual property builds, on every read, a DescriptionChampCOFTW
 * with a new DataColumn created from the name constants below, together with a start offset and a
 * length. The fields follow one another without gaps from 0 to 86. Every field is left-aligned,
 * and only NumDossier and LibelleDossier set SupprimerEspace and ValeurObligatoire.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    public class EchangeCOFTWEnteteDossier : EchangeCOFTWBase
    {
        #region Fields ********************************************************************

        /// <summary>
        /// Used as the column name of NomLigne, so that column is named DOS rather than after the
        /// property.
        /// </summary>
        private const string _nomLigne = "DOS";

        /// <summary>
        /// Column names, one per property below, each used once to build that property's DataColumn
        /// with its declared type.
        /// </summary>
        private const string _numDossier = "NumDossier";
        private const string _libelleDossier = "LibelleDossier";
        private const string _dtDerniereCloture = "DtDerniereCloture";
        private const string _majAnalytique = "MajAnalytique";
        private const string _majComptes = "MajComptes";
        private const string _majJournaux = "MajJournaux";
        private const string _majCodesTVA = "MajCodesTVA";
        private const string _eclatementProrata = "EclatementProrata";
        private const string _transfertCommentaire = "TransfertCommentaire";
        private const string _tailleComptesDossier = "TailleComptesDossier";
        private const string _majNumTrans = "MajNumTrans";
        private const string _devise = "Devise";
        private const string _majAffectationsAnalytiqueCpt = "MajAffectationsAnalytiqueCpt";
        private const string _codeEtalon1 = "CodeEtalon1";
        private const string _codeEtalon2 = "CodeEtalon2";
        private const string _codeEtalonAna = "CodeEtalonAna";

        #endregion Fields

        #region Properties ****************************************************************

        /// <summary>
        /// Characters 0 to 5. SupprimerEspace is false here, as it is for every field except
        /// NumDossier and LibelleDossier.
        /// </summary>
        public virtual DescriptionChampCOFTW NomLigne =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = new System.Data.DataColumn(_nomLigne, typeof(string)),
                IndiceDeDepart = 0,
                Longueur = 6,
                SupprimerEspace = false
            };

        /// <summary>
        /// Eight characters at 6 to 13, mandatory, with spaces removed.
        /// </summary>
        public virtual DescriptionChampCOFTW NumDossier =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = new System.Data.DataColumn(_numDossier, typeof(string)),
                IndiceDeDepart = 6,
                Longueur = 8,
                SupprimerEspace = true,
                ValeurObligatoire = true
            };

        /// <summary>
        /// Thirty characters at 14 to 43; 14 + 30 = 44 is where DtDerniereCloture starts.
        /// </summary>
        public virtual DescriptionChampCOFTW LibelleDossier =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = new System.Data.DataColumn(_libelleDossier, typeof(string)),
                IndiceDeDepart = 14,
                Longueur = 30,
                SupprimerEspace = true,
                ValeurObligatoire = true
            };

        /// <summary>
        /// A DateTime column read from eight characters at 44 to 51.
        /// </summary>
        public virtual DescriptionChampCOFTW DtDerniereCloture =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = new System.Data.DataColumn(_dtDerniereCloture, typeof(System.DateTime)),
                IndiceDeDepart = 44,
                Longueur = 8,
                SupprimerEspace = false
            };

        /// <summary>
        /// Start of six one-character int fields at 52 to 57, each starting one past the previous
        /// one: MajAnalytique, MajComptes, MajJournaux, MajCodesTVA, EclatementProrata and
        /// TransfertCommentaire.
        /// </summary>
        public virtual DescriptionChampCOFTW MajAnalytique =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = new System.Data.DataColumn(_majAnalytique, typeof(int)),
                IndiceDeDepart = 52,
                Longueur = 1,
                SupprimerEspace = false
            };

        public virtual DescriptionChampCOFTW MajComptes =>
             new()
             {
                 AlignementGauche = true,
                 InfosChamp = new System.Data.DataColumn(_majComptes, typeof(int)),
                 IndiceDeDepart = 53,
                 Longueur = 1,
                 SupprimerEspace = false
             };

        public virtual DescriptionChampCOFTW MajJournaux =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = new System.Data.DataColumn(_majJournaux, typeof(int)),
                IndiceDeDepart = 54,
                Longueur = 1,
                SupprimerEspace = false
            };

        public virtual DescriptionChampCOFTW MajCodesTVA =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = new System.Data.DataColumn(_majCodesTVA, typeof(int)),
                IndiceDeDepart = 55,
                Longueur = 1,
                SupprimerEspace = false
            };

        public virtual DescriptionChampCOFTW EclatementProrata =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = new System.Data.DataColumn(_eclatementProrata, typeof(int)),
                IndiceDeDepart = 56,
                Longueur = 1,
                SupprimerEspace = false
            };

        public virtual DescriptionChampCOFTW TransfertCommentaire =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = new System.Data.DataColumn(_transfertCommentaire, typeof(int)),
                IndiceDeDepart = 57,
                Longueur = 1,
                SupprimerEspace = false
            };

        /// <summary>
        /// Two characters at 58 and 59, the only int field of this line wider than one character.
        /// </summary>
        public virtual DescriptionChampCOFTW TailleComptesDossier =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = new System.Data.DataColumn(_tailleComptesDossier, typeof(int)),
                IndiceDeDepart = 58,
                Longueur = 2,
                SupprimerEspace = false
            };

        /// <summary>
        /// One-character int field at 60, placed between TailleComptesDossier (58 + 2 = 60) and
        /// Devise.
        /// </summary>
        public virtual DescriptionChampCOFTW MajNumTrans =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = new System.Data.DataColumn(_majNumTrans, typeof(int)),
                IndiceDeDepart = 60,
                Longueur = 1,
                SupprimerEspace = false
            };

        /// <summary>
        /// Three characters at 61 to 63, a string column.
        /// </summary>
        public virtual DescriptionChampCOFTW Devise =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = new System.Data.DataColumn(_devise, typeof(string)),
                IndiceDeDepart = 61,
                Longueur = 3,
                SupprimerEspace = false
            };

        /// <summary>
        /// One-character int field at 64, directly before the three etalon codes.
        /// </summary>
        public virtual DescriptionChampCOFTW MajAffectationsAnalytiqueCpt =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = new System.Data.DataColumn(_majAffectationsAnalytiqueCpt, typeof(int)),
                IndiceDeDepart = 64,
                Longueur = 1,
                SupprimerEspace = false
            };

        /// <summary>
        /// CodeEtalon1, CodeEtalon2 and CodeEtalonAna are seven-character string fields at 65, 72
        /// and 79, so the line's described fields end at 79 + 7 = 86.
        /// </summary>
        public virtual DescriptionChampCOFTW CodeEtalon1 =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = new System.Data.DataColumn(_codeEtalon1, typeof(string)),
                IndiceDeDepart = 65,
                Longueur = 7,
                SupprimerEspace = false
            };

        public virtual DescriptionChampCOFTW CodeEtalon2 =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = new System.Data.DataColumn(_codeEtalon2, typeof(string)),
                IndiceDeDepart = 72,
                Longueur = 7,
                SupprimerEspace = false
            };

        public virtual DescriptionChampCOFTW CodeEtalonAna =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = new System.Data.DataColumn(_codeEtalonAna, typeof(string)),
                IndiceDeDepart = 79,
                Longueur = 7,
                SupprimerEspace = false
            };

        #endregion Properties
    }
}
