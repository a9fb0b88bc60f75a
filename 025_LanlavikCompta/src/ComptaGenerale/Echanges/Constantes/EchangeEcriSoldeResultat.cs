/*
 * Describes the EcriSoldeResultat exchange layout with table, container and entity names. Its
 * typed columns hold the fiscal-year start and end dates, the creating site and collaborator
 * codes, an int provenance and the entry order number. They also hold a creation date, an int
 * entry class and the EcritureId Guid. Each getter builds a new DataColumn whenever it is read.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeEcriSoldeResultat
    {
        #region Implementation des membres de IEchange

        public virtual string NomTable
        {
            get { return "EcriSoldeResultat"; }
        }

        public virtual string NomConteneur
        {
            get { return "EcriSoldeResultat"; }
        }

        public virtual string NomEntite
        {
            get { return "EntiteEcriSoldeResultat"; }
        }

        #endregion

        #region Colonnes de EchangeEcriSoldeResultat
        /// <summary>
        /// These two DateTime columns bound the exercise and reuse the names and type of the same
        /// columns in the AnaLigneAffMvtStockAppro layouts.
        /// </summary>
        public virtual DataColumn DtDebutExo
        {
            get { return new DataColumn("DtDebutExo", typeof(DateTime)); }
        }
        public virtual DataColumn DtFinExo
        {
            get { return new DataColumn("DtFinExo", typeof(DateTime)); }
        }

        public virtual DataColumn SiteCreation
        {
            get { return new DataColumn("SiteCreation", typeof(string)); }
        }
        public virtual DataColumn CollaCreation
        {
            get { return new DataColumn("CollaCreation", typeof(string)); }
        }

        public virtual DataColumn ProvenanceEcriId
        {
            get { return new DataColumn("ProvenanceEcriId", typeof(int)); }
        }

        public virtual DataColumn NoOrdreEcriture
        {
            get { return new DataColumn("NoOrdreEcriture", typeof(int)); }
        }

        public virtual DataColumn DtCreation
        {
            get { return new DataColumn("DtCreation", typeof(DateTime)); }
        }
        /// <summary>
        /// The property is ClasseEcritureId but the int column it builds is named ClasseEcri, so
        /// lookups by name must use ClasseEcri.
        /// </summary>
        public virtual DataColumn ClasseEcritureId
        {
            get { return new DataColumn("ClasseEcri", typeof(int)); }
        }

        public virtual DataColumn EcritureId
        {
            get { return new DataColumn("EcritureId", typeof(Guid)); }
        }
        #endregion

    }
}
