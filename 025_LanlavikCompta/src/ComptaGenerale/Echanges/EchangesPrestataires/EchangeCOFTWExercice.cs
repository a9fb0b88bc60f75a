/*
 * Describes the fixed-width Exercice line, with its own table and entity names like the Ecriture
 * layout. Fields run back to back from character 6 to 47. DtDebut, DtFin and EtatExercice take
 * their columns from the shared EchangeExercice definitions in exercice, while the others build
 * new DataColumns from the name constants. Each virtual property returns a new description on
 * every read, so overriding one property moves or retypes a single field.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    public class EchangeCOFTWExercice : EchangeCOFTWBase
    {
        public virtual string NomTable => "Exercice";
        public virtual string NomEntite => "EntiteExercice";

        #region Fields ********************************************************************

        /// <summary>
        /// Instance source of the DtDeb, DtFin and EtatExoId columns used by DtDebut, DtFin and
        /// EtatExercice below.
        /// </summary>
        private readonly Lanlavik.Compta.ComptaGenerale.Echanges.Constantes.EchangeExercice exercice = new Lanlavik.Compta.ComptaGenerale.Echanges.Constantes.EchangeExercice();

        /// <summary>
        /// Column names for the fields built in this class, each used once to create a typed
        /// DataColumn.
        /// </summary>
        private const string _destructionEcriture = "DestructionEcriture";
        private const string _nbEcriture = "NbEcriture";
        private const string _devise = "Devise";
        private const string _dtDeclarationTVA = "DtDeclarationTVA";
        private const string _periodiciteTVA = "PeriodiciteTVA";

        #endregion Fields

        #region Properties ****************************************************************

        /// <summary>
        /// Reads the shared DtDeb column, eight characters at 6 to 13. DtDebut and DtFin (14 to 21)
        /// are the only fields here that are both mandatory and flagged as functional identifiers.
        /// </summary>
        public virtual DescriptionChampCOFTW DtDebut =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = exercice.DtDeb,
                IndiceDeDepart = 6,
                Longueur = 8,
                SupprimerEspace = true,
                ValeurObligatoire = true,
                EstIdentifiantFonctionnel = true
            };

        public virtual DescriptionChampCOFTW DtFin =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = exercice.DtFin,
                IndiceDeDepart = 14,
                Longueur = 8,
                SupprimerEspace = true,
                ValeurObligatoire = true,
                EstIdentifiantFonctionnel = true
            };

        /// <summary>
        /// One character at 22, mapped to a bool column.
        /// </summary>
        public virtual DescriptionChampCOFTW DestructionEcriture =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = new System.Data.DataColumn(_destructionEcriture, typeof(bool)),
                IndiceDeDepart = 22,
                Longueur = 1,
                SupprimerEspace = true
            };

        /// <summary>
        /// Exposed under this property name but reads the shared EtatExoId column; one character at
        /// 23.
        /// </summary>
        public virtual DescriptionChampCOFTW EtatExercice =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = exercice.EtatExoId,
                IndiceDeDepart = 23,
                Longueur = 1,
                SupprimerEspace = true
            };

        /// <summary>
        /// Eleven characters at 24 to 34 into an int column. It is the only field of this line with
        /// AlignementGauche false.
        /// </summary>
        public virtual DescriptionChampCOFTW NbEcriture =>
            new()
            {
                AlignementGauche = false,
                InfosChamp = new System.Data.DataColumn(_nbEcriture, typeof(int)),
                IndiceDeDepart = 24,
                Longueur = 11,
                SupprimerEspace = true
            };

        /// <summary>
        /// Three characters at 35 to 37, a string column.
        /// </summary>
        public virtual DescriptionChampCOFTW Devise =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = new System.Data.DataColumn(_devise, typeof(string)),
                IndiceDeDepart = 35,
                Longueur = 3,
                SupprimerEspace = true
            };

        /// <summary>
        /// A DateTime column read from eight characters at 38 to 45.
        /// </summary>
        public virtual DescriptionChampCOFTW DtDeclarationTVA =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = new System.Data.DataColumn(_dtDeclarationTVA, typeof(System.DateTime)),
                IndiceDeDepart = 38,
                Longueur = 8,
                SupprimerEspace = true
            };

        /// <summary>
        /// One-character int field at 46, the last one, so the described line ends at 46 + 1 = 47.
        /// </summary>
        public virtual DescriptionChampCOFTW PeriodiciteTVA =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = new System.Data.DataColumn(_periodiciteTVA, typeof(int)),
                IndiceDeDepart = 46,
                Longueur = 1,
                SupprimerEspace = true
            };

        #endregion Properties
    }
}
