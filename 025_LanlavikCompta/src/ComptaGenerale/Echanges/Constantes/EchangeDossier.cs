/*
 * Names the Dossier exchange table and exposes its single CodeDossier string column.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    using System.Data;

	public class EchangeDossier
	{
		public string NomTable { get; private set; }
	
		public string NomConteneur { get; private set; }
		
		public string NomEntite { get; private set; }

		/// <summary>
		/// The setters are private, so the names are fixed after construction; NomTable and
		/// NomConteneur both hold "Dossier".
		/// </summary>
		public EchangeDossier()
		{
			this.NomTable = "Dossier";
			this.NomEntite = "EntiteDossier";
			this.NomConteneur = "Dossier";
		}

        public virtual DataColumn CodeDossier
	    {
		    get
		    {
			    return new DataColumn("CodeDossier", typeof(string));
		    }
	    }
    }
}
