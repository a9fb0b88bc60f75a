/*
 * Describes the fixed-width layout of a journal record in the COFTW exchange as
 * DescriptionChampCOFTW getters, each pairing a DataColumn with a start index, a length and
 * formatting flags. The columns come from three sources: the Code, Libelle and Compte columns of
 * an EchangeJournal, the DtCloture and DernierNoPiece columns of an EchangeJournalExo, and new
 * DataColumns named by the private constants for all the rest. Fields follow one another without
 * gap from index 6 to 85, so a change of length must be carried into the start index of every
 * later field. Each call returns a new description object.
 */
using System.Data;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Echanges des journaux par COFTW
    /// </summary>
    public class EchangeCOFTWJournal : EchangeCOFTWBase
    {
        #region Constantes
        /// <summary>
        /// Column names for fields with no counterpart in EchangeJournal or EchangeJournalExo. The
        /// five Est... names become short columns rather than bool, and DateMaximaleEcriture
        /// becomes a DateTime column; the matching getters fix these types.
        /// </summary>
        private const string _typeJournal = "TypeJournal";
        private const string _classeJournal = "ClasseJournal";
        private const string _typeExtourne = "TypeExtourne";
        private const string _dateMaximaleEcriture = "DateMaximaleEcriture";
        private const string _estExtourne = "EstExtourne";
        private const string _estIncrementationNumeroPiece = "EstIncrementationNumeroPiece";
        private const string _estArretNumeroPiece = "EstArretNumeroPiece";
        private const string _estArretDateFacture = "EstArretDateFacture";
        private const string _estJournalMensuel = "EstJournalMensuel";
        private const string _estArretDateEcheance = "EstArretDateEcheance";

        /// <summary>
        /// Both instances are created with this object and only supply DataColumns. echangeJournal
        /// gives the journal code, label and account, and echangeJournalExo gives the closing date
        /// and last piece number, which are laid out in the same record.
        /// </summary>
        private readonly EchangeJournal echangeJournal = new EchangeJournal();
        private readonly EchangeJournalExo echangeJournalExo = new EchangeJournalExo();
        #endregion Constantes
        #region Déclaration des constantes

        #region Table Journal
        /// <summary>
        /// Nom de la table
        /// </summary>
        public virtual string NomTable { get { return "Journal"; } }

        /// <summary>
        /// Infos du champ CodeJournal (Journal.Code)
        /// </summary>
        public virtual DescriptionChampCOFTW CodeJournal
        {
            get
            {
                // First field, two characters at index 6. It is the only field here marked both
                // mandatory and EstIdentifiantFonctionnel.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = echangeJournal.Code,
                    IndiceDeDepart = 6,
                    Longueur = 2,
                    SupprimerEspace = true,
                    ValeurObligatoire = true,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <summary>
        /// Infos du champ LibelleJournal (Journal.Libelle)
        /// </summary>
        public virtual DescriptionChampCOFTW LibelleJournal
        {
            get
            {
                // Thirty characters from 8 to 38, the widest field of the record.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = echangeJournal.Libelle,
                    IndiceDeDepart = 8,
                    Longueur = 30,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ TypeJournal 
        /// </summary>
        public virtual DescriptionChampCOFTW TypeJournal
        {
            get
            {
                // TypeJournal, ClasseJournal and TypeExtourne are three consecutive two-character
                // text fields at 38, 40 and 42.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = new DataColumn(_typeJournal, typeof(string)),
                    IndiceDeDepart = 38,
                    Longueur = 2,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ ClasseJournal 
        /// </summary>
        public virtual DescriptionChampCOFTW ClasseJournal
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = new DataColumn(_classeJournal, typeof(string)),
                    IndiceDeDepart = 40,
                    Longueur = 2,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ TypeExtourne 
        /// </summary>
        public virtual DescriptionChampCOFTW TypeExtourne
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = new DataColumn(_typeExtourne, typeof(string)),
                    IndiceDeDepart = 42,
                    Longueur = 2,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ CompteContrepartie (Journal.Compte)
        /// </summary>
        public virtual DescriptionChampCOFTW CompteContrepartie
        {
            get
            {
                // Ten characters from 44 to 54. Apart from CodeJournal, it is the only field
                // flagged EstIdentifiantFonctionnel.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = echangeJournal.Compte,
                    IndiceDeDepart = 44,
                    Longueur = 10,
                    SupprimerEspace = true,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <summary>
        /// Infos du champ DateDerniereCloture
        /// </summary>
        public virtual DescriptionChampCOFTW DateDerniereCloture
        {
            get
            {
                // Taken from EchangeJournalExo rather than EchangeJournal. It takes eight
                // characters from 54 to 62 and is followed directly by DateMaximaleEcriture.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = echangeJournalExo.DtCloture,
                    IndiceDeDepart = 54,
                    Longueur = 8,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ DateMaximaleEcriture 
        /// </summary>
        public virtual DescriptionChampCOFTW DateMaximaleEcriture
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = new DataColumn(_dateMaximaleEcriture, typeof(System.DateTime)),
                    IndiceDeDepart = 62,
                    Longueur = 8,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ NumeroPiece 
        /// </summary>
        public virtual DescriptionChampCOFTW NumeroPiece
        {
            get
            {
                // Of all three COFTW layouts here, this is the only field with SupprimerEspace set
                // to false, so it is treated unlike every other field on that flag. It takes eight
                // characters from 70 to 78, and its column comes from
                // echangeJournalExo.DernierNoPiece.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = echangeJournalExo.DernierNoPiece,
                    IndiceDeDepart = 70,
                    Longueur = 8,
                    SupprimerEspace = false
                };
            }
        }

        /// <summary>
        /// Infos du champ EstExtourne 
        /// </summary>
        public virtual DescriptionChampCOFTW EstExtourne
        {
            get
            {
                // Unlike the other short flag columns, this one is two characters wide (78 and 79)
                // and has AlignementGauche false. Flag fields therefore cannot be moved around as
                // if they were alike.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_estExtourne, typeof(short)),
                    IndiceDeDepart = 78,
                    Longueur = 2,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ EstIncrementationNumeroPiece 
        /// </summary>
        public virtual DescriptionChampCOFTW EstIncrementationNumeroPiece
        {
            get
            {
                // EstIncrementationNumeroPiece, EstArretNumeroPiece, EstArretDateFacture,
                // EstJournalMensuel and EstArretDateEcheance are one-character short fields at
                // consecutive indexes 80 to 84, all with AlignementGauche true.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = new DataColumn(_estIncrementationNumeroPiece, typeof(short)),
                    IndiceDeDepart = 80,
                    Longueur = 1,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ EstArretNumeroPiece 
        /// </summary>
        public virtual DescriptionChampCOFTW EstArretNumeroPiece
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = new DataColumn(_estArretNumeroPiece, typeof(short)),
                    IndiceDeDepart = 81,
                    Longueur = 1,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ EstArretDateFacture 
        /// </summary>
        public virtual DescriptionChampCOFTW EstArretDateFacture
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = new DataColumn(_estArretDateFacture, typeof(short)),
                    IndiceDeDepart = 82,
                    Longueur = 1,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ EstJournalMensuel 
        /// </summary>
        public virtual DescriptionChampCOFTW EstJournalMensuel
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = new DataColumn(_estJournalMensuel, typeof(short)),
                    IndiceDeDepart = 83,
                    Longueur = 1,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ EstArretDateEcheance 
        /// </summary>
        public virtual DescriptionChampCOFTW EstArretDateEcheance
        {
            get
            {
                // Last field, one character at 84, so the described record ends at index 85.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = new DataColumn(_estArretDateEcheance, typeof(short)),
                    IndiceDeDepart = 84,
                    Longueur = 1,
                    SupprimerEspace = true
                };
            }
        }

        #endregion

        #endregion
    }
}
