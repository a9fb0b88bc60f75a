/*
 * Describes the MouvementLibreStockAppro exchange table. Each virtual getter creates a new
 * DataColumn on every access, leaving the caller free to add it to any DataTable. The three Prc
 * columns and IdFonctionnelPeriode share names and types with EchangeMouvementStockAppro. This
 * class uses an Id and its own date, label, amount and quantity columns where that class uses the
 * creation key.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    using System;
    using System.Data;

    public class EchangeMouvementLibreStockAppro
    {
        public virtual string NomTable { get { return "MouvementLibreStockAppro"; } }

        public virtual string NomConteneur { get { return "MouvementLibreStockAppro"; } }

        public virtual string NomEntite { get { return "EntiteMouvementLibreStockAppro"; } }

        public virtual DataColumn DtDebutExo { get { return new DataColumn("DtDebutExo", typeof(System.DateTime)); } }

        public virtual DataColumn DtFinExo { get { return new DataColumn("DtFinExo", typeof(System.DateTime)); } }

        /// <summary>
        /// Id and IdFonctionnelPeriode are two distinct Guid columns.
        /// </summary>
        public virtual DataColumn Id { get { return new DataColumn("Id", typeof(Guid)); } }

        public virtual DataColumn IdFonctionnelPeriode { get { return new DataColumn("IdFonctionnelPeriode", typeof(Guid)); } }

        public virtual DataColumn Compte { get { return new DataColumn("Compte", typeof(string)); } }

        /// <summary>
        /// PrcEnMagasin, PrcEnCours and PrcConsomme are decimal, so their values keep exact base-10
        /// precision.
        /// </summary>
        public virtual DataColumn PrcEnMagasin { get { return new DataColumn("PrcEnMagasin", typeof(decimal)); } }

        public virtual DataColumn PrcEnCours { get { return new DataColumn("PrcEnCours", typeof(decimal)); } }

        public virtual DataColumn PrcConsomme { get { return new DataColumn("PrcConsomme", typeof(decimal)); } }

        public virtual DataColumn EstGenereeStocks { get { return new DataColumn("EstGenereeStocks", typeof(bool)); } }

        public virtual DataColumn DtMvt { get { return new DataColumn("DtMvt", typeof(System.DateTime)); } }

        public virtual DataColumn Libelle { get { return new DataColumn("Libelle", typeof(string)); } }

        public virtual DataColumn Montant { get { return new DataColumn("Montant", typeof(decimal)); } }

        /// <summary>
        /// Qte1 and Qte2 are decimal and sit beside the decimal Montant column.
        /// </summary>
        public virtual DataColumn Qte1 { get { return new DataColumn("Qte1", typeof(decimal)); } }

        public virtual DataColumn Qte2 { get { return new DataColumn("Qte2", typeof(decimal)); } }
    }
}
