namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
	using System;
	using System.Data;

	/// <summary>
	/// Names for payment due dates. NomTable and NomConteneur both return "Echeance". A subclass
	/// that overrides only one of them makes the two differ.
	/// </summary>
	public class EchangeEcheance
    {
        public virtual string NomTable
		{
			get
			{
				return "Echeance";
			}
		}
		
		public virtual string NomConteneur
		{
			get
			{
				return "Echeance";
			}
		}

		public virtual string NomEntite
		{
			get
			{
				return "EntiteEcheance";
			}
		}

        /// <summary>
		/// Accesseur sur le nom de la colonne de la table Echeance correspondant à la donnée "DossierID".
		/// </summary>
		public virtual DataColumn DossierId
	    {
		    get
		    {
			    return new DataColumn("DossierId", typeof(Guid));
		    }
	    }

        /// <summary>
		/// Accesseur sur le nom de la colonne de la table Echeance correspondant à la donnée "DomaineId".
		/// </summary>
		public virtual DataColumn DomaineId
	    {
		    get
		    {
			    return new DataColumn("DomaineId", typeof(int));
		    }
	    }

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Echeance correspondant à la donnée "EcheancePieceId".
		/// </summary>        
        public virtual DataColumn EcheancePieceId
        {
            get
            {
                return new DataColumn("EcheancePieceId", typeof(Guid));
            }
        }
        
        /// <summary>
		/// Accesseur sur le nom de la colonne de la table Echeance correspondant à la donnée "StatutReglementId".
		/// </summary>
		public virtual DataColumn StatutReglementId
		{
			get
			{
				return new DataColumn("StatutReglementId", typeof(int));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Echeance correspondant à la donnée "ExerciceId".
		/// </summary>
		public virtual DataColumn ExerciceId
		{
			get
			{
				return new DataColumn("ExerciceId", typeof(Guid));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Echeance correspondant à la donnée "Dtdebutexo".
		/// </summary>
		public virtual DataColumn DtDebutExo
		{
			get
			{
				return new DataColumn("DtDebutExo", typeof(DateTime));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Echeance correspondant à la donnée "DtFinExo".
		/// </summary>
		public virtual DataColumn DtFinExo
		{
			get
			{
				return new DataColumn("DtFinExo", typeof(DateTime));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Echeance correspondant à la donnée "MouvementId".
		/// </summary>
		public virtual DataColumn MouvementId
		{
			get
			{
				return new DataColumn("MouvementId", typeof(Guid));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Echeance correspondant à la donnée "SiteCreation".
		/// </summary>
		public virtual DataColumn SiteCreation
		{
			get
			{
				return new DataColumn("SiteCreation", typeof(string));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Echeance correspondant à la donnée "CollaCreation".
		/// </summary>
		public virtual DataColumn CollaCreation
		{
			get
			{
				return new DataColumn("CollaCreation", typeof(string));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Echeance correspondant à la donnée "ProvenanceEcriId".
		/// </summary>
		public virtual DataColumn ProvenanceEcriId
		{
			get
			{
				return new DataColumn("ProvenanceEcriId", typeof(int));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Echeance correspondant à la donnée "NoOrdreEcriture".
		/// </summary>
		public virtual DataColumn NoOrdreEcriture
		{
			get
			{
				return new DataColumn("NoOrdreEcriture", typeof(int));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Echeance correspondant à la donnée "DtCreation".
		/// </summary>
		public virtual DataColumn DtCreation
		{
			get
			{
				return new DataColumn("DtCreation", typeof(DateTime));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Echeance correspondant à la donnée "NoOrdreMouvement".
		/// </summary>
		public virtual DataColumn NoOrdreMouvement
		{
			get
			{
				return new DataColumn("NoOrdreMouvement", typeof(int));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Echeance correspondant à la donnée "EstBloque".
		/// </summary>
		public virtual DataColumn EstBloque
		{
			get
			{
				return new DataColumn("EstBloque", typeof(bool));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Echeance correspondant à la donnée "CptRgltId".
		/// </summary>
		public virtual DataColumn CptRgltId
		{
			get
			{
				return new DataColumn("CptRgltId", typeof(Guid));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Echeance correspondant à la donnée "Compte".
		/// </summary>
		public virtual DataColumn Compte
		{
			get
			{
				return new DataColumn("Compte", typeof(string));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Echeance correspondant à la donnée "CodeModeReglement".
		/// </summary>
		public virtual DataColumn CodeModeReglement
		{
			get
			{
				return new DataColumn("CodeModeReglement", typeof(string));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Echeance correspondant à la donnée "TypeReglementId".
		/// </summary>
		public virtual DataColumn TypeReglementId
		{
			get
			{
				return new DataColumn("TypeReglementId", typeof(int));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Echeance correspondant à la donnée "Date".
		/// </summary>
		public virtual DataColumn Dt
		{
			get
			{
				return new DataColumn("Date", typeof(DateTime));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Echeance correspondant à la donnée "Montant".
		/// </summary>
		public virtual DataColumn Montant
		{
			get
			{
				return new DataColumn("Montant", typeof(decimal));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Echeance correspondant à la donnée "Ordre".
		/// </summary>
		public virtual DataColumn Ordre
		{
			get
			{
				return new DataColumn("Ordre", typeof(int));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Echeance correspondant à la donnée "NoPiece".
		/// </summary>
		public virtual DataColumn NoPiece
		{
			get
			{
				return new DataColumn("NoPiece", typeof(string));
			}
		}

        /// <summary>
		/// Accesseur sur le nom de la colonne de la table Echeance correspondant à la donnée "DeviseId".
		/// </summary>
		public virtual DataColumn DeviseId
		{
			get
			{
				return new DataColumn("DeviseId", typeof(string));
			}
		}

        /// <summary>
		/// Accesseur sur le nom de la colonne de la table Echeance correspondant à la donnée "MontantDevise".
		/// </summary>
		public virtual DataColumn MontantDevise
		{
			get
			{
				return new DataColumn("MontantDevise", typeof(decimal));
			}
		}
	}
}
