/*
 * Supplies fixed metadata for the Lettrage table: three names and twelve fields, each wrapped in
 * DescriptionChampCynebex with NumeroColonne 1 to 12 in declaration order. The class has no Id or
 * other unnumbered column and no declared base type. Every getter builds a new column and wrapper
 * on each read, and no state is shared between calls.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    public class EchangeCynebexLettrage
    {
        #region Fields
        
        /// <summary>
        /// NomTable and NomConteneur return Lettrage, and NomEntite is the same word with the
        /// Entite prefix.
        /// </summary>
        public virtual string NomTable
        {
            get
            {
                return "Lettrage";
            }
        }

        public virtual string NomConteneur
        {
            get
            {
                return "Lettrage";
            }
        }

        public virtual string NomEntite
        {
            get
            {
                return "EntiteLettrage";
            }
        }

        public virtual DescriptionChampCynebex Compte
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("Compte", typeof(string)),
                    NumeroColonne = 1
                };
            }
        }
        /// <summary>
        /// ExerciceRelatif is an Int32 column, so it holds a whole number that may be negative as
        /// well as positive.
        /// </summary>
        public virtual DescriptionChampCynebex ExerciceRelatif
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("ExerciceRelatif", typeof(Int32)),
                    NumeroColonne = 2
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
                    NumeroColonne = 3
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
                    NumeroColonne = 4
                };
            }
        }
        /// <summary>
        /// Emetteur and NoOrdre are Int32 here, as in EchangeCynebexEcriture, where they sit at 9
        /// and 10 instead of 5 and 6. Positions are numbered per class and are not shared between
        /// classes.
        /// </summary>
        public virtual DescriptionChampCynebex Emetteur
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("Emetteur", typeof(Int32)),
                    NumeroColonne = 5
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
                    NumeroColonne = 6
                };
            }
        }
        public virtual DescriptionChampCynebex DateCreation
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("DateCreation", typeof(DateTime)),
                    NumeroColonne = 7
                };
            }
        }
        /// <summary>
        /// MontantDebit and MontantCredit are Decimal columns, while EchangeCynebexEcriture uses
        /// Double for its counterpart amounts. A value such as 0.1 is therefore stored exactly here
        /// but not there.
        /// </summary>
        public virtual DescriptionChampCynebex MontantDebit
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("MontantDebit", typeof(Decimal)),
                    NumeroColonne = 8
                };
            }
        }
        public virtual DescriptionChampCynebex MontantCredit
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("MontantCredit", typeof(Decimal)),
                    NumeroColonne = 9
                };
            }
        }
        /// <summary>
        /// CodeLettrage is a String column with the default MaxLength of -1, so the column enforces
        /// no length limit.
        /// </summary>
        public virtual DescriptionChampCynebex CodeLettrage
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CodeLettrage", typeof(String)),
                    NumeroColonne = 10
                };
            }
        }
        /// <summary>
        /// DateValeurLettrage is a DateTime column, separate from DateCreation at 7.
        /// </summary>
        public virtual DescriptionChampCynebex DateValeurLettrage
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("DateValeurLettrage", typeof(DateTime)),
                    NumeroColonne = 11
                };
            }
        }
        /// <summary>
        /// NoOrdreMouvement holds the last position, 12, and is Int32 like NoOrdre at 6, so the two
        /// order numbers are separate fields of the same type.
        /// </summary>
        public virtual DescriptionChampCynebex NoOrdreMouvement
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("NoOrdreMouvement", typeof(Int32)),
                    NumeroColonne = 12
                };
            }
        }
        #endregion
    }
}
