/*
 * Describes the CptPerioVisa exchange table the same way as the comment table: fixed table and
 * entity names, plus getters that each build a new, unattached DataColumn on every call. Id
 * through IdFonctionnelPeriode repeat the comment table's column names and types.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    using System;
	using System.Data;

	public class EchangeCptPerioVisa
    {
		public virtual string NomTable
		{
			get
			{
				return "CptPerioVisa";
			}
		}

		public virtual string NomEntite
		{
			get
			{
				return "EntiteCptPerioVisa";
			}
		}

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

	    /// <summary>
	    /// EtatVisaId, TypeVisaId and OrigineVisaId are Int32, while the key columns above are
	    /// Guid.
	    /// </summary>
	    public virtual DataColumn EtatVisaId
	    {
		    get
		    {
			    return new DataColumn("EtatVisaId", typeof(Int32));
		    }
	    }

	    public virtual DataColumn TypeVisaId
	    {
		    get
		    {
			    return new DataColumn("TypeVisaId", typeof(Int32));
		    }
	    }

	    public virtual DataColumn DtPoseVisa
	    {
		    get
		    {
			    return new DataColumn("DtPoseVisa", typeof(DateTime));
		    }
	    }

	    public virtual DataColumn UtilisateurPoseVisa
	    {
		    get
		    {
			    return new DataColumn("UtilisateurPoseVisa", typeof(string));
		    }
	    }

	    /// <summary>
	    /// Retraits are recorded as a DateTime and user-string pair, like placement. Value-type
	    /// columns allow DBNull by default, so DtRetraitVisa needs a DBNull check before a cast to
	    /// DateTime.
	    /// </summary>
	    public virtual DataColumn DtRetraitVisa
	    {
		    get
		    {
			    return new DataColumn("DtRetraitVisa", typeof(DateTime));
		    }
	    }

	    public virtual DataColumn UtilisateurRetraitVisa
	    {
		    get
		    {
			    return new DataColumn("UtilisateurRetraitVisa", typeof(string));
		    }
	    }

	    public virtual DataColumn OrigineVisaId
	    {
		    get
		    {
			    return new DataColumn("OrigineVisaId", typeof(Int32));
		    }
	    }
    }
}
