/*
 * Supplies fixed metadata for the LienEtalon table: three names, an unnumbered Guid Id and eleven
 * fields wrapped in DescriptionChampCynebex with NumeroColonne 1 to 11. Unlike
 * EchangeCynebexEcriture and EchangeCynebexEcheanceMouvement, this class has no declared base
 * type. Every getter returns a new object on each read, and the class keeps no state, so reads can
 * happen in any order.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    public class EchangeCynebexEtalon
    {

        /// <summary>
        /// NomTable and NomConteneur both return LienEtalon, and NomEntite adds the Entite prefix.
        /// None of the three names matches the class name.
        /// </summary>
        public virtual string NomTable
        {
            get
            {
                return "LienEtalon";
            }
        }

        public virtual string NomConteneur
        {
            get
            {
                return "LienEtalon";
            }
        }

        public virtual string NomEntite
        {
            get
            {
                return "EntiteLienEtalon";
            }
        }


        /// <summary>
        /// Id is the only member without a NumeroColonne. It is a Guid column created anew on each
        /// read.
        /// </summary>
        public virtual DataColumn Id
        {
            get
            {
                return new DataColumn("Id", typeof(Guid));
            }
        }
        public virtual DescriptionChampCynebex CodeEtalon1
        {
            get
            {
                // The three code fields at positions 1 to 3 are string columns. Because each read
                // gives a fresh DataColumn, the same property can feed more than one DataTable
                // without the error raised when a column already belongs to another table.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CodeEtalon1", typeof(string)),
                    NumeroColonne = 1
                };
            }
        }

        public virtual DescriptionChampCynebex CodeEtalon2
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CodeEtalon2", typeof(string)),
                    NumeroColonne = 2
                };
            }
        }
        public virtual DescriptionChampCynebex CodeEtalonAnalytique
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CodeEtalonAnalytique", typeof(string)),
                    NumeroColonne = 3
                };
            }
        }
        /// <summary>
        /// Positions 4 to 11 are all bool columns. Each new DataColumn allows DBNull by default, so
        /// a row can hold no value rather than true or false.
        /// </summary>
        public virtual DescriptionChampCynebex CompteEtalon1Actif
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CompteEtalon1Actif", typeof(bool)),
                    NumeroColonne = 4
                };
            }
        }
        public virtual DescriptionChampCynebex CompteEtalon2Actif
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CompteEtalon2Actif", typeof(bool)),
                    NumeroColonne = 5
                };
            }
        }
        public virtual DescriptionChampCynebex TVAEtalon1Actif
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("TVAEtalon1Actif", typeof(bool)),
                    NumeroColonne = 6
                };
            }
        }
        public virtual DescriptionChampCynebex JournauxEtalon1Actif
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("JournauxEtalon1Actif", typeof(bool)),
                    NumeroColonne = 7
                };
            }
        }
        public virtual DescriptionChampCynebex EtalonAnalytiqueActif
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("EtalonAnalytiqueActif", typeof(bool)),
                    NumeroColonne = 8
                };
            }
        }
        public virtual DescriptionChampCynebex EtalonImmobilisationActif
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("EtalonImmobilisationActif", typeof(bool)),
                    NumeroColonne = 9
                };
            }
        }
        public virtual DescriptionChampCynebex EtalonEmpruntActif
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("EtalonEmpruntActif", typeof(bool)),
                    NumeroColonne = 10
                };
            }
        }
        /// <summary>
        /// EtalonStocksActif closes the run at 11, so a new numbered field would take 12 to keep
        /// the numbers contiguous.
        /// </summary>
        public virtual DescriptionChampCynebex EtalonStocksActif
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("EtalonStocksActif", typeof(bool)),
                    NumeroColonne = 11
                };
            }
        }
    }
}
