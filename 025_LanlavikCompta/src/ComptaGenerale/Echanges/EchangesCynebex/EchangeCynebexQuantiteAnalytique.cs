/*
 * Supplies fixed metadata for the QuantiteAnalytique table. It has three names, two unnumbered
 * columns (CodeActiAna and ActiviteId) and four fields wrapped in DescriptionChampCynebex at
 * NumeroColonne 1 to 4. Every getter builds a new object on each read.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    public class EchangeCynebexQuantiteAnalytique
    {
        #region Fields

        public virtual string NomTable
        {
            get
            {
                return "QuantiteAnalytique";
            }
        }

        public virtual string NomConteneur
        {
            get
            {
                return "QuantiteAnalytique";
            }
        }

        public virtual string NomEntite
        {
            get
            {
                return "EntiteQuantiteAnalytique";
            }
        }

        /// <summary>
        /// CodeActiAna is a string column and ActiviteId is a Guid column. Neither has a position
        /// number.
        /// </summary>
        public virtual DataColumn CodeActiAna
        {
            get
            {
                return new DataColumn("CodeActiAna", typeof(string));
            }
        }
        public virtual DescriptionChampCynebex NoQteV12
        {

            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("NoQteV12", typeof(Int32)),
                    NumeroColonne = 1
                };
            }
        }
        /// <summary>
        /// Quantite is Int32, so only whole numbers fit, and a value like 2.5 cannot be held
        /// exactly by this column.
        /// </summary>
        public virtual DescriptionChampCynebex Quantite
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("Quantite", typeof(Int32)),
                    NumeroColonne = 2
                };
            }
        }
        public virtual DescriptionChampCynebex Unite
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("Unite", typeof(string)),
                    NumeroColonne = 3
                };
            }
        }
        /// <summary>
        /// EstCalculAuto at 4 is a Boolean column that allows DBNull by default.
        /// </summary>
        public virtual DescriptionChampCynebex EstCalculAuto
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("EstCalculAuto", typeof(Boolean)),
                    NumeroColonne = 4
                };
            }
        }
        /// <summary>
        /// ActiviteId is declared after the numbered fields but carries no NumeroColonne, so the
        /// run still ends at 4.
        /// </summary>
        public virtual DataColumn ActiviteId
        {
            get
            {
                return new DataColumn("ActiviteId", typeof(Guid));
            }
        }
        #endregion
    }
}
