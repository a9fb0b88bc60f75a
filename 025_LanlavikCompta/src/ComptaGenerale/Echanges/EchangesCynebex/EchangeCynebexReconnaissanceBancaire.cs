/*
 * Supplies fixed metadata for the ReconnaissanceBancaire table: three names and a single Boolean
 * field, ModeReconnaissance, at NumeroColonne 1. The class has no Id column.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    public class EchangeCynebexReconnaissanceBancaire
    {
        #region Fields

        public virtual string NomTable
        {
            get
            {
                return "ReconnaissanceBancaire";
            }
        }

        public virtual string NomConteneur
        {
            get
            {
                return "ReconnaissanceBancaire";
            }
        }

        public virtual string NomEntite
        {
            get
            {
                return "EntiteReconnaissanceBancaire";
            }
        }

        /// <summary>
        /// A new column is built on each read, and it allows DBNull by default, so a row can hold
        /// no value instead of true or false.
        /// </summary>
        public virtual DescriptionChampCynebex ModeReconnaissance
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("ModeReconnaissance", typeof(Boolean)),
                    NumeroColonne = 1
                };
            }
        }
        #endregion
    }
}
