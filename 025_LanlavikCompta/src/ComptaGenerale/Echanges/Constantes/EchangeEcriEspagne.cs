namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    using System;
	using System.Data;

	/// <summary>
	/// Names for the Spanish-specific details of an entry. Rows link to the entry through
	/// EcritureId.
	/// </summary>
	public class EchangeEcriEspagne
    {
        public virtual string NomTable
		{
			get
			{
				return "EcriEspagne";
			}
		}
		
		public virtual string NomConteneur
		{
			get
			{
				return "EcriEspagne";
			}
		}

		public virtual string NomEntite
		{
			get
			{
				return "EntiteEcriEspagne";
			}
		}

        /// <summary>
		/// Accesseur sur le nom de la colonne de la table EcriEspagne correspondant à la donnée "DossierID".
		/// </summary>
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
			    return new DataColumn("DomaineId", typeof(int));
		    }
	    }

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table EcriEspagne correspondant à la donnée "EcritureId".
		/// </summary>      
        public virtual DataColumn EcritureId
		{
			get
			{
				return new DataColumn("EcritureId", typeof(Guid));
			}
		}
        
        /// <summary>
        /// Accesseur sur le nom de la colonne de la table EcriEspagne correspondant à la donnée "StatutReglementId".
        /// </summary>
        public virtual DataColumn StatutReglementId
        {
            get
            {
                return new DataColumn("StatutReglementId", typeof(int));
            }
        }
        
        /// <summary>
        /// Accesseur sur le nom de la colonne de la table EcriEspagne correspondant à la donnée "countryId".
        /// </summary>
        public virtual DataColumn CountryId
        {
            get
            {
                return new DataColumn("CountryId", typeof(String));
            }
        }

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table EcriEspagne correspondant à la donnée "QualifiantIdentificationEspagneId".
		/// </summary>
		public virtual DataColumn QualifiantIdentificationEspagneId
		{
			get
			{
				return new DataColumn("QualifiantIdentificationEspagneId", typeof(int));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table EcriEspagne correspondant à la donnée "TypeDocEspagneId".
		/// </summary>
		public virtual DataColumn TypeDocEspagneId
		{
			get
			{
				return new DataColumn("TypeDocEspagneId", typeof(int));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table EcriEspagne correspondant à la donnée "LibTiers".
		/// </summary>
		public virtual DataColumn LibTiers
		{
			get
			{
				return new DataColumn("LibTiers", typeof(string));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table EcriEspagne correspondant à la donnée "NoIdentification".
		/// </summary>
		public virtual DataColumn NoIdentification
		{
			get
			{
				return new DataColumn("NoIdentification", typeof(string));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table EcriEspagne correspondant à la donnée "NoFacture".
		/// </summary>
		public virtual DataColumn NoFacture
		{
			get
			{
				return new DataColumn("NoFacture", typeof(string));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table EcriEspagne correspondant à la donnée "NoFactureOrigine".
		/// </summary>
		public virtual DataColumn NoFactureOrigine
		{
			get
			{
				return new DataColumn("NoFactureOrigine", typeof(string));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table EcriEspagne correspondant à la donnée "CleOperation".
		/// </summary>
		public virtual DataColumn CleOperation
		{
			get
			{
				return new DataColumn("CleOperation", typeof(string));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table EcriEspagne correspondant à la donnée "NoDebut".
		/// </summary>
		public virtual DataColumn NoDebut
		{
			get
			{
				return new DataColumn("NoDebut", typeof(string));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table EcriEspagne correspondant à la donnée "NoFin".
		/// </summary>
		public virtual DataColumn NoFin
		{
			get
			{
				return new DataColumn("NoFin", typeof(string));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table EcriEspagne correspondant à la donnée "NbDocument".
		/// </summary>
		public virtual DataColumn NbDocument
		{
			get
			{
				return new DataColumn("NbDocument", typeof(int));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table EcriEspagne correspondant à la donnée "NoRegistreTVA".
		/// </summary>
		public virtual DataColumn NoRegistreTVA
		{
			get
			{
				return new DataColumn("NoRegistreTVA", typeof(int));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table EcriEspagne correspondant à la donnée "SiteCreation".
		/// </summary>
		public virtual DataColumn SiteCreation
		{
			get
			{
				return new DataColumn("SiteCreation", typeof(string));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table EcriEspagne correspondant à la donnée "CollaCreation".
		/// </summary>
		public virtual DataColumn CollaCreation
		{
			get
			{
				return new DataColumn("CollaCreation", typeof(string));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table EcriEspagne correspondant à la donnée "NoOrdre".
		/// </summary>
		public virtual DataColumn NoOrdre
		{
			get
			{
				return new DataColumn("NoOrdre", typeof(int));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table EcriEspagne correspondant à la donnée "DtCreation".
		/// </summary>
		public virtual DataColumn DtCreation
		{
			get
			{
				return new DataColumn("DtCreation", typeof(DateTime));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table EcriEspagne correspondant à la donnée "ProvenanceEcriId".
		/// </summary>
		public virtual DataColumn ProvenanceEcriId
		{
			get
			{
				return new DataColumn("ProvenanceEcriId", typeof(int));
			}
		}
    }
}
