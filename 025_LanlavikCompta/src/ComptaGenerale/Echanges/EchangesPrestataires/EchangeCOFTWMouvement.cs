/*
 * Describes the fixed-width layout of a movement record in the COFTW exchange: every getter
 * returns a new DescriptionChampCOFTW pairing a DataColumn with a start index, a length and
 * formatting flags. Columns already defined by EchangeMouvement are taken from the
 * echangeMouvement instance, and the others are created here from the private name constants with
 * an explicit type. The fields are contiguous from index 6 to 285, each starting where the
 * previous one ends, so resizing one field shifts every later start index. EcritureId is the only
 * member that is a bare DataColumn with no place in the record.
 */
using System;
using System.Data;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Echanges des écritures par COFTW
    /// </summary>
    public class EchangeCOFTWMouvement : EchangeCOFTWBase
    {
        #region Déclaration des constantes

        /// <summary>
        /// Created with this object. It supplies the DataColumns for Compte, Libelle, the debit and
        /// credit amounts, the quantities, Numero, CodeTVA, DtPiece, Date1, Date2, TauxTVA, the
        /// currency amounts, DtOrigine and ProvenanceMvtId.
        /// </summary>
        private readonly EchangeMouvement echangeMouvement = new EchangeMouvement();
        /// <summary>
        /// Names of the columns that EchangeMouvement does not provide. Each getter that uses one
        /// builds a new DataColumn of a fixed type (string, int, DateTime or decimal) under that
        /// name, so the name here is what the record field maps to.
        /// </summary>
        private const string _codeTVACpt = "CodeTVACpt";
        private const string _possedeLettrage = "PossedeLettrage";
        private const string _codeLettrage = "CodeLettrage";
        private const string _dtPointage = "DtPointage";
        private const string _nbActiMvt = "NbActiMvt";
        private const string _possedeEcheance = "PossedeEcheance";
        private const string _dtDeclTVA = "DtDeclTVA";
        private const string _codeTVA2 = "CodeTVA2";
        private const string _codeTVA3 = "CodeTVA3";
        private const string _pageLutrin = "PageLutrin";
        private const string _indexLutrin = "IndexLutrin";
        private const string _dtValeur = "DtValeur";
        private const string _libelleCpt = "LibelleCpt";
        private const string _flModifMvt = "FlModifMvt";
        private const string _noLigneModeleSaisieSimpl = "NoLigneModeleSaisieSimpl";
        private const string _qualifiantMvt = "QualifiantMvt";
        private const string _classeEcriture = "ClasseEcriture";
        private const string _codeDevise = "CodeDevise";
        private const string _tauxChange = "TauxChange";
        private const string _tauxTVAEquivalence = "TauxTVAEquivalence";
        private const string _tauxRetenueSource = "TauxRetenueSource";
        private const string _tauxDeductionTVA = "TauxDeductionTVA";
        #endregion Déclaration des constantes
        #region Table Mouvement
        /// <summary>
        /// Nom de la table
        /// </summary>
        public virtual string NomTable { get { return "Mouvement"; } }

        /// <summary>
        /// Infos du champ EcritureId 
        /// </summary>
        public virtual DataColumn EcritureId
        {
            get
            {
                // A Guid column with no start index or length, so it has no position in the
                // record; a new column is built on every call.
                return new DataColumn("EcritureId", typeof(Guid));
            }
        }

        /// <summary>
        /// Infos du champ CodeCompte (Mouvement.Compte)
        /// </summary>
        public virtual DescriptionChampCOFTW Compte
        {
            get
            {
                // First field, ten characters at index 6. It is the only mandatory field of this
                // layout, and it is one of the functional identifiers together with the four TVA
                // codes and ProvenanceMouvement.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = echangeMouvement.Compte,
                    IndiceDeDepart = 6,
                    Longueur = 10,
                    SupprimerEspace = true,
                    ValeurObligatoire = true,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <summary>
        /// Infos du champ Libelle (Mouvement.Libelle)
        /// </summary>
        public virtual DescriptionChampCOFTW Libelle
        {
            get
            {
                // Thirty characters from 16 to 46.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = echangeMouvement.Libelle,
                    IndiceDeDepart = 16,
                    Longueur = 30,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ MontantDebit (Mouvement.MontantDebit)
        /// </summary>
        public virtual DescriptionChampCOFTW MontantDebit
        {
            get
            {
                // MontantDebit (46 to 58) and MontantCredit (59 to 71) are two 13-character
                // amounts side by side. The currency amounts further on use only 11 characters
                // each.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = echangeMouvement.MontantDebit,
                    IndiceDeDepart = 46,
                    Longueur = 13,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ MontantCredit (Mouvement.MontantCredit)
        /// </summary>
        public virtual DescriptionChampCOFTW MontantCredit
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = echangeMouvement.MontantCredit,
                    IndiceDeDepart = 59,
                    Longueur = 13,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ Quantite1 (Mouvement.Quantite1)
        /// </summary>
        public virtual DescriptionChampCOFTW Quantite1
        {
            get
            {
                // Quantite1 and Quantite2 take 11 characters each, at 72 and 83.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = echangeMouvement.Quantite1,
                    IndiceDeDepart = 72,
                    Longueur = 11,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ Quantite2 (Mouvement.Quantite2)
        /// </summary>
        public virtual DescriptionChampCOFTW Quantite2
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = echangeMouvement.Quantite2,
                    IndiceDeDepart = 83,
                    Longueur = 11,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ Numero (Mouvement.Numero)
        /// </summary>
        public virtual DescriptionChampCOFTW Numero
        {
            get
            {
                // Eight characters from 94 to 102, where the TVA codes begin.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = echangeMouvement.Numero,
                    IndiceDeDepart = 94,
                    Longueur = 8,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ CodeTVA (Mouvement.CodeTVA)
        /// </summary>
        public virtual DescriptionChampCOFTW CodeTVA
        {
            get
            {
                // CodeTVA and CodeTVACpt are adjacent two-character codes at 102 and 104. Both are
                // flagged EstIdentifiantFonctionnel, as are CodeTVA2 and CodeTVA3 at 131 and 133.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = echangeMouvement.CodeTVA,
                    IndiceDeDepart = 102,
                    Longueur = 2,
                    SupprimerEspace = true,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <summary>
        /// Infos du champ CodeTVACpt 
        /// </summary>
        public virtual DescriptionChampCOFTW CodeTVACpt
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_codeTVACpt, typeof(string)),
                    IndiceDeDepart = 104,
                    Longueur = 2,
                    SupprimerEspace = true,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <summary>
        /// Infos du champ PossedeLettrage 
        /// </summary>
        public virtual DescriptionChampCOFTW PossedeLettrage
        {
            get
            {
                // An int column held in a single character at 106, so only a value written as one
                // character fits. PossedeEcheance at 122 and FlModifMvt at 205 are laid out the
                // same way.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = new DataColumn(_possedeLettrage, typeof(int)),
                    IndiceDeDepart = 106,
                    Longueur = 1,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ CodeLettrage 
        /// </summary>
        public virtual DescriptionChampCOFTW CodeLettrage
        {
            get
            {
                // Three-character text at 107, directly after PossedeLettrage.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_codeLettrage, typeof(string)),
                    IndiceDeDepart = 107,
                    Longueur = 3,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ DtPointage 
        /// </summary>
        public virtual DescriptionChampCOFTW DtPointage
        {
            get
            {
                // Eight characters from 110. Every date in this layout has length 8 and
                // AlignementGauche true.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = new DataColumn(_dtPointage, typeof(System.DateTime)),
                    IndiceDeDepart = 110,
                    Longueur = 8,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ NbActiMvt 
        /// </summary>
        public virtual DescriptionChampCOFTW NbActiMvt
        {
            get
            {
                // An int kept in four characters, 118 to 121, so a value needing five characters,
                // such as 10000, does not fit the field.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_nbActiMvt, typeof(int)),
                    IndiceDeDepart = 118,
                    Longueur = 4,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ PossedeEcheance 
        /// </summary>
        public virtual DescriptionChampCOFTW PossedeEcheance
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = new DataColumn(_possedeEcheance, typeof(int)),
                    IndiceDeDepart = 122,
                    Longueur = 1,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ DtDeclTVA 
        /// </summary>
        public virtual DescriptionChampCOFTW DtDeclTVA
        {
            get
            {
                // Eight characters from 123 to 130, between PossedeEcheance and CodeTVA2.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = new DataColumn(_dtDeclTVA, typeof(System.DateTime)),
                    IndiceDeDepart = 123,
                    Longueur = 8,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ CodeTVA2 
        /// </summary>
        public virtual DescriptionChampCOFTW CodeTVA2
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_codeTVA2, typeof(string)),
                    IndiceDeDepart = 131,
                    Longueur = 2,
                    SupprimerEspace = true,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <summary>
        /// Infos du champ CodeTVA3 
        /// </summary>
        public virtual DescriptionChampCOFTW CodeTVA3
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_codeTVA3, typeof(string)),
                    IndiceDeDepart = 133,
                    Longueur = 2,
                    SupprimerEspace = true,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <summary>
        /// Infos du champ PageLutrin 
        /// </summary>
        public virtual DescriptionChampCOFTW PageLutrin
        {
            get
            {
                // PageLutrin (3 characters at 135) and IndexLutrin (5 characters at 138) are int
                // columns that together fill positions 135 to 142.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_pageLutrin, typeof(int)),
                    IndiceDeDepart = 135,
                    Longueur = 3,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ IndexLutrin 
        /// </summary>
        public virtual DescriptionChampCOFTW IndexLutrin
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_indexLutrin, typeof(int)),
                    IndiceDeDepart = 138,
                    Longueur = 5,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ DtPiece (Mouvement.DtPiece)
        /// </summary>
        public virtual DescriptionChampCOFTW DtPiece
        {
            get
            {
                // DtPiece, DtValeur, Date1 and Date2 form a block of four eight-character dates
                // from 143 to 174. DtPiece, Date1 and Date2 come from EchangeMouvement, while
                // DtValeur is built here as its own DateTime column.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = echangeMouvement.DtPiece,
                    IndiceDeDepart = 143,
                    Longueur = 8,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ DtValeur 
        /// </summary>
        public virtual DescriptionChampCOFTW DtValeur
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = new DataColumn(_dtValeur, typeof(System.DateTime)),
                    IndiceDeDepart = 151,
                    Longueur = 8,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ Date1 (Mouvement.Date1)
        /// </summary>
        public virtual DescriptionChampCOFTW Date1
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = echangeMouvement.Date1,
                    IndiceDeDepart = 159,
                    Longueur = 8,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ Date2 (Mouvement.Date2)
        /// </summary>
        public virtual DescriptionChampCOFTW Date2
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = echangeMouvement.Date2,
                    IndiceDeDepart = 167,
                    Longueur = 8,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ LibelleCpt 
        /// </summary>
        public virtual DescriptionChampCOFTW LibelleCpt
        {
            get
            {
                // A second 30-character label, from 175 to 204. It is built as its own string
                // column rather than taken from EchangeMouvement.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_libelleCpt, typeof(string)),
                    IndiceDeDepart = 175,
                    Longueur = 30,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ FlModifMvt 
        /// </summary>
        public virtual DescriptionChampCOFTW FlModifMvt
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = new DataColumn(_flModifMvt, typeof(int)),
                    IndiceDeDepart = 205,
                    Longueur = 1,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ NoLigneModeleSaisieSimpl 
        /// </summary>
        public virtual DescriptionChampCOFTW NoLigneModeleSaisieSimpl
        {
            get
            {
                // An int in 11 characters, 206 to 216. That is wide enough for any Int32 written
                // in decimal with its sign: -2147483648 is 11 characters.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_noLigneModeleSaisieSimpl, typeof(int)),
                    IndiceDeDepart = 206,
                    Longueur = 11,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ QualifiantMvt 
        /// </summary>
        public virtual DescriptionChampCOFTW QualifiantMvt
        {
            get
            {
                // Two-character text at 217, ending where TauxTVA starts.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_qualifiantMvt, typeof(string)),
                    IndiceDeDepart = 217,
                    Longueur = 2,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ TauxTVA (Mouvement.TauxTVA)
        /// </summary>
        public virtual DescriptionChampCOFTW TauxTVA
        {
            get
            {
                // TauxTVA and the three rates after it (TauxTVAEquivalence, TauxRetenueSource and
                // TauxDeductionTVA) each take five characters, while TauxChange takes eight.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = echangeMouvement.TauxTVA,
                    IndiceDeDepart = 219,
                    Longueur = 5,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ CodeDevise 
        /// </summary>
        public virtual DescriptionChampCOFTW CodeDevise
        {
            get
            {
                // Three-character text at 224, placed just before MontantDebitDevise and
                // MontantCreditDevise.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_codeDevise, typeof(string)),
                    IndiceDeDepart = 224,
                    Longueur = 3,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ MontantDebitDevise (Mouvement.MontantDebitDevise)
        /// </summary>
        public virtual DescriptionChampCOFTW MontantDebitDevise
        {
            get
            {
                // 11 characters from 227, followed by MontantCreditDevise from 238 to 248. These
                // are two characters narrower than MontantDebit and MontantCredit.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = echangeMouvement.MontantDebitDevise,
                    IndiceDeDepart = 227,
                    Longueur = 11,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ MontantCreditDevise (Mouvement.MontantCreditDevise)
        /// </summary>
        public virtual DescriptionChampCOFTW MontantCreditDevise
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = echangeMouvement.MontantCreditDevise,
                    IndiceDeDepart = 238,
                    Longueur = 11,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ TauxChange 
        /// </summary>
        public virtual DescriptionChampCOFTW TauxChange
        {
            get
            {
                // A decimal rate in eight characters, 249 to 256, between the currency amounts and
                // the five-character rates.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_tauxChange, typeof(decimal)),
                    IndiceDeDepart = 249,
                    Longueur = 8,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ TauxTVAEquivalence 
        /// </summary>
        public virtual DescriptionChampCOFTW TauxTVAEquivalence
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_tauxTVAEquivalence, typeof(decimal)),
                    IndiceDeDepart = 257,
                    Longueur = 5,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ TauxRetenueSource 
        /// </summary>
        public virtual DescriptionChampCOFTW TauxRetenueSource
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_tauxRetenueSource, typeof(decimal)),
                    IndiceDeDepart = 262,
                    Longueur = 5,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ TauxDeductionTVA 
        /// </summary>
        public virtual DescriptionChampCOFTW TauxDeductionTVA
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_tauxDeductionTVA, typeof(decimal)),
                    IndiceDeDepart = 267,
                    Longueur = 5,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ ClasseEcriture 
        /// </summary>
        public virtual DescriptionChampCOFTW ClasseEcriture
        {
            get
            {
                // Two-character text at 272, between TauxDeductionTVA and DateOrigine.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_classeEcriture, typeof(string)),
                    IndiceDeDepart = 272,
                    Longueur = 2,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ DateOrigine (Mouvement.DtOrigine)
        /// </summary>
        public virtual DescriptionChampCOFTW DateOrigine
        {
            get
            {
                // The column comes from echangeMouvement.DtOrigine, so the property name and the
                // column name differ.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = echangeMouvement.DtOrigine,
                    IndiceDeDepart = 274,
                    Longueur = 8,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ ProvenanceMouvement (Mouvement.ProvenanceMvtId)
        /// </summary>
        public virtual DescriptionChampCOFTW ProvenanceMouvement
        {
            get
            {
                // Last field, three characters from 282, so the described record ends at index
                // 285. It is the only field of the three layouts with a ValeurParDefaut, set to
                // EOrigineEcriture.Comptable, and it is also flagged EstIdentifiantFonctionnel.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = echangeMouvement.ProvenanceMvtId,
                    IndiceDeDepart = 282,
                    Longueur = 3,
                    SupprimerEspace = true,
                    ValeurParDefaut = EOrigineEcriture.Comptable,
                    EstIdentifiantFonctionnel = true
                };
            }
        }
        #endregion
    }
}
