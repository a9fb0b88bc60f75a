using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    /// <summary>
    /// Table des journaux
    /// </summary>
    public class EchangeCynebexJournal
    {
        #region Fields

        /// <summary>
        /// The table and container names are the same string, and the entity name is the table name
        /// prefixed with "Entite". Every class in this set follows that pattern, so a rename has to
        /// change all three together.
        /// </summary>
        public virtual string NomTable
        {
            get
            {
                return "Journaux";
            }
        }

        public virtual string NomConteneur
        {
            get
            {
                return "Journaux";
            }
        }

        public virtual string NomEntite
        {
            get
            {
                return "EntiteJournaux";
            }
        }

        /// <summary>
        /// Id is a plain DataColumn with no column number, so it sits outside the numbered sequence
        /// 1 to 13 used by the other fields.
        /// </summary>
        public virtual DataColumn Id
        {
            get
            {
                return new DataColumn("Id", typeof(Guid));
            }
        }

        /// <summary>
        /// Code du journal
        /// </summary>
        public virtual DescriptionChampCynebex Code
        {
            // Each read builds a new DescriptionChampCynebex around a new DataColumn. A DataColumn
            // can belong to only one DataTable, so the same property can feed several tables.
            // Changing the returned object never affects later reads.
            get
            {
                // The column name is a literal that happens to match the property name. Renaming
                // the property does not rename the column.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("Code", typeof(string)),
                    NumeroColonne = 1
                };
            }
        }

        /// <summary>
        /// Libellé du journal
        /// </summary>
        public virtual DescriptionChampCynebex Libelle
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("Libelle", typeof(string)),
                    NumeroColonne = 2
                };
            }
        }
        /// <summary>
        /// Classe du journal
        /// </summary>
        public virtual DescriptionChampCynebex Classe
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("Classe", typeof(string)),
                    NumeroColonne = 3
                };
            }
        }
        /// <summary>
        /// Type du journal
        /// </summary>
        public virtual DescriptionChampCynebex TypeJournaux
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("TypeJournaux", typeof(string)),
                    NumeroColonne = 4
                };
            }
        }
        /// <summary>
        /// Compte d'extourne (compte écart)
        /// </summary>
        public virtual DescriptionChampCynebex TypeExtourne
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("TypeExtourne", typeof(string)),
                    NumeroColonne = 5
                };
            }
        }
        /// <summary>
        /// Compte lie du journal (contrepartie, compte banque, caisse)
        /// </summary>
        public virtual DescriptionChampCynebex Compte
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("Compte", typeof(string)),
                    NumeroColonne = 6
                };
            }
        }
        /// <summary>
        /// Compteur de numéros de pièces
        /// </summary>
        public virtual DescriptionChampCynebex CompteurNoPiece
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CompteurNoPiece", typeof(string)),
                    NumeroColonne = 7
                };
            }
        }
        /// <summary>
        /// Date de dernière clôture d'achats (uniquement pour les journaux d'achats, non transmis en saisie d'écritures)
        /// </summary>
        public virtual DescriptionChampCynebex DateDerniereCloture
        {
            get
            {
                // DateTime column. A DataColumn accepts DBNull by default, so a journal with no
                // closing date can leave this empty.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("DateDerniereCloture", typeof(DateTime)),
                    NumeroColonne = 8
                };
            }
        }
        /// <summary>
        /// Contrôle de la cohérence entre deux numéros de pièces consécutives
        /// </summary>
        public virtual DescriptionChampCynebex ArretNoPiece
        {
            get
            {
                // Fields 9 to 13 are Boolean flags. Any value stored in them must convert to true
                // or false.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("ArretNoPiece", typeof(bool)),
                    NumeroColonne = 9
                };
            }
        }
        /// <summary>
        /// Contrôle de la cohérence entre la date comptable et la date de facture
        /// </summary>
        public virtual DescriptionChampCynebex ArretDateFacture
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("ArretDateFacture", typeof(bool)),
                    NumeroColonne = 10
                };
            }
        }
        /// <summary>
        /// Contrôle de la cohérence des numéros de pièces
        /// </summary>
        public virtual DescriptionChampCynebex NumerotationPiece
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("NumerotationPiece", typeof(bool)),
                    NumeroColonne = 11
                };
            }
        }
        /// <summary>
        /// Possibilité d'avoir plusieurs échéances pour une écriture
        /// </summary>
        public virtual DescriptionChampCynebex GestionDateEcheance
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("GestionDateEcheance", typeof(bool)),
                    NumeroColonne = 12
                };
            }
        }
        /// <summary>
        /// Contrôle du mois comptable du journal
        /// </summary>
        public virtual DescriptionChampCynebex IndicateurMensuel
        {
            get
            {
                // Column numbers in this class run from 1 to 13 with no gaps. A new field would
                // take 14 unless the existing numbers are shifted.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("IndicateurMensuel", typeof(bool)),
                    NumeroColonne = 13
                };
            }
        }
        #endregion

    }
}
