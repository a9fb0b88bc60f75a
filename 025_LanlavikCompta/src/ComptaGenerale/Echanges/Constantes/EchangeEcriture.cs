namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
	using System;
	using System.Data;
    
    /// <summary>
    /// Le nom de table très générique imposé par l'héritage (Ecriture) est 
    /// en contradiction total avec ce dictionnaire qu'il devrait être miroir.
    /// Le préfixe constant "Echange" permet d'éviter la confusion avec un 
    /// accès direct aux données.
    /// </summary>
	public class EchangeEcriture
	{
		public virtual string NomTable
		{
			get
			{
				return "Ecriture";
			}
		}
		
		public virtual string NomConteneur
		{
			get
			{
				return "Ecriture";
			}
		}

		public virtual string NomEntite
		{
			get
			{
				return "EntiteEcriture";
			}
		}

        /// <summary>
        /// An entity name with no matching table or container property. Its returned text equals
        /// the property name.
        /// </summary>
        public virtual string NomEntiteLienExtourne
        {
            get
            {
                return "NomEntiteLienExtourne";
            }
        }

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "Id".
		/// </summary>
		public virtual DataColumn Id
	    {
		    get
		    {
			    return new DataColumn("Id", typeof(Guid));
		    }
	    }

        /// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "DossierID".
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
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "ExerciceId".
		/// </summary>
		public virtual DataColumn ExerciceId
		{
			get
			{
				return new DataColumn("ExerciceId", typeof(Guid));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "DtdebutExo".
		/// </summary>
		public virtual DataColumn DtDebutExo
		{
			get
			{
				return new DataColumn("DtDebutExo", typeof(DateTime));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "DtFinExo".
		/// </summary>
		public virtual DataColumn DtFinExo
		{
			get
			{
				return new DataColumn("DtFinExo", typeof(DateTime));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "PeriodeId".
		/// </summary>
		public virtual DataColumn PeriodeId
		{
			get
			{
				return new DataColumn("PeriodeId", typeof(Guid));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "IdFonctionnelPeriode".
		/// </summary>
		public virtual DataColumn IdFonctionnelPeriode
		{
			get
			{
				return new DataColumn("IdFonctionnelPeriode", typeof(Guid));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "ProvenanceEcriId".
		/// </summary>
		public virtual DataColumn ProvenanceEcriId
		{
			get
			{
				return new DataColumn("ProvenanceEcriId", typeof(int));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "OrigineEcriId".
		/// Pas explicité
		/// </summary>
		public virtual DataColumn OrigineEcriId
		{
			get
			{
				return new DataColumn("OrigineEcriId", typeof(int));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "TypeDocId".
		/// </summary>
		public virtual DataColumn TypeDocId
		{
			get
			{
				return new DataColumn("TypeDocId", typeof(int));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "JnlExoId".
		/// </summary>
		public virtual DataColumn JnlExoId
		{
			get
			{
				return new DataColumn("JnlExoId", typeof(Guid));
			}
		}
        
		/// <summary>
		/// The journal code as a string, carried beside JnlExoId. The journal can be found by code
		/// when the Guid does not exist on the receiving side.
		/// </summary>
		public virtual DataColumn CodeJournal
		{
			get
			{
				return new DataColumn("CodeJournal", typeof(string));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "CptContrepartieId".
		/// </summary>
		public virtual DataColumn CptContrepartieId
		{
			get
			{
				return new DataColumn("CptContrepartieId", typeof(Guid));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "Compte".
		/// </summary>
		public virtual DataColumn Compte
		{
			get
			{
				return new DataColumn("Compte", typeof(string));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "CollaCreation".
		/// </summary>
		public virtual DataColumn CollaCreation
		{
			get
			{
				return new DataColumn("CollaCreation", typeof(string));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "DtCreation".
		/// </summary>
		public virtual DataColumn DtCreation
		{
			get
			{
				return new DataColumn("DtCreation", typeof(DateTime));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "DtDerniereModif".
		/// </summary>
		public virtual DataColumn DtDerniereModif
		{
			get
			{
				return new DataColumn("DtDerniereModif", typeof(DateTime));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "DtEcri".
		/// </summary>
		public virtual DataColumn DtEcri
		{
			get
			{
				return new DataColumn("DtEcri", typeof(DateTime));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "DtFacture".
		/// </summary>
		public virtual DataColumn DtFacture
		{
			get
			{
				return new DataColumn("DtFacture", typeof(DateTime));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "EstExporte".
		/// </summary>
		public virtual DataColumn EstExporte
		{
			get
			{
				return new DataColumn("EstExporte", typeof(bool));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "Libelle".
		/// </summary>
		public virtual DataColumn Libelle
		{
			get
			{
				return new DataColumn("Libelle", typeof(string));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "MontantCredit".
		/// </summary>
		public virtual DataColumn MontantCredit
		{
			get
			{
				return new DataColumn("MontantCredit", typeof(decimal));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "MontantDebit".
		/// </summary>
		public virtual DataColumn MontantDebit
		{
			get
			{
				return new DataColumn("MontantDebit", typeof(decimal));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "EstModifiable".
		/// </summary>
		public virtual DataColumn EstModifiable
		{
			get
			{
				return new DataColumn("EstModifiable", typeof(bool));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "EstDansDeclTVA".
		/// </summary>
		public virtual DataColumn EstDansDeclTVA
		{
			get
			{
				return new DataColumn("EstDansDeclTVA", typeof(bool));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "NoFacture".
		/// </summary>
		public virtual DataColumn NoFacture
		{
			get
			{
				return new DataColumn("NoFacture", typeof(string));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "NoFiscal".
		/// </summary>
		public virtual DataColumn NoFiscal
		{
			get
			{
				return new DataColumn("NoFiscal", typeof(string));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "NoOrdre".
		/// </summary>
		public virtual DataColumn NoOrdre
		{
			get
			{
				return new DataColumn("NoOrdre", typeof(int));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "NoPiece".
		/// </summary>
		public virtual DataColumn NoPiece
		{
			get
			{
				return new DataColumn("NoPiece", typeof(string));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "EstSaisieLibLibre".
		/// </summary>
		public virtual DataColumn EstSaisieLibLibre
		{
			get
			{
				return new DataColumn("EstSaisieLibLibre", typeof(bool));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "SiteCreation".
		/// </summary>
		public virtual DataColumn SiteCreation
		{
			get
			{
				return new DataColumn("SiteCreation", typeof(string));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "TauxChange".
		/// </summary>
		public virtual DataColumn TauxChange
		{
			get
			{
				return new DataColumn("TauxChange", typeof(decimal));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "DtValidation".
		/// </summary>
		public virtual DataColumn DtValidation
		{
			get
			{
				return new DataColumn("DtValidation", typeof(DateTime));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "EcriExtourneGenereeId".
		/// </summary>
		public virtual DataColumn EcriExtourneGenereeId
		{
			get
			{
				return new DataColumn("EcriExtourneGenereeId", typeof(Guid));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "SiteCreationEcriExtourneGeneree".
		/// </summary>
		public virtual DataColumn SiteCreationEcriExtourneGeneree
		{
			get
			{
				return new DataColumn("SiteCreationEcriExtourneGeneree", typeof(string));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "CollaCreationEcriExtourneGeneree".
		/// </summary>
		public virtual DataColumn CollaCreationEcriExtourneGeneree
		{
			get
			{
				return new DataColumn("CollaCreationEcriExtourneGeneree", typeof(string));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "ProvenanceEcriExtourneGenereeId".
		/// </summary>
		public virtual DataColumn ProvenanceEcriExtourneGenereeId
		{
			get
			{
				return new DataColumn("ProvenanceEcriExtourneGenereeId", typeof(int));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "NoOrdreEcriExtourneGeneree".
		/// </summary>
		public virtual DataColumn NoOrdreEcriExtourneGeneree
		{
			get
			{
				return new DataColumn("NoOrdreEcriExtourneGeneree", typeof(int));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "DtCreationEcriExtourneGeneree".
		/// </summary>
		public virtual DataColumn DtCreationEcriExtourneGeneree
		{
			get
			{
				return new DataColumn("DtCreationEcriExtourneGeneree", typeof(DateTime));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "MasqueSaisieEcriId".
		/// </summary>
		public virtual DataColumn MasqueSaisieEcriId
		{
			get
			{
				return new DataColumn("MasqueSaisieEcriId", typeof(int));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "NoTransfert".
		/// </summary>
		public virtual DataColumn NoTransfert
		{
			get
			{
				return new DataColumn("NoTransfert", typeof(int));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "Commentaire".
		/// </summary>
		public virtual DataColumn Commentaire
		{
			get
			{
				return new DataColumn("Commentaire", typeof(string));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "CodeModeReglement".
		/// </summary>
		public virtual DataColumn CodeModeReglement
		{
			get
			{
				return new DataColumn("CodeModeReglement", typeof(string));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "EstLieeFeuilleTravail".
		/// </summary>
		public virtual DataColumn EstLieeFeuilleTravail
		{
			get
			{
				return new DataColumn("EstLieeFeuilleTravail", typeof(bool));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "DeviseId".
		/// </summary>
		public virtual DataColumn DeviseId
		{
			get
			{
				return new DataColumn("DeviseId", typeof(string));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "MontantDebitDevise".
		/// </summary>
		public virtual DataColumn MontantDebitDevise
		{
			get
			{
				return new DataColumn("MontantDebitDevise", typeof(decimal));
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la colonne de la table Ecriture correspondant à la donnée "MontantCreditDevise".
		/// </summary>
		public virtual DataColumn MontantCreditDevise
		{
			get
			{
				return new DataColumn("MontantCreditDevise", typeof(decimal));
			}
		}
    }
}
