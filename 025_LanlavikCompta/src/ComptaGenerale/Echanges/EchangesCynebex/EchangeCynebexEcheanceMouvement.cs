/*
 * Supplies fixed metadata for the EcheanceMouvement table: three names and a set of column
 * definitions, each built fresh by its getter on every read. Id and MouvementId are bare
 * DataColumn objects with no position. The six other fields are wrapped in DescriptionChampCynebex
 * with NumeroColonne 1 to 6 in declaration order. NomTable and NomConteneur return the same
 * string, and NomEntite adds the Entite prefix to it. The class keeps no state, so members can be
 * read in any order and any number of times.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    /// <summary>
    /// Describes the due-date table. It derives from EchangeCynebexBase and declares its own names
    /// and columns.
    /// </summary>
    public class EchangeCynebexEcheanceMouvement : EchangeCynebexBase
    {
        #region Fields

        public virtual string NomTable
        {
            get
            {
                return "EcheanceMouvement";
            }
        }

        public virtual string NomConteneur
        {
            get
            {
                return "EcheanceMouvement";
            }
        }

        public virtual string NomEntite
        {
            get
            {
                return "EntiteEcheanceMouvement";
            }
        }

        /// <summary>
        /// Id and MouvementId carry no NumeroColonne, so they stand apart from the numbered fields
        /// 1 to 6. MouvementId is a Guid column, the same type as Id.
        /// </summary>
        public virtual DataColumn Id
        {
            get
            {
                return new DataColumn("Id", typeof(Guid));
            }
        }
        public virtual DataColumn MouvementId
        {
            get
            {
                return new DataColumn("MouvementId", typeof(Guid));
            }
        }
        public virtual DescriptionChampCynebex DateEcheance
        {
            get
            {
                // A new column is created on each read. One DataColumn can be attached to only one
                // DataTable, so a caller building several tables must read the property again for
                // each table.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("DateEcheance", typeof(DateTime)),
                    NumeroColonne = 1
                };
            }
        }

        public virtual DescriptionChampCynebex MontantEcheance
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("MontantEcheance", typeof(double)),
                    NumeroColonne = 2
                };
            }
        }
        public virtual DescriptionChampCynebex TauxEcheance
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("TauxEcheance", typeof(double)),
                    NumeroColonne = 3
                };
            }
        }
        public virtual DescriptionChampCynebex ModeReglement
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("ModeReglement", typeof(string)),
                    NumeroColonne = 4
                };
            }
        }
        /// <summary>
        /// Both indicator fields are Boolean columns. A new DataColumn has AllowDBNull set to true
        /// by default, so a row may still hold DBNull instead of true or false.
        /// </summary>
        public virtual DescriptionChampCynebex IndicateurEcheanceBloquee
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("IndicateurEcheanceBloquee", typeof(Boolean)),
                    NumeroColonne = 5
                };
            }
        }
        public virtual DescriptionChampCynebex IndicateurEcheanceReglee
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("IndicateurEcheanceReglee", typeof(Boolean)),
                    NumeroColonne = 6
                };
            }
        }
        #endregion
    }
}
