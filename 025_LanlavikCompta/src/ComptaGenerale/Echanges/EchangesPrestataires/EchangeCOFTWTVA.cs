/*
 * Describes the fixed-width layout of a VAT code record for COFTW export, with one
 * DescriptionChampCOFTW per field giving its source column, start index and width. Code and
 * Libelle take their columns from the EchangeTVA constants. Every other field builds a new
 * DataColumn from one of the name constants and a CLR type on each read. Fields follow one another
 * without gaps from index 6 through 111, each start equal to the previous start plus its length.
 * Code, Libelle and CodeCompte are marked required, and Code, CodeCompte and
 * CodeTVAAutoliquidation are flagged as the functional identifier.
 */
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{

    /// <label>
    /// Construit la description du fichier pour l'exportation des codes TVA
    /// </label>
    public class EchangeCOFTWTVA : EchangeCOFTWBase
    {
        /// <summary>
        /// Source of the Code and Libelle columns; all other fields use the name constants below.
        /// </summary>
        private readonly Lanlavik.Compta.ComptaGenerale.Echanges.Constantes.EchangeTVA tva = new Lanlavik.Compta.ComptaGenerale.Echanges.Constantes.EchangeTVA();

        /// <summary>
        /// Column names for the fields that have no entry in EchangeTVA; each one is passed to a
        /// new DataColumn in the matching getter, so renaming a constant changes the name that
        /// field's column carries.
        /// </summary>
        private const string _codeCompte = "CodeCompteTVA";
        private const string _typeTVA = "TypeTVA";
        private const string _taux = "Taux";
        private const string _flgPositionnement = "FlgPositionnement";
        private const string _codeEmplacement = "CodeEmplacement";
        /// <summary>
        /// TVAEncaissement and FlgTVAEncaiss below are two separate columns at separate positions,
        /// each with its own constant.
        /// </summary>
        private const string _tvaEncaissement = "TVAEncaissement";
        private const string _tva0 = "TVA0";
        private const string _tauxDeduction = "TauxDeduction";
        private const string _classeTVA = "ClasseTVA";
        private const string _flgTVAEncaiss = "FlgTVAEncaiss";
        private const string _codeTypeOperation = "CodeTypeOperation";
        private const string _codeTypeTaux = "CodeTypeTaux";
        private const string _dateDebutValiditeCode = "DateDebutValiditeCode";
        private const string _dateFinValiditeCode = "DateFinValiditeCode";
        private const string _codeTVAAutoLiquidation = "CodeTVAAutoLiquidation";
        /// <summary>
        /// Used by the last field of the layout, a one-character Int32 column.
        /// </summary>
        private const string _prorata = "Prorata";

        #region Public Properties

        /// <label>
        /// Nom de la table
        /// </label>
        public virtual string NomTable => "TVA";

        /// <label>
        /// Code TVA
        /// </label>
        public virtual DescriptionChampCOFTW Code
        {
            // Each read returns a new description, so edits to a returned object do not carry over
            // to the next read.
            get
            {
                // Two characters from index 6, the first field described here; it is required and
                // part of the functional identifier.
                return new DescriptionChampCOFTW
                {
                    AlignementGauche = false,
                    InfosChamp = tva.Code,
                    IndiceDeDepart = 6,
                    Longueur = 2,
                    SupprimerEspace = true,
                    ValeurObligatoire = true,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <label>
        /// Libellé
        /// </label>
        public virtual DescriptionChampCOFTW Libelle
        {
            get
            {
                // Thirty characters from 8 (6 + 2), the widest field in this layout; it is
                // required but is not an identifier.
                return new DescriptionChampCOFTW
                {
                    AlignementGauche = false,
                    InfosChamp = tva.Libelle,
                    IndiceDeDepart = 8,
                    Longueur = 30,
                    SupprimerEspace = true,
                    ValeurObligatoire = true
                };
            }
        }

        /// <label>
        /// Code compte TVA
        /// </label>
        public virtual DescriptionChampCOFTW CodeCompte
        {
            get
            {
                // The column here is a new string DataColumn named CodeCompteTVA, built on every
                // read and not attached to any DataTable; it takes ten characters from 38 (8 +
                // 30).
                return new DescriptionChampCOFTW
                {
                    AlignementGauche = false,
                    InfosChamp = new System.Data.DataColumn(_codeCompte, typeof(string)),
                    IndiceDeDepart = 38,
                    Longueur = 10,
                    SupprimerEspace = true,
                    ValeurObligatoire = true,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <label>
        /// Taux TVA
        /// </label>
        public virtual DescriptionChampCOFTW Taux
        {
            get
            {
                // From this field on, every field sets AlignementGauche to true, while the three
                // fields above set it to false; the rate is a decimal column five characters wide
                // from 48 (38 + 10).
                return new DescriptionChampCOFTW
                {
                    AlignementGauche = true,
                    InfosChamp = new System.Data.DataColumn(_taux, typeof(decimal)),
                    IndiceDeDepart = 48,
                    Longueur = 5,
                    SupprimerEspace = true
                };
            }
        }

        /// <label>
        /// Type de TVA
        /// </label>
        public virtual DescriptionChampCOFTW TypeTVA
        {
            get
            {
                // Starts at 53, right after Taux (48 + 5); the properties are listed in position
                // order, so gaps or overlaps show up when reading down the starts.
                return new DescriptionChampCOFTW
                {
                    AlignementGauche = true,
                    InfosChamp = new System.Data.DataColumn(_typeTVA, typeof(string)),
                    IndiceDeDepart = 53,
                    Longueur = 2,
                    SupprimerEspace = true
                };
            }
        }

        /// <label>
        /// Flag positionnement
        /// </label>
        public virtual DescriptionChampCOFTW FlgPositionnement
        {
            get
            {
                // Two characters from 55 (53 + 2).
                return new DescriptionChampCOFTW
                {
                    AlignementGauche = true,
                    InfosChamp = new System.Data.DataColumn(_flgPositionnement, typeof(string)),
                    IndiceDeDepart = 55,
                    Longueur = 2,
                    SupprimerEspace = true
                };
            }
        }

        /// <label>
        /// Code emplacement
        /// </label>
        public virtual DescriptionChampCOFTW CodeEmplacement
        {
            get
            {
                // Five characters from 57 (55 + 2).
                return new DescriptionChampCOFTW
                {
                    AlignementGauche = true,
                    InfosChamp = new System.Data.DataColumn(_codeEmplacement, typeof(string)),
                    IndiceDeDepart = 57,
                    Longueur = 5,
                    SupprimerEspace = true
                };
            }
        }

        /// <label>
        /// TVA Encaissement
        /// </label>
        public virtual DescriptionChampCOFTW TVAEncaissement
        {
            get
            {
                // A one-character Int32 flag at 62 (57 + 5); TVA0 at 63, FlgTVAEncaiss at 72 and
                // Prorata at 111 use the same one-character Int32 form.
                return new DescriptionChampCOFTW
                {
                    AlignementGauche = true,
                    InfosChamp = new System.Data.DataColumn(_tvaEncaissement, typeof(Int32)),
                    IndiceDeDepart = 62,
                    Longueur = 1,
                    SupprimerEspace = true
                };
            }
        }

        /// <label>
        /// TVA O
        /// </label>
        public virtual DescriptionChampCOFTW TVA0
        {
            get
            {
                // Directly follows TVAEncaissement (62 + 1).
                return new DescriptionChampCOFTW
                {
                    AlignementGauche = true,
                    InfosChamp = new System.Data.DataColumn(_tva0, typeof(Int32)),
                    IndiceDeDepart = 63,
                    Longueur = 1,
                    SupprimerEspace = true
                };
            }
        }

        /// <label>
        /// Taux déduction
        /// </label>
        public virtual DescriptionChampCOFTW TauxDeduction
        {
            get
            {
                // A decimal column six characters wide from 64 (63 + 1), one character wider than
                // Taux.
                return new DescriptionChampCOFTW
                {
                    AlignementGauche = true,
                    InfosChamp = new System.Data.DataColumn(_tauxDeduction, typeof(decimal)),
                    IndiceDeDepart = 64,
                    Longueur = 6,
                    SupprimerEspace = true
                };
            }
        }

        /// <label>
        /// Classe TVA
        /// </label>
        public virtual DescriptionChampCOFTW ClasseTVA
        {
            get
            {
                // Two characters from 70 (64 + 6).
                return new DescriptionChampCOFTW
                {
                    AlignementGauche = true,
                    InfosChamp = new System.Data.DataColumn(_classeTVA, typeof(string)),
                    IndiceDeDepart = 70,
                    Longueur = 2,
                    SupprimerEspace = true
                };
            }
        }

        /// <label>
        /// Flag due TVA Encaissement
        /// </label>
        public virtual DescriptionChampCOFTW FlgTVAEncaiss
        {
            get
            {
                // A separate column from TVAEncaissement, with its own name and its own position
                // 72 (70 + 2).
                return new DescriptionChampCOFTW
                {
                    AlignementGauche = true,
                    InfosChamp = new System.Data.DataColumn(_flgTVAEncaiss, typeof(Int32)),
                    IndiceDeDepart = 72,
                    Longueur = 1,
                    SupprimerEspace = true
                };
            }
        }

        /// <label>
        /// Code type opération
        /// </label>
        public virtual DescriptionChampCOFTW CodeTypeOperation
        {
            get
            {
                // Ten characters from 73 (72 + 1).
                return new DescriptionChampCOFTW
                {
                    AlignementGauche = true,
                    InfosChamp = new System.Data.DataColumn(_codeTypeOperation, typeof(string)),
                    IndiceDeDepart = 73,
                    Longueur = 10,
                    SupprimerEspace = true
                };
            }
        }

        /// <label>
        /// Code type Taux
        /// </label>
        public virtual DescriptionChampCOFTW CodeTypeTaux
        {
            get
            {
                // Ten characters from 83 (73 + 10).
                return new DescriptionChampCOFTW
                {
                    AlignementGauche = true,
                    InfosChamp = new System.Data.DataColumn(_codeTypeTaux, typeof(string)),
                    IndiceDeDepart = 83,
                    Longueur = 10,
                    SupprimerEspace = true
                };
            }
        }

        /// <label>
        /// Date début de validité
        /// </label>
        public virtual DescriptionChampCOFTW DateDebutValiditeCode
        {
            get
            {
                // A DateTime column of eight characters from 93 (83 + 10); it has no
                // EstFormatDateHeure and uses the same width as the pointage dates that lack it.
                return new DescriptionChampCOFTW
                {
                    AlignementGauche = true,
                    InfosChamp = new System.Data.DataColumn(_dateDebutValiditeCode, typeof(DateTime)),
                    IndiceDeDepart = 93,
                    Longueur = 8,
                    SupprimerEspace = true
                };
            }
        }

        /// <label>
        /// Date fin de validité
        /// </label>
        public virtual DescriptionChampCOFTW DateFinValiditeCode
        {
            get
            {
                // Eight characters from 101 (93 + 8); together with DateDebutValiditeCode it
                // bounds the validity of the code.
                return new DescriptionChampCOFTW
                {
                    AlignementGauche = true,
                    InfosChamp = new System.Data.DataColumn(_dateFinValiditeCode, typeof(DateTime)),
                    IndiceDeDepart = 101,
                    Longueur = 8,
                    SupprimerEspace = true
                };
            }
        }

        /// <label>
        /// Code TVA lié à l'autoliquidation
        /// </label>
        public virtual DescriptionChampCOFTW CodeTVAAutoliquidation
        {
            get
            {
                // Two characters from 109 (101 + 8), the same width as Code; it is flagged as part
                // of the functional identifier although it is not marked required.
                return new DescriptionChampCOFTW
                {
                    AlignementGauche = true,
                    InfosChamp = new System.Data.DataColumn(_codeTVAAutoLiquidation, typeof(string)),
                    IndiceDeDepart = 109,
                    Longueur = 2,
                    SupprimerEspace = true,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <label>
        /// Flag gestion du prorata
        /// </label>
        public virtual DescriptionChampCOFTW Prorata
        {
            get
            {
                // The last field is one Int32 character at 111 (109 + 2), so the described record
                // ends at index 111.
                return new DescriptionChampCOFTW
                {
                    AlignementGauche = true,
                    InfosChamp = new System.Data.DataColumn(_prorata, typeof(Int32)),
                    IndiceDeDepart = 111,
                    Longueur = 1,
                    SupprimerEspace = true
                };
            }
        }
          
        #endregion
    }
}
