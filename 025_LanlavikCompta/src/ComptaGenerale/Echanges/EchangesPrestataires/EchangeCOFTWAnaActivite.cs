/*
 * Describes the fixed-width layout of an analytic activity record for the table named by NomTable.
 * Every DescriptionChampCOFTW property builds a new description on each access. A description
 * gives a field's start index, length, alignment and space trimming, plus mandatory, default-value
 * and functional-identifier flags where they are set. InfosChamp is either a column exposed by one
 * of the two private exchange definitions or a new DataColumn named after one of the private
 * string constants. The fields run without gaps from index 6 to 314, and the properties are
 * declared in position order, so resizing any field would mean updating every later start index.
 */
using System.Data;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Echange des Analytiques Activités pour les prestataires
    /// </summary>
    public class EchangeCOFTWAnaActivite : EchangeCOFTWBase
    {
        #region Constantes
        /// <summary>
        /// Supplies the columns for Libelle, EstAffectable and RepriseGroupesSousActivites; those
        /// fields reuse this definition's columns rather than local ones.
        /// </summary>
        private readonly EchangeAnaActivite _echangeAnaActivite = new EchangeAnaActivite();
        /// <summary>
        /// Supplies the columns for CodeActi and DecoupeActi, the only two fields flagged as
        /// functional identifiers in this layout.
        /// </summary>
        private readonly EchangeAnaActiQte _echangeAnaActiQte = new EchangeAnaActiQte();
        /// <summary>
        /// These names become the ColumnName of the DataColumns created inside the getters below,
        /// for fields whose columns are not taken from the two exchange definitions.
        /// </summary>
        private const string _filer = "Filer";
        /// <summary>
        /// Column names for the two unit blocks; the suffix 1 or 2 matches the block that uses each
        /// name.
        /// </summary>
        private const string _unite1 = "Unite1";
        private const string _nombreUnite1 = "NombreUnite1";
        private const string _calculAutoSousActivite1 = "CalculAutoSousActivite1";
        private const string _unite2 = "Unite2";
        private const string _nombreUnite2 = "NombreUnite2";
        private const string _calculAutoSousActivite2 = "CalculAutoSousActivite2";
        private const string _groupe = "Groupe";
        private const string _sousActivite = "SousActivite";
        private const string _nombreActivitesLiees = "NombreActivitesLiees";
        /// <summary>
        /// Eighteen names, one for each supplementary quantity field; every one of those fields
        /// declares its column as decimal.
        /// </summary>
        private const string _nbUniteQuantiteSuppl1 = "NbUniteQuantiteSuppl1";
        private const string _nbUniteQuantiteSuppl2 = "NbUniteQuantiteSuppl2";
        private const string _nbUniteQuantiteSuppl3 = "NbUniteQuantiteSuppl3";
        private const string _nbUniteQuantiteSuppl4 = "NbUniteQuantiteSuppl4";
        private const string _nbUniteQuantiteSuppl5 = "NbUniteQuantiteSuppl5";
        private const string _nbUniteQuantiteSuppl6 = "NbUniteQuantiteSuppl6";
        private const string _nbUniteQuantiteSuppl7 = "NbUniteQuantiteSuppl7";
        private const string _nbUniteQuantiteSuppl8 = "NbUniteQuantiteSuppl8";
        private const string _nbUniteQuantiteSuppl9 = "NbUniteQuantiteSuppl9";
        private const string _nbUniteQuantiteSuppl10 = "NbUniteQuantiteSuppl10";
        private const string _nbUniteQuantiteSuppl11 = "NbUniteQuantiteSuppl11";
        private const string _nbUniteQuantiteSuppl12 = "NbUniteQuantiteSuppl12";
        private const string _nbUniteQuantiteSuppl13 = "NbUniteQuantiteSuppl13";
        private const string _nbUniteQuantiteSuppl14 = "NbUniteQuantiteSuppl14";
        private const string _nbUniteQuantiteSuppl15 = "NbUniteQuantiteSuppl15";
        private const string _nbUniteQuantiteSuppl16 = "NbUniteQuantiteSuppl16";
        private const string _nbUniteQuantiteSuppl17 = "NbUniteQuantiteSuppl17";
        private const string _nbUniteQuantiteSuppl18 = "NbUniteQuantiteSuppl18";
        /// <summary>
        /// Used by ActiviteReference, whose 15-character slot sits between the eighth and ninth
        /// supplementary quantities.
        /// </summary>
        private const string _activiteReference = "ActiviteReference";

        #endregion Constantes

        /// <summary>
        /// The property is virtual, so a subclass can point this layout at another table name.
        /// </summary>
        public virtual string NomTable { get { return "AnaActivite"; } }

        /// <summary>
        /// Not part of the positional layout, since it has no start index or length. A fresh
        /// DataColumn is built on each access, so the returned column does not yet belong to any
        /// DataTable and can be added to one.
        /// </summary>
        public virtual DataColumn MouvementId { get { return new DataColumn("MouvementId", typeof(System.Guid)); } }
        /// <summary>
        /// Integer column that is also outside the positional layout and is rebuilt on each access,
        /// like MouvementId.
        /// </summary>
        public virtual DataColumn Ordre { get { return new DataColumn("Ordre", typeof(int)); } }
        /// <summary>
        /// First positional field: 6 characters from index 6, right-aligned, mandatory and a
        /// functional identifier. It ends where DecoupeActi begins, since 6 + 6 = 12.
        /// </summary>
        public virtual DescriptionChampCOFTW CodeActi
        {
            // Each get builds a new description object, so changes a caller makes to the returned
            // instance are not seen by the next access.
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = _echangeAnaActiQte.CodeActi,
                    IndiceDeDepart = 6,
                    Longueur = 6,
                    SupprimerEspace = true,
                    ValeurObligatoire = true,
                    EstIdentifiantFonctionnel = true
                };
            }
        }
        /// <summary>
        /// Two characters at 12 to 13, mandatory with string.Empty as default, and the second
        /// functional identifier alongside CodeActi.
        /// </summary>
        public virtual DescriptionChampCOFTW DecoupeActi
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = _echangeAnaActiQte.DecoupeActi,
                    IndiceDeDepart = 12,
                    Longueur = 2,
                    SupprimerEspace = true,
                    ValeurObligatoire = true,
                    ValeurParDefaut = string.Empty,
                    EstIdentifiantFonctionnel = true
                };
            }
        }
        /// <summary>
        /// The widest field, 40 characters from 14, so it ends at 53 and Filer starts at 14 + 40 =
        /// 54. It is neither mandatory nor an identifier.
        /// </summary>
        public virtual DescriptionChampCOFTW Libelle
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = _echangeAnaActivite.Libelle,
                    IndiceDeDepart = 14,
                    Longueur = 40,
                    SupprimerEspace = true
                };
            }
        }
        /// <summary>
        /// Six-character string slot from 54 to 59 on a local column; 54 + 6 = 60 gives Unite1's
        /// start.
        /// </summary>
        public virtual DescriptionChampCOFTW Filer
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_filer, typeof(string)),
                    IndiceDeDepart = 54,
                    Longueur = 6,
                    SupprimerEspace = true
                };
            }
        }
        /// <summary>
        /// Opens the first unit block: a 5-character unit at 60, then an 11-character quantity at
        /// 65 and a 1-character field at 76.
        /// </summary>
        public virtual DescriptionChampCOFTW Unite1
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_unite1, typeof(string)),
                    IndiceDeDepart = 60,
                    Longueur = 5,
                    SupprimerEspace = true
                };
            }
        }
        /// <summary>
        /// Eleven characters from 65 to 75. The same width is used by NbUnite2 and by every
        /// supplementary quantity.
        /// </summary>
        public virtual DescriptionChampCOFTW NbUnite1
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_nombreUnite1, typeof(decimal)),
                    IndiceDeDepart = 65,
                    Longueur = 11,
                    SupprimerEspace = true
                };
            }
        }
        /// <summary>
        /// A single character at 76, though its column is typed decimal. It closes the first unit
        /// block, so the second block starts at 77.
        /// </summary>
        public virtual DescriptionChampCOFTW CalculAutoSousActi1
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_calculAutoSousActivite1, typeof(decimal)),
                    IndiceDeDepart = 76,
                    Longueur = 1,
                    SupprimerEspace = true
                };
            }
        }
        /// <summary>
        /// The second unit block mirrors the first, shifted by 17 characters: 60 becomes 77, 65
        /// becomes 82 and 76 becomes 93.
        /// </summary>
        public virtual DescriptionChampCOFTW Unite2
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_unite2, typeof(string)),
                    IndiceDeDepart = 77,
                    Longueur = 5,
                    SupprimerEspace = true
                };
            }
        }
        /// <summary>
        /// Eleven characters from 82 to 92, the same width and column type as NbUnite1.
        /// </summary>
        public virtual DescriptionChampCOFTW NbUnite2
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_nombreUnite2, typeof(decimal)),
                    IndiceDeDepart = 82,
                    Longueur = 11,
                    SupprimerEspace = true
                };
            }
        }
        /// <summary>
        /// A single character at 93 that ends the second unit block, just before the four
        /// one-character fields at 94 to 97.
        /// </summary>
        public virtual DescriptionChampCOFTW CalculAutoSousActi2
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_calculAutoSousActivite2, typeof(decimal)),
                    IndiceDeDepart = 93,
                    Longueur = 1,
                    SupprimerEspace = true
                };
            }
        }
        /// <summary>
        /// Mandatory one-character field at 94 with false as default, bound to the activity
        /// definition's EstAffectable column.
        /// </summary>
        public virtual DescriptionChampCOFTW EstAffectable
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = _echangeAnaActivite.EstAffectable,
                    IndiceDeDepart = 94,
                    Longueur = 1,
                    SupprimerEspace = true,
                    ValeurObligatoire = true,
                    ValeurParDefaut = false
                };
            }
        }
        /// <summary>
        /// Boolean at 95 on a local column. Unlike the fields at 94, 96 and 97, it is neither
        /// mandatory nor given a default.
        /// </summary>
        public virtual DescriptionChampCOFTW Groupe
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_groupe, typeof(bool)),
                    IndiceDeDepart = 95,
                    Longueur = 1,
                    SupprimerEspace = true
                };
            }
        }
        /// <summary>
        /// Mandatory boolean at 96 that defaults to false, on a local column rather than one from
        /// the activity definition.
        /// </summary>
        public virtual DescriptionChampCOFTW SousActivite
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_sousActivite, typeof(bool)),
                    IndiceDeDepart = 96,
                    Longueur = 1,
                    SupprimerEspace = true,
                    ValeurObligatoire = true,
                    ValeurParDefaut = false
                };
            }
        }
        /// <summary>
        /// The last of the four one-character fields, at 97. It is mandatory with default false and
        /// takes its column from the activity definition.
        /// </summary>
        public virtual DescriptionChampCOFTW RepriseGroupesSousActivites
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = _echangeAnaActivite.RepriseGroupesSousActivites,
                    IndiceDeDepart = 97,
                    Longueur = 1,
                    SupprimerEspace = true,
                    ValeurObligatoire = true,
                    ValeurParDefaut = false
                };
            }
        }
        /// <summary>
        /// Four-character integer at 98 to 101; 98 + 4 = 102 is where the run of supplementary
        /// quantities begins.
        /// </summary>
        public virtual DescriptionChampCOFTW NbActivitesLiees
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_nombreActivitesLiees, typeof(int)),
                    IndiceDeDepart = 98,
                    Longueur = 4,
                    SupprimerEspace = true
                };
            }
        }
        /// <summary>
        /// Supplementary quantities 1 to 8 fill consecutive 11-character slots. Slot n starts at
        /// 102 + 11 × (n − 1); for example, the third starts at 102 + 22 = 124.
        /// </summary>
        public virtual DescriptionChampCOFTW NbUniteQuantiteSuppl1
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_nbUniteQuantiteSuppl1, typeof(decimal)),
                    IndiceDeDepart = 102,
                    Longueur = 11,
                    SupprimerEspace = true
                };
            }
        }
        /// <summary>
        /// Slot 2 starts at 102 + 11 = 113 and ends at 123, directly before slot 3.
        /// </summary>
        public virtual DescriptionChampCOFTW NbUniteQuantiteSuppl2
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_nbUniteQuantiteSuppl2, typeof(decimal)),
                    IndiceDeDepart = 113,
                    Longueur = 11,
                    SupprimerEspace = true
                };
            }
        }
        public virtual DescriptionChampCOFTW NbUniteQuantiteSuppl3
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_nbUniteQuantiteSuppl3, typeof(decimal)),
                    IndiceDeDepart = 124,
                    Longueur = 11,
                    SupprimerEspace = true
                };
            }
        }
        public virtual DescriptionChampCOFTW NbUniteQuantiteSuppl4
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_nbUniteQuantiteSuppl4, typeof(decimal)),
                    IndiceDeDepart = 135,
                    Longueur = 11,
                    SupprimerEspace = true
                };
            }
        }
        /// <summary>
        /// Slot 5 starts at 102 + 44 = 146.
        /// </summary>
        public virtual DescriptionChampCOFTW NbUniteQuantiteSuppl5
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_nbUniteQuantiteSuppl5, typeof(decimal)),
                    IndiceDeDepart = 146,
                    Longueur = 11,
                    SupprimerEspace = true
                };
            }
        }
        public virtual DescriptionChampCOFTW NbUniteQuantiteSuppl6
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_nbUniteQuantiteSuppl6, typeof(decimal)),
                    IndiceDeDepart = 157,
                    Longueur = 11,
                    SupprimerEspace = true
                };
            }
        }
        public virtual DescriptionChampCOFTW NbUniteQuantiteSuppl7
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_nbUniteQuantiteSuppl7, typeof(decimal)),
                    IndiceDeDepart = 168,
                    Longueur = 11,
                    SupprimerEspace = true
                };
            }
        }
        /// <summary>
        /// Slot 8 starts at 102 + 77 = 179 and ends at 189, which leaves 190 for ActiviteReference
        /// rather than a ninth quantity.
        /// </summary>
        public virtual DescriptionChampCOFTW NbUniteQuantiteSuppl8
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_nbUniteQuantiteSuppl8, typeof(decimal)),
                    IndiceDeDepart = 179,
                    Longueur = 11,
                    SupprimerEspace = true
                };
            }
        }
        /// <summary>
        /// Fifteen-character string from 190 to 204, placed in the middle of the quantity run; the
        /// slots resume at 190 + 15 = 205.
        /// </summary>
        public virtual DescriptionChampCOFTW ActiviteReference
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_activiteReference, typeof(string)),
                    IndiceDeDepart = 190,
                    Longueur = 15,
                    SupprimerEspace = true
                };
            }
        }
        /// <summary>
        /// Slots 9 to 18 restart the 11-character run after ActiviteReference. Slot n starts at 205
        /// + 11 × (n − 9); for example, slot 12 starts at 205 + 33 = 238.
        /// </summary>
        public virtual DescriptionChampCOFTW NbUniteQuantiteSuppl9
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_nbUniteQuantiteSuppl9, typeof(decimal)),
                    IndiceDeDepart = 205,
                    Longueur = 11,
                    SupprimerEspace = true
                };
            }
        }
        public virtual DescriptionChampCOFTW NbUniteQuantiteSuppl10
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_nbUniteQuantiteSuppl10, typeof(decimal)),
                    IndiceDeDepart = 216,
                    Longueur = 11,
                    SupprimerEspace = true
                };
            }
        }
        public virtual DescriptionChampCOFTW NbUniteQuantiteSuppl11
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_nbUniteQuantiteSuppl11, typeof(decimal)),
                    IndiceDeDepart = 227,
                    Longueur = 11,
                    SupprimerEspace = true
                };
            }
        }
        public virtual DescriptionChampCOFTW NbUniteQuantiteSuppl12
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_nbUniteQuantiteSuppl12, typeof(decimal)),
                    IndiceDeDepart = 238,
                    Longueur = 11,
                    SupprimerEspace = true
                };
            }
        }
        public virtual DescriptionChampCOFTW NbUniteQuantiteSuppl13
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_nbUniteQuantiteSuppl13, typeof(decimal)),
                    IndiceDeDepart = 249,
                    Longueur = 11,
                    SupprimerEspace = true
                };
            }
        }
        public virtual DescriptionChampCOFTW NbUniteQuantiteSuppl14
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_nbUniteQuantiteSuppl14, typeof(decimal)),
                    IndiceDeDepart = 260,
                    Longueur = 11,
                    SupprimerEspace = true
                };
            }
        }
        public virtual DescriptionChampCOFTW NbUniteQuantiteSuppl15
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_nbUniteQuantiteSuppl15, typeof(decimal)),
                    IndiceDeDepart = 271,
                    Longueur = 11,
                    SupprimerEspace = true
                };
            }
        }
        public virtual DescriptionChampCOFTW NbUniteQuantiteSuppl16
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_nbUniteQuantiteSuppl16, typeof(decimal)),
                    IndiceDeDepart = 282,
                    Longueur = 11,
                    SupprimerEspace = true
                };
            }
        }
        public virtual DescriptionChampCOFTW NbUniteQuantiteSuppl17
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_nbUniteQuantiteSuppl17, typeof(decimal)),
                    IndiceDeDepart = 293,
                    Longueur = 11,
                    SupprimerEspace = true
                };
            }
        }
        /// <summary>
        /// Last positional field, from 304 to 314; 304 + 11 = 315 is the first index past the
        /// described record.
        /// </summary>
        public virtual DescriptionChampCOFTW NbUniteQuantiteSuppl18
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_nbUniteQuantiteSuppl18, typeof(decimal)),
                    IndiceDeDepart = 304,
                    Longueur = 11,
                    SupprimerEspace = true
                };
            }
        }
    }
}
