/*
 * Supplies fixed metadata for the Ecriture table as a type derived from EchangeCynebexBase: three
 * names, two bare DataColumn members and thirty-two fields wrapped in DescriptionChampCynebex. The
 * wrapped fields carry NumeroColonne values from 1 to 32 in declaration order, with no gap or
 * repeat. Id and Commentaire have no position. Every getter allocates a new object on each read
 * and the class holds no state, so reads can come in any order. All members are virtual, so a
 * subclass can change the name, type or position of one field without touching the others.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    public class EchangeCynebexEcriture : EchangeCynebexBase
    {
        #region Fields

        /// <summary>
        /// NomTable and NomConteneur both return Ecriture, and NomEntite adds the Entite prefix to
        /// that same word.
        /// </summary>
        public virtual string NomTable
        {
            get
            {
                return "Ecriture";
            }
        }

        public virtual string NomConteneur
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

        /// <summary>
        /// Id is a Guid column with no NumeroColonne, unlike the numbered fields that follow.
        /// </summary>
        public virtual DataColumn Id
        {
            get
            {
                return new DataColumn("Id", typeof(Guid));
            }
        }
        public virtual DescriptionChampCynebex Journal
        {
            get
            {
                // Each read builds a fresh DataColumn and wrapper. A column taken here can be
                // added to one DataTable, so a second table needs a second read. Editing the
                // returned object changes nothing for later callers.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("Journal", typeof(string)),
                    NumeroColonne = 1
                };
            }
        }
        public virtual DescriptionChampCynebex TypeEcriture
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("TypeEcriture", typeof(string)),
                    NumeroColonne = 2
                };
            }
        }
        
        /// <summary>
        /// DatePiece at 3 and DateFacture at 6 are separate DateTime columns, so one can be set
        /// without the other.
        /// </summary>
        public virtual DescriptionChampCynebex DatePiece
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("DatePiece", typeof(DateTime)),
                    NumeroColonne = 3
                };
            }
        }
        
        public virtual DescriptionChampCynebex NoPiece
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("NoPiece", typeof(string)),
                    NumeroColonne = 4
                };
            }
        }
        
        public virtual DescriptionChampCynebex LibelleEcriture
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("LibelleEcriture", typeof(string)),
                    NumeroColonne = 5
                };
            }
        }
        
        /// <summary>
        /// Commentaire is a bare String DataColumn with no position, which is why the numbering
        /// goes straight from LibelleEcriture at 5 to DateFacture at 6.
        /// </summary>
        public virtual DataColumn Commentaire
        {
            get
            {
                return new DataColumn("Commentaire", typeof(String));
            }
        }
        
        public virtual DescriptionChampCynebex DateFacture
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("DateFacture", typeof(DateTime)),
                    NumeroColonne = 6
                };
            }
        }
        
        public virtual DescriptionChampCynebex Site
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("Site", typeof(string)),
                    NumeroColonne = 7
                };
            }
        }
        
        
        public virtual DescriptionChampCynebex Collaborateur
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("Collaborateur", typeof(string)),
                    NumeroColonne = 8
                };
            }
        }
        
        /// <summary>
        /// Emetteur and NoOrdre are Int32 columns, so a row holds only values that fit a 32-bit
        /// signed integer, up to 2147483647.
        /// </summary>
        public virtual DescriptionChampCynebex Emetteur
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("Emetteur", typeof(Int32)),
                    NumeroColonne = 9
                };
            }
        }
        
        public virtual DescriptionChampCynebex NoOrdre
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("NoOrdre", typeof(Int32)),
                    NumeroColonne = 10
                };
            }
        }
        
        /// <summary>
        /// The Boolean indicators at positions 11, 16, 18, 25, 30 and 31 are created with the
        /// DataColumn default of AllowDBNull true, so a row can hold DBNull in place of true or
        /// false.
        /// </summary>
        public virtual DescriptionChampCynebex IndicateurEcritureExtournee
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("IndicateurEcritureExtournee", typeof(Boolean)),
                    NumeroColonne = 11
                };
            }
        }
        
        /// <summary>
        /// Although named as an indicator, this field is typed Int32 rather than Boolean like
        /// IndicateurEcritureExtournee at 11, so rows hold integer values here.
        /// </summary>
        public virtual DescriptionChampCynebex IndicateurEcritureNonModifiable
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("IndicateurEcritureNonModifiable", typeof(Int32)),
                    NumeroColonne = 12
                };
            }
        }
        
        /// <summary>
        /// DateCreation and DateModification are DateTime columns at 13 and 14. The time of the
        /// change is held separately as text in HeureModification at 32.
        /// </summary>
        public virtual DescriptionChampCynebex DateCreation
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("DateCreation", typeof(DateTime)),
                    NumeroColonne = 13
                };
            }
        }
        
        public virtual DescriptionChampCynebex DateModification
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("DateModification", typeof(DateTime)),
                    NumeroColonne = 14
                };
            }
        }
        
        
        public virtual DescriptionChampCynebex NoFiscal
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("NoFiscal", typeof(Int32)),
                    NumeroColonne = 15
                };
            }
        }
        
        public virtual DescriptionChampCynebex IndicateurDestructionEcriture
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("IndicateurDestructionEcriture", typeof(Boolean)),
                    NumeroColonne = 16
                };
            }
        }
        
        /// <summary>
        /// Devise at 17 is a string column with no length limit, because a new DataColumn has
        /// MaxLength -1.
        /// </summary>
        public virtual DescriptionChampCynebex Devise
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("Devise", typeof(string)),
                    NumeroColonne = 17
                };
            }
        }
        
        public virtual DescriptionChampCynebex IndicateurReSaisieLibelle
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("IndicateurReSaisieLibelle", typeof(Boolean)),
                    NumeroColonne = 18
                };
            }
        }
        
        public virtual DescriptionChampCynebex CompteContrepartie
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CompteContrepartie", typeof(string)),
                    NumeroColonne = 19
                };
            }
        }
        
        /// <summary>
        /// NoModification at 20 is Int32, like NoFiscal at 15 and NoTransfertInterface at 23.
        /// </summary>
        public virtual DescriptionChampCynebex NoModification
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("NoModification", typeof(Int32)),
                    NumeroColonne = 20
                };
            }
        }
        
        /// <summary>
        /// The debit and credit counterpart amounts are Double columns, which use binary floating
        /// point. EchangeCynebexLettrage stores its debit and credit as Decimal, so moving values
        /// between the two needs a double-to-decimal conversion.
        /// </summary>
        public virtual DescriptionChampCynebex MontantContrePartieDebit
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("MontantContrePartieDebit", typeof(Double)),
                    NumeroColonne = 21
                };
            }
        }
        
        public virtual DescriptionChampCynebex MontantContrePartieCredit
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("MontantContrePartieCredit", typeof(Double)),
                    NumeroColonne = 22
                };
            }
        }

        public virtual DescriptionChampCynebex NoTransfertInterface
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("NoTransfertInterface", typeof(Int32)),
                    NumeroColonne = 23
                };
            }
        }

        public virtual DescriptionChampCynebex TypeDocument
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("TypeDocument", typeof(string)),
                    NumeroColonne = 24
                };
            }
        }

        public virtual DescriptionChampCynebex IndicateurExport
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("IndicateurExport", typeof(Boolean)),
                    NumeroColonne = 25
                };
            }
        }

        /// <summary>
        /// CodeSocieteModele, GUIDModele, TypeReglement and RegistreTVA, at positions 26 to 29, are
        /// all string columns.
        /// </summary>
        public virtual DescriptionChampCynebex CodeSocieteModele
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CodeSocieteModele", typeof(string)),
                    NumeroColonne = 26
                };
            }
        }

        /// <summary>
        /// GUIDModele is a string column, not a Guid column like Id. Any text is accepted, and no
        /// Guid parsing happens at the column level.
        /// </summary>
        public virtual DescriptionChampCynebex GUIDModele
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("GUIDModele", typeof(string)),
                    NumeroColonne = 27
                };
            }
        }
        public virtual DescriptionChampCynebex TypeReglement
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("TypeReglement", typeof(string)),
                    NumeroColonne = 28
                };
            }
        }
        public virtual DescriptionChampCynebex RegistreTVA
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("RegistreTVA", typeof(string)),
                    NumeroColonne = 29
                };
            }
        }
        /// <summary>
        /// IndicateurCommentaireEcriture at 30 is a Boolean field, separate from the unnumbered
        /// String column Commentaire.
        /// </summary>
        public virtual DescriptionChampCynebex IndicateurCommentaireEcriture
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("IndicateurCommentaireEcriture", typeof(Boolean)),
                    NumeroColonne = 30
                };
            }
        }
        public virtual DescriptionChampCynebex IndicateurPieceJointe
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("IndicateurPieceJointe", typeof(Boolean)),
                    NumeroColonne = 31
                };
            }
        }
        /// <summary>
        /// HeureModification holds the last position, 32, and is typed String, so the time is kept
        /// as text with no DateTime checking. A new numbered field would take 33 to keep the run
        /// unbroken.
        /// </summary>
        public virtual DescriptionChampCynebex HeureModification
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("HeureModification", typeof(String)),
                    NumeroColonne = 32
                };
            }
        }
        #endregion
    }
}
