/*
 * Describes the fixed-width layout of an Ecriture exchange line as one DescriptionChampCOFTW per
 * field, each giving a column, a start offset, a length, an alignment and flags. The positioned
 * fields follow one another without gaps from character 6 up to 296, each starting where the
 * previous one ends. Commentaire has start and length 0 and so covers no characters. Some columns
 * come from the shared EchangeEcriture definitions held in echangeEcriture, and the others are
 * built here from the name constants. Every field property is virtual and builds a fresh
 * description on each read, so a subclass can move a single field by overriding it.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    public class EchangeCOFTWEcriture : EchangeCOFTWBase
    {
        /// <summary>
        /// Table and entity names are returned as constant strings; because they are virtual, a
        /// subclass can return other names without touching the field layout.
        /// </summary>
        public virtual string NomTable
        {
            get
            {
                return "Ecriture";
            }
        }

        public virtual string NomEntite
        {
            get
            {
                return "EntiteEcriture";
            }
        }

        #region Fields ********************************************************************

        /// <summary>
        /// Instance source of the shared column definitions that the properties below reuse when
        /// they don't build their own DataColumn; each exchange object gets its own
        /// EchangeEcriture.
        /// </summary>
        private readonly Lanlavik.Compta.ComptaGenerale.Echanges.Constantes.EchangeEcriture echangeEcriture = new Lanlavik.Compta.ComptaGenerale.Echanges.Constantes.EchangeEcriture();

        /// <summary>
        /// Column names for the fields whose DataColumn is built in this class rather than taken
        /// from echangeEcriture; each constant is used by exactly one property below.
        /// </summary>
        private const string _possedeExtourne = "PossedeExtourne";
        private const string _flNonModifiable = "FlNonModifiable";
        private const string _codeEcriture = "CodeEcriture";
        private const string _estEcriSupprimee = "EstEcriSupprimee";
        private const string _codeDevise = "CodeDevise";
        private const string _typeEcriture = "TypeEcriture";
        private const string _possedeCommentaire = "PossedeCommentaire";
        private const string _nomFichierImage = "_NomFichierImage";
        private const string _pageLutrin = "PageLutrin";
        private const string _indexLutrin = "IndexLutrin";
        private const string _codeSociete = "CodeSociete";
        private const string _modeleSaisieSimplId = "ModeleSaisieSimplId";
        private const string _modeReglement = "ModeReglement";
        private const string _registreTVA = "RegistreTVA";
        private const string _heureDerniereModif = "HeureDerniereModif";

        #endregion Fields

        #region Properties ****************************************************************

        /// <summary>
        /// First positioned field, characters 6 and 7 (start 6, length 2). It is one of nine fields
        /// here flagged EstIdentifiantFonctionnel. A new object is built on every read, so changes
        /// made to a returned description never reach later reads.
        /// </summary>
        public virtual DescriptionChampCOFTW CodeJournal =>
            new()
            {
                AlignementGauche = false,
                InfosChamp = echangeEcriture.CodeJournal,
                IndiceDeDepart = 6,
                Longueur = 2,
                SupprimerEspace = true,
                EstIdentifiantFonctionnel = true
            };

        /// <summary>
        /// Eight characters at 8 to 15, directly after CodeJournal (6 + 2 = 8); DtEcri and
        /// ProvenanceEcriId are the only fields of this layout marked ValeurObligatoire.
        /// </summary>
        public virtual DescriptionChampCOFTW DtEcri =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = echangeEcriture.DtEcri,
                IndiceDeDepart = 8,
                Longueur = 8,
                SupprimerEspace = true,
                ValeurObligatoire = true
            };

        public virtual DescriptionChampCOFTW NoPiece =>
            new()
            {
                AlignementGauche = false,
                InfosChamp = echangeEcriture.NoPiece,
                IndiceDeDepart = 16,
                Longueur = 8,
                SupprimerEspace = true
            };

        /// <summary>
        /// Thirty characters from 24 to 53. The next field starts at 24 + 30 = 54, so changing this
        /// length means shifting the start offset of every later field.
        /// </summary>
        public virtual DescriptionChampCOFTW Libelle =>
            new()
            {
                AlignementGauche = false,
                InfosChamp = echangeEcriture.Libelle,
                IndiceDeDepart = 24,
                Longueur = 30,
                SupprimerEspace = true
            };

        public virtual DescriptionChampCOFTW DtFacture =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = echangeEcriture.DtFacture,
                IndiceDeDepart = 54,
                Longueur = 8,
                SupprimerEspace = true
            };

        /// <summary>
        /// SiteCreation covers 62 to 68 and CollaCreation 69 to 75, both seven characters and both
        /// flagged as functional identifiers.
        /// </summary>
        public virtual DescriptionChampCOFTW SiteCreation =>
            new()
            {
                AlignementGauche = false,
                InfosChamp = echangeEcriture.SiteCreation,
                IndiceDeDepart = 62,
                Longueur = 7,
                SupprimerEspace = true,
                EstIdentifiantFonctionnel = true
            };

        public virtual DescriptionChampCOFTW CollaCreation =>
            new()
            {
                AlignementGauche = false,
                InfosChamp = echangeEcriture.CollaCreation,
                IndiceDeDepart = 69,
                Longueur = 7,
                SupprimerEspace = true,
                EstIdentifiantFonctionnel = true
            };

        /// <summary>
        /// Three characters at 76 to 78. It is the only field in this layout that combines
        /// ValeurObligatoire with a ValeurParDefaut, set to 1.
        /// </summary>
        public virtual DescriptionChampCOFTW ProvenanceEcriId =>
            new()
            {
                AlignementGauche = false,
                InfosChamp = echangeEcriture.ProvenanceEcriId,
                IndiceDeDepart = 76,
                Longueur = 3,
                SupprimerEspace = true,
                ValeurObligatoire = true,
                ValeurParDefaut = 1,
                EstIdentifiantFonctionnel = true
            };

        /// <summary>
        /// Eleven characters at 79 to 89; the next field starts at 79 + 11 = 90.
        /// </summary>
        public virtual DescriptionChampCOFTW NoOrdre =>
            new()
            {
                AlignementGauche = false,
                InfosChamp = echangeEcriture.NoOrdre,
                IndiceDeDepart = 79,
                Longueur = 11,
                SupprimerEspace = true,
                EstIdentifiantFonctionnel = true
            };

        /// <summary>
        /// One-character int flag at 90. The flags at 90, 91, 119, 125, 136 and 188 all share this
        /// shape: length 1, left-aligned, int column.
        /// </summary>
        public virtual DescriptionChampCOFTW PossedeExtourne =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = new System.Data.DataColumn(_possedeExtourne, typeof(int)),
                IndiceDeDepart = 90,
                Longueur = 1,
                SupprimerEspace = true
            };

        public virtual DescriptionChampCOFTW FlNonModifibale =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = new System.Data.DataColumn(_flNonModifiable, typeof(int)),
                IndiceDeDepart = 91,
                Longueur = 1,
                SupprimerEspace = true
            };

        /// <summary>
        /// DtCreation covers 92 to 99 and DtDerniereModif covers 100 to 107; only DtCreation is
        /// flagged as a functional identifier.
        /// </summary>
        public virtual DescriptionChampCOFTW DtCreation =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = echangeEcriture.DtCreation,
                IndiceDeDepart = 92,
                Longueur = 8,
                SupprimerEspace = true,
                EstIdentifiantFonctionnel = true
            };

        public virtual DescriptionChampCOFTW DtDerniereModif =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = echangeEcriture.DtDerniereModif,
                IndiceDeDepart = 100,
                Longueur = 8,
                SupprimerEspace = true,
            };

        /// <summary>
        /// Eleven characters at 108 to 118, read into an int column built from _codeEcriture.
        /// </summary>
        public virtual DescriptionChampCOFTW CodeEcriture =>
            new()
            {
                AlignementGauche = false,
                InfosChamp = new System.Data.DataColumn(_codeEcriture, typeof(int)),
                IndiceDeDepart = 108,
                Longueur = 11,
                SupprimerEspace = true
            };

        public virtual DescriptionChampCOFTW EstEcriSupprimee =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = new System.Data.DataColumn(_estEcriSupprimee, typeof(int)),
                IndiceDeDepart = 119,
                Longueur = 1,
                SupprimerEspace = true
            };

        /// <summary>
        /// The DataColumn is built with a name only, so its DataType is the default string. Three
        /// characters at 120 to 122.
        /// </summary>
        public virtual DescriptionChampCOFTW CodeDevise =>
             new()
             {
                 AlignementGauche = false,
                 InfosChamp = new System.Data.DataColumn(_codeDevise),
                 IndiceDeDepart = 120,
                 Longueur = 3,
                 SupprimerEspace = true
             };

        /// <summary>
        /// As for CodeDevise, this column has no explicit type and defaults to string; it covers
        /// two characters at 123 and 124.
        /// </summary>
        public virtual DescriptionChampCOFTW TypeEcriture =>
            new()
            {
                AlignementGauche = false,
                InfosChamp = new System.Data.DataColumn(_typeEcriture),
                IndiceDeDepart = 123,
                Longueur = 2,
                SupprimerEspace = true
            };

        /// <summary>
        /// Takes only the column name from echangeEcriture.EstSaisieLibLibre and declares a new int
        /// column, so the type used here does not follow whatever type the shared column has.
        /// TypeDocId (string) and EstExporte (int) below do the same.
        /// </summary>
        public virtual DescriptionChampCOFTW EstSaisieLibLibre =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = new System.Data.DataColumn(echangeEcriture.EstSaisieLibLibre.ColumnName, typeof(int)),
                IndiceDeDepart = 125,
                Longueur = 1,
                SupprimerEspace = true
            };

        /// <summary>
        /// Exposed under this property name but reads the shared Compte column; ten characters at
        /// 126 to 135.
        /// </summary>
        public virtual DescriptionChampCOFTW CptContrepartie =>
            new()
            {
                AlignementGauche = false,
                InfosChamp = echangeEcriture.Compte,
                IndiceDeDepart = 126,
                Longueur = 10,
                SupprimerEspace = true,
                EstIdentifiantFonctionnel = true
            };

        public virtual DescriptionChampCOFTW PossedeCommentaire =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = new System.Data.DataColumn(_possedeCommentaire, typeof(int)),
                IndiceDeDepart = 136,
                Longueur = 1,
                SupprimerEspace = true
            };

        /// <summary>
        /// Eleven characters at 137 to 147, taken from the shared NoTransfert column.
        /// </summary>
        public virtual DescriptionChampCOFTW NoTransfert =>
            new()
            {
                AlignementGauche = false,
                InfosChamp = echangeEcriture.NoTransfert,
                IndiceDeDepart = 137,
                Longueur = 11,
                SupprimerEspace = true
            };

        /// <summary>
        /// The column is named by _nomFichierImage exactly as that constant holds it, leading
        /// underscore included; thirty characters at 148 to 177.
        /// </summary>
        public virtual DescriptionChampCOFTW NomFichierImage =>
            new()
            {
                AlignementGauche = false,
                InfosChamp = new System.Data.DataColumn(_nomFichierImage, typeof(string)),
                IndiceDeDepart = 148,
                Longueur = 30,
                SupprimerEspace = true
            };

        /// <summary>
        /// PageLutrin covers 178 to 180 and IndexLutrin 181 to 185, both as int columns built here.
        /// </summary>
        public virtual DescriptionChampCOFTW PageLutrin =>
            new()
            {
                AlignementGauche = false,
                InfosChamp = new System.Data.DataColumn(_pageLutrin, typeof(int)),
                IndiceDeDepart = 178,
                Longueur = 3,
                SupprimerEspace = true
            };

        public virtual DescriptionChampCOFTW IndexLutrin =>
            new()
            {
                AlignementGauche = false,
                InfosChamp = new System.Data.DataColumn(_indexLutrin, typeof(int)),
                IndiceDeDepart = 181,
                Longueur = 5,
                SupprimerEspace = true
            };

        /// <summary>
        /// Two characters at 186 and 187, typed string regardless of the shared column's own type.
        /// </summary>
        public virtual DescriptionChampCOFTW TypeDocId =>
            new()
            {
                AlignementGauche = false,
                InfosChamp = new System.Data.DataColumn(echangeEcriture.TypeDocId.ColumnName, typeof(string)),
                IndiceDeDepart = 186,
                Longueur = 2,
                SupprimerEspace = true
            };

        public virtual DescriptionChampCOFTW EstExporte =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = new System.Data.DataColumn(echangeEcriture.EstExporte.ColumnName, typeof(int)),
                IndiceDeDepart = 188,
                Longueur = 1,
                SupprimerEspace = true
            };

        /// <summary>
        /// Seven characters at 189 to 195, a string column built here.
        /// </summary>
        public virtual DescriptionChampCOFTW CodeSociete =>
            new()
            {
                AlignementGauche = false,
                InfosChamp = new System.Data.DataColumn(_codeSociete, typeof(string)),
                IndiceDeDepart = 189,
                Longueur = 7,
                SupprimerEspace = true,
            };

        /// <summary>
        /// The widest field of the layout, 38 characters from 196 to 233, typed string.
        /// </summary>
        public virtual DescriptionChampCOFTW ModeleSaisieSimplId =>
            new()
            {
                AlignementGauche = false,
                InfosChamp = new System.Data.DataColumn(_modeleSaisieSimplId, typeof(string)),
                IndiceDeDepart = 196,
                Longueur = 38,
                SupprimerEspace = true,
            };

        /// <summary>
        /// Two characters at 234 and 235. It is flagged as a functional identifier even though its
        /// column is built here and not taken from echangeEcriture.
        /// </summary>
        public virtual DescriptionChampCOFTW ModeReglement =>
            new()
            {
                AlignementGauche = false,
                InfosChamp = new System.Data.DataColumn(_modeReglement, typeof(string)),
                IndiceDeDepart = 234,
                Longueur = 2,
                SupprimerEspace = true,
                EstIdentifiantFonctionnel = true
            };

        /// <summary>
        /// Ten characters at 236 to 245, read into an int column.
        /// </summary>
        public virtual DescriptionChampCOFTW RegistreTVA =>
            new()
            {
                AlignementGauche = false,
                InfosChamp = new System.Data.DataColumn(_registreTVA, typeof(int)),
                IndiceDeDepart = 236,
                Longueur = 10,
                SupprimerEspace = true,
            };

        /// <summary>
        /// Nine characters at 246 to 254, kept as a string column rather than a time type.
        /// </summary>
        public virtual DescriptionChampCOFTW HeureDerniereModif =>
            new()
            {
                AlignementGauche = false,
                InfosChamp = new System.Data.DataColumn(_heureDerniereModif, typeof(string)),
                IndiceDeDepart = 246,
                Longueur = 9,
                SupprimerEspace = true
            };

        /// <summary>
        /// DtValidation covers 255 to 262 and TauxChange 263 to 270, eight characters each, both
        /// from shared columns.
        /// </summary>
        public virtual DescriptionChampCOFTW DtValidation =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = echangeEcriture.DtValidation,
                IndiceDeDepart = 255,
                Longueur = 8,
                SupprimerEspace = true,
            };

        public virtual DescriptionChampCOFTW TauxChange =>
            new()
            {
                AlignementGauche = false,
                InfosChamp = echangeEcriture.TauxChange,
                IndiceDeDepart = 263,
                Longueur = 8,
                SupprimerEspace = true,
            };

        /// <summary>
        /// Exposed under this property name but reads the shared NoFacture column; fifteen
        /// characters at 271 to 285.
        /// </summary>
        public virtual DescriptionChampCOFTW NumeroFacture =>
            new()
            {
                AlignementGauche = false,
                InfosChamp = echangeEcriture.NoFacture,
                IndiceDeDepart = 271,
                Longueur = 15,
                SupprimerEspace = true,
            };

        /// <summary>
        /// The last positioned field, 286 to 295, so the positioned part of the layout ends at 286
        /// + 10 = 296.
        /// </summary>
        public virtual DescriptionChampCOFTW CodeModeReglement =>
             new()
             {
                 AlignementGauche = false,
                 InfosChamp = echangeEcriture.CodeModeReglement,
                 IndiceDeDepart = 286,
                 Longueur = 10,
                 SupprimerEspace = true,
                 EstIdentifiantFonctionnel = true
             };

        /// <summary>
        /// Start and length are both 0, so this field covers no characters of the line, unlike
        /// every other field here.
        /// </summary>
        public virtual DescriptionChampCOFTW Commentaire =>
            new()
            {
                AlignementGauche = true,
                InfosChamp = echangeEcriture.Commentaire,
                IndiceDeDepart = 0,
                Longueur = 0,
                SupprimerEspace = true
            };
        #endregion Properties
    }
}
