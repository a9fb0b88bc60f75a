/*
 * Supplies fixed metadata for the ParametresDossier table: three names, an unnumbered Memo string
 * column and seven fields wrapped in DescriptionChampCynebex at NumeroColonne 1 to 7. Each getter
 * returns a new object on every read, and the class keeps no state.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    public class EchangeCynebexParamDossier
    {
        #region Fields
        
        public virtual string NomTable
        {
            get
            {
                return "ParametresDossier";
            }
        }

        public virtual string NomConteneur
        {
            get
            {
                return "ParametresDossier";
            }
        }

        public virtual string NomEntite
        {
            get
            {
                return "EntiteParametresDossier";
            }
        }
        /// <summary>
        /// Memo has no NumeroColonne, so it sits outside the numbered run from 1 to 7. It is a
        /// string column with no length limit by default.
        /// </summary>
        public virtual DataColumn Memo
        {
            get
            {
                return new DataColumn("Memo", typeof(string));
            }
        }
        /// <summary>
        /// Code and Libelle at 1 and 2 are string columns created anew on each read, so each caller
        /// gets its own DataColumn to add to a table.
        /// </summary>
        public virtual DescriptionChampCynebex Code
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("Code", typeof(string)),
                    NumeroColonne = 1
                };
            }
        }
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
        /// The values come in pairs by type: two string fields at 3 and 4, and two Double fields at
        /// 5 and 6.
        /// </summary>
        public virtual DescriptionChampCynebex ValeurAlpha1
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("ValeurAlpha1", typeof(string)),
                    NumeroColonne = 3
                };
            }
        }
        public virtual DescriptionChampCynebex ValeurAlpha2
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("ValeurAlpha2", typeof(string)),
                    NumeroColonne = 4
                };
            }
        }
        /// <summary>
        /// ValeurNumerique1 and ValeurNumerique2 are Double, so fractional values are stored as
        /// binary floating point.
        /// </summary>
        public virtual DescriptionChampCynebex ValeurNumerique1
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("ValeurNumerique1", typeof(Double)),
                    NumeroColonne = 5
                };
            }
        }
        public virtual DescriptionChampCynebex ValeurNumerique2
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("ValeurNumerique2", typeof(Double)),
                    NumeroColonne = 6
                };
            }
        }
        /// <summary>
        /// IndicateurPresenceMemo1 at 7 is a Boolean column, kept apart from the unnumbered Memo
        /// column.
        /// </summary>
        public virtual DescriptionChampCynebex IndicateurPresenceMemo1
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("IndicateurPresenceMemo1", typeof(Boolean)),
                    NumeroColonne = 7
                };
            }
        }
        #endregion
    }
}
