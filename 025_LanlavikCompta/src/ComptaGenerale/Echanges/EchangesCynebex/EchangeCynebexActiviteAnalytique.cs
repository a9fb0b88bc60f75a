/*
 * Describes how analytic activities are laid out for exchange: the table, container and entity
 * names, six typed fields with column positions 1 to 6, and an Id column. Each getter builds new
 * objects on every read, so callers never share column instances.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    public class EchangeCynebexActiviteAnalytique
    {
        public virtual string NomTable
        {
            get { return "ActiviteAnalytique"; }
        }

        public virtual string NomConteneur
        {
            get { return "ActiviteAnalytique"; }
        }

        public virtual string NomEntite
        {
            get { return "EntiteActiviteAnalytique"; }
        }

        /// <summary>
        /// Column positions run from 1 to 6 in declaration order. A DataColumn can belong to only
        /// one DataTable, so returning a fresh column on each read lets the same description feed
        /// several tables.
        /// </summary>
        public virtual DescriptionChampCynebex Code
        {
            get { return new DescriptionChampCynebex { InfosChamp = new DataColumn("Code", typeof(string)), NumeroColonne = 1 }; }
        }

        public virtual DescriptionChampCynebex Decoupe
        {
            get { return new DescriptionChampCynebex { InfosChamp = new DataColumn("Decoupe", typeof(string)), NumeroColonne = 2 }; }
        }

        public virtual DescriptionChampCynebex Libelle
        {
            get { return new DescriptionChampCynebex { InfosChamp = new DataColumn("Libelle", typeof(string)), NumeroColonne = 3 }; }
        }

        public virtual DescriptionChampCynebex EstAffectable
        {
            get { return new DescriptionChampCynebex { InfosChamp = new DataColumn("EstAffectable", typeof(bool)), NumeroColonne = 4 }; }
        }

        public virtual DescriptionChampCynebex InterdictionAffectationSelonJournal
        {
            get { return new DescriptionChampCynebex { InfosChamp = new DataColumn("InterdictionAffectationSelonJournal", typeof(int)), NumeroColonne = 5 }; }
        }

        public virtual DescriptionChampCynebex NbLigneRepartitionAna
        {
            get { return new DescriptionChampCynebex { InfosChamp = new DataColumn("NbLigneRepartitionAna", typeof(int)), NumeroColonne = 6 }; }
        }

        /// <summary>
        /// Id has no column position, unlike the six fields above.
        /// </summary>
        public virtual DataColumn Id
        {
            get { return new DataColumn("Id", typeof(Guid)); }
        }
    }
}
