/*
 * Supplies fixed metadata for the RadicauxTiers table: three names, an unnumbered Guid Id and
 * three string fields wrapped in DescriptionChampCynebex at NumeroColonne 1 to 3. Each is built
 * anew on every read.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    public class EchangeCynebexRadicauxTiers
    {
        #region Fields

        /// <summary>
        /// NomTable and NomConteneur return RadicauxTiers, and NomEntite adds the Entite prefix.
        /// </summary>
        public virtual string NomTable
        {
            get
            {
                return "RadicauxTiers";
            }
        }

        public virtual string NomConteneur
        {
            get 
            {
                return "RadicauxTiers";
            }
        }

        public virtual string NomEntite
        {
            get
            {
                return "EntiteRadicauxTiers";
            }
        }

        /// <summary>
        /// Id is the only unnumbered column in this class.
        /// </summary>
        public virtual DataColumn Id
        {
            get
            {
                return new DataColumn("Id", typeof(Guid));
            }
        }
        /// <summary>
        /// All three numbered fields are string columns, so any text is accepted, with no length
        /// limit by default.
        /// </summary>
        public virtual DescriptionChampCynebex CompteCentralisateur
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CompteCentralisateur", typeof(string)),
                    NumeroColonne = 1
                };
            }
        }
        public virtual DescriptionChampCynebex Radical
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("Radical", typeof(string)),
                    NumeroColonne = 2
                };
            }
        }
        public virtual DescriptionChampCynebex TypeTiers
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("TypeTiers", typeof(string)),
                    NumeroColonne = 3
                };
            }
        }
        #endregion
    }
}
