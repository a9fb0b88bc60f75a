/*
 * Describes the columns of a bank reconciliation record for the Cynebex exchange. Each field
 * property builds a new DescriptionChampCynebex that pairs a DataColumn, giving the column name
 * and CLR type, with its column number. A separate Id property supplies a Guid column. The table,
 * container and entity names are virtual like the fields, so a derived class can override any of
 * them. Every getter returns a new object, so a caller that changes a returned column or
 * description leaves later reads of the same property untouched.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    public class EchangeCynebexRapprochementBancaire : EchangeCynebexBase
    {
        #region Variables
        /// <summary>
        /// Column names shared by the getters below. Renaming one changes the DataColumn name that
        /// every caller sees for that field.
        /// </summary>
        private const string _dateModificationRapp = "DateModification";
        private const string _noOrdreRapp = "NoOrdreRapp";
        private const string _dateRapprochement = "DateRapprochement";
        private const string _compte = "Compte";
        private const string _soldeCreditAObtenir = "SoldeCreditAObtenir";
        private const string _soldeDebitAObtenir = "SoldeDebitAObtenir";
        private const string _soldeCreditPointe = "SoldeCreditPointe";
        private const string _soldeDebitPointe = "SoldeDebitPointe";
        private const string _indicateurCommentaire = "IndicateurCommentaire";
        private const string _commentaire = "Commentaire";
        #endregion
        /// <summary>
        /// NomTable and NomConteneur return the same text today. They are separate virtual
        /// properties, so a derived class can change one without touching the other.
        /// </summary>
        public virtual string NomTable => "RapprochementBancaire";

        public virtual string NomConteneur => "RapprochementBancaire";

        public virtual string NomEntite => "EntiteRapprochementBancaire";

        /// <summary>
        /// Date de Modification des Rapprochements Bancaires 
        /// </summary>
        public virtual DescriptionChampCynebex DateModificationRapp
        {
            // This is the only field here that sets EstFormatDateHeure to true. DateRapprochement
            // is also typed DateTime but leaves that flag unset.
            get
            {
                return new DescriptionChampCynebex()
                {
                    InfosChamp = new DataColumn(_dateModificationRapp, typeof(DateTime)),
                    NumeroColonne = 1,
                    EstFormatDateHeure = true
                };
            }
        }

        /// <summary>
        /// Numéro d'ordre du Rapprochement Bancaire
        /// </summary>
        public virtual DescriptionChampCynebex NoOrdreRapp
        {
            get
            {
                // Integer order number, placed at column 2 right after the modification date.
                return new DescriptionChampCynebex()
                {
                    InfosChamp = new DataColumn(_noOrdreRapp, typeof(int)),
                    NumeroColonne = 2,
                };
            }
        }
        /// <summary>
        /// Date de Rapprochement
        /// </summary>
        public virtual DescriptionChampCynebex DateRapprochement
        {
            get
            {
                // A plain DateTime column at position 3, with no EstFormatDateHeure set, unlike
                // DateModificationRapp.
                return new DescriptionChampCynebex()
                {
                    InfosChamp = new DataColumn(_dateRapprochement, typeof(DateTime)),
                    NumeroColonne = 3,
                };
            }
        }
        /// <summary>
        /// Compte Général concerné par le Rapprochement Bancaire.
        /// </summary>
        public virtual DescriptionChampCynebex Compte
        {
            get
            {
                // Typed as a string, so the account keeps its text form as given and is not
                // converted to a number.
                return new DescriptionChampCynebex()
                {
                    InfosChamp = new DataColumn(_compte, typeof(string)),
                    NumeroColonne = 4,
                };
            }
        }
        /// <summary>
        /// Solde Crédit à Obtenir
        /// </summary>
        public virtual DescriptionChampCynebex SoldeCreditAObtenir
        {
            get
            {
                // The four balance fields, at columns 5 to 8, are all typed decimal. Together they
                // form the credit and debit pairs for the balances to obtain and the pointed
                // balances.
                return new DescriptionChampCynebex()
                {
                    InfosChamp = new DataColumn(_soldeCreditAObtenir, typeof(decimal)),
                    NumeroColonne = 5,
                };
            }
        }
        /// <summary>
        /// Solde Débit à Obtenir
        /// </summary>
        public virtual DescriptionChampCynebex SoldeDebitAObtenir
        {
            get
            {
                return new DescriptionChampCynebex()
                {
                    InfosChamp = new DataColumn(_soldeDebitAObtenir, typeof(decimal)),
                    NumeroColonne = 6,
                };
            }
        }
        /// <summary>
        /// Solde Crédit Pointé
        /// </summary>
        public virtual DescriptionChampCynebex SoldeCreditPointe
        {
            get
            {
                return new DescriptionChampCynebex()
                {
                    InfosChamp = new DataColumn(_soldeCreditPointe, typeof(decimal)),
                    NumeroColonne = 7,
                };
            }
        }
        /// <summary>
        /// Solde Débit Pointé
        /// </summary>
        public virtual DescriptionChampCynebex SoldeDebitPointe
        {
            get
            {
                return new DescriptionChampCynebex()
                {
                    InfosChamp = new DataColumn(_soldeDebitPointe, typeof(decimal)),
                    NumeroColonne = 8,
                };
            }
        }
        
        /// <summary>
        /// Indicateur de Commentaire ( 0 : Pas de commentaire ; 1 : commentaire).
        /// </summary>
        public virtual DescriptionChampCynebex IndicateurCommentaire
        {
            get
            {
                // Typed Boolean, which gives this indicator a bool DataColumn rather than an
                // integer one.
                return new DescriptionChampCynebex()
                {
                    InfosChamp = new DataColumn(_indicateurCommentaire, typeof(Boolean)),
                    NumeroColonne = 9,
                };
            }
        }
        /// <summary>
        /// Commentaire
        /// </summary>
        public virtual DescriptionChampCynebex Commentaire
        {
            get
            {
                // Given column number 0, while the other fields use 1 through 9.
                return new DescriptionChampCynebex()
                {
                    InfosChamp = new DataColumn(_commentaire, typeof(string)),
                    NumeroColonne = 0,
                };
            }
        }

      
        /// <summary>
        /// Champ interne de l'échange Cynebex Id
        /// </summary>
        public virtual DataColumn Id => new DataColumn("Id", typeof(Guid));

    }
}
