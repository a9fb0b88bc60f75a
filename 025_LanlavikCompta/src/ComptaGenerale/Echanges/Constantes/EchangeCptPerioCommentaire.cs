/*
 * Describes the CptPerioCommentaire exchange table as a catalogue of a table name, an entity name
 * and one getter per column, where each getter builds a System.Data.DataColumn with a fixed name
 * and CLR type. Nothing is cached or shared between calls: every read returns a new column that
 * belongs to no table yet. Callers assemble a DataTable schema by reading the getters they need
 * and adding the columns in their own order.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    using System;
	using System.Data;

	/// <summary>
	/// Every member is virtual, so a subclass can rename a column or change its type; the code that
	/// builds a table and the code that reads its rows need the same instance type for column names
	/// to agree.
	/// </summary>
	public class EchangeCptPerioCommentaire
    {
		public virtual string NomTable
		{
			get
			{
				return "CptPerioCommentaire";
			}
		}

		public virtual string NomEntite
		{
			get
			{
				return "EntiteCptPerioCommentaire";
			}
		}

        /// <summary>
        /// A new DataColumn is built on each read, so two reads of Id are different objects:
        /// compare them by ColumnName, not by reference. A DataColumn can belong to only one
        /// DataTable, and the fresh instance is what lets one getter feed several tables.
        /// </summary>
        public virtual DataColumn Id
	    {
		    get
		    {
			    return new DataColumn("Id", typeof(Guid));
		    }
	    }

        public virtual DataColumn DossierId
	    {
		    get
		    {
			    return new DataColumn("DossierId", typeof(Guid));
		    }
	    }

	    /// <summary>
	    /// DomaineId is typed Int32, while the other identifier columns here are Guid; a DataRow
	    /// value for it must be convertible to Int32, so storing a Guid there fails.
	    /// </summary>
	    public virtual DataColumn DomaineId
	    {
		    get
		    {
			    return new DataColumn("DomaineId", typeof(Int32));
		    }
	    }

	    public virtual DataColumn CompteId
	    {
		    get
		    {
			    return new DataColumn("CompteId", typeof(Guid));
		    }
	    }

	    public virtual DataColumn CompteNumero
	    {
		    get
		    {
			    return new DataColumn("CompteNumero", typeof(string));
		    }
	    }

	    public virtual DataColumn PeriodeId
	    {
		    get
		    {
			    return new DataColumn("PeriodeId", typeof(Guid));
		    }
	    }

	    public virtual DataColumn IdFonctionnelPeriode
	    {
		    get
		    {
			    return new DataColumn("IdFonctionnelPeriode", typeof(Guid));
		    }
	    }

	    public virtual DataColumn CommentaireOrigineId
	    {
		    get
		    {
			    return new DataColumn("CommentaireOrigineId", typeof(Guid));
		    }
	    }

	    public virtual DataColumn TypePointSuspensId
	    {
		    get
		    {
			    return new DataColumn("TypePointSuspensId", typeof(Int32));
		    }
	    }

	    public virtual DataColumn CommentaireEnReponseAId
	    {
		    get
		    {
			    return new DataColumn("CommentaireEnReponseAId", typeof(Guid));
		    }
	    }

	    public virtual DataColumn NoOrdre
	    {
		    get
		    {
			    return new DataColumn("NoOrdre", typeof(Int32));
		    }
	    }

	    /// <summary>
	    /// No DateTimeMode is set on the column, so it keeps the DataColumn default of
	    /// UnspecifiedLocal.
	    /// </summary>
	    public virtual DataColumn DtCreation
	    {
		    get
		    {
			    return new DataColumn("DtCreation", typeof(DateTime));
		    }
	    }

	    public virtual DataColumn UtilisateurCreationCommentaire
	    {
		    get
		    {
			    return new DataColumn("UtilisateurCreationCommentaire", typeof(string));
		    }
	    }

	    public virtual DataColumn DtModif
	    {
		    get
		    {
			    return new DataColumn("DtModif", typeof(DateTime));
		    }
	    }

	    public virtual DataColumn UtilisateurModifCommentaire
	    {
		    get
		    {
			    return new DataColumn("UtilisateurModifCommentaire", typeof(string));
		    }
	    }

	    /// <summary>
	    /// Flag columns are typed bool but still allow DBNull by default, so a row read needs a
	    /// DBNull check before casting to bool.
	    /// </summary>
	    public virtual DataColumn EstCommentaireClient
	    {
		    get
		    {
			    return new DataColumn("EstCommentaireClient", typeof(bool));
		    }
	    }

	    public virtual DataColumn EstImportant
	    {
		    get
		    {
			    return new DataColumn("EstImportant", typeof(bool));
		    }
	    }

	    public virtual DataColumn EstModifiable
	    {
		    get
		    {
			    return new DataColumn("EstModifiable", typeof(bool));
		    }
	    }

	    public virtual DataColumn Montant
	    {
		    get
		    {
			    return new DataColumn("Montant", typeof(decimal));
		    }
	    }

	    public virtual DataColumn EstNoteSynthese
	    {
		    get
		    {
			    return new DataColumn("EstNoteSynthese", typeof(bool));
		    }
	    }

	    public virtual DataColumn EstReportN1
	    {
		    get
		    {
			    return new DataColumn("EstReportN1", typeof(bool));
		    }
	    }

	    public virtual DataColumn EstExcluEditionDossierAnnuel
	    {
		    get
		    {
			    return new DataColumn("EstExcluEditionDossierAnnuel", typeof(bool));
		    }
	    }

	    public virtual DataColumn EstResolu
	    {
		    get
		    {
			    return new DataColumn("EstResolu", typeof(bool));
		    }
	    }

	    public virtual DataColumn Commentaire
	    {
		    get
		    {
			    return new DataColumn("Commentaire", typeof(string));
		    }
	    }

	    public virtual DataColumn IdFonctionnel
	    {
		    get
		    {
			    return new DataColumn("IdFonctionnel", typeof(Guid));
		    }
	    }
    }
}
