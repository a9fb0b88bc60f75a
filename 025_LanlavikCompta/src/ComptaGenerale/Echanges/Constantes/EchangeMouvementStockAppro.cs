/*
 * Gives the MouvementStockAppro exchange layout with table, container and entity names and virtual
 * getters that each return a new DataColumn. A movement is identified by the creation columns
 * shared with EchangeEcriAN plus NoOrdre and EcritureId. Its percentage and period columns match
 * those of EchangeMouvementLibreStockAppro.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    using System;
    using System.Data;

    public class EchangeMouvementStockAppro
    {
        public virtual string NomTable { get { return "MouvementStockAppro"; } }

        public virtual string NomConteneur { get { return "MouvementStockAppro"; } }

        public virtual string NomEntite { get { return "EntiteMouvementStockAppro"; } }

        public virtual DataColumn DtDebutExo { get { return new DataColumn("DtDebutExo", typeof(System.DateTime)); } }

        public virtual DataColumn DtFinExo { get { return new DataColumn("DtFinExo", typeof(System.DateTime)); } }

        /// <summary>
        /// SiteCreation through DtCreation use the same names and types as in EchangeEcriAN and
        /// EchangeAnaLigneAffMvt.
        /// </summary>
        public virtual DataColumn SiteCreation { get { return new DataColumn("SiteCreation", typeof(string)); } }

        public virtual DataColumn CollaCreation { get { return new DataColumn("CollaCreation", typeof(string)); } }

        public virtual DataColumn ProvenanceEcriId { get { return new DataColumn("ProvenanceEcriId", typeof(int)); } }

        public virtual DataColumn NoOrdreEcriture { get { return new DataColumn("NoOrdreEcriture", typeof(int)); } }

        public virtual DataColumn DtCreation { get { return new DataColumn("DtCreation", typeof(System.DateTime)); } }

        /// <summary>
        /// The order column here is named "NoOrdre", not "NoOrdreMvt" as in EchangeAnaLigneAffMvt.
        /// </summary>
        public virtual DataColumn NoOrdre { get { return new DataColumn("NoOrdre", typeof(int)); } }

        public virtual DataColumn IdFonctionnelPeriode { get { return new DataColumn("IdFonctionnelPeriode", typeof(Guid)); } }

        public virtual DataColumn PrcEnMagasin { get { return new DataColumn("PrcEnMagasin", typeof(decimal)); } }

        public virtual DataColumn PrcEnCours { get { return new DataColumn("PrcEnCours", typeof(decimal)); } }

        public virtual DataColumn PrcConsomme { get { return new DataColumn("PrcConsomme", typeof(decimal)); } }

        public virtual DataColumn EstGenereeStocks { get { return new DataColumn("EstGenereeStocks", typeof(bool)); } }

        public virtual DataColumn EcritureId { get { return new DataColumn("EcritureId", typeof(Guid)); } }
    }
}
