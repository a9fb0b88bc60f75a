using System.Collections.Generic;
using System.Data;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb.Descripteurs;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb.Descripteurs
{
	/// <summary>
	/// Descripteur interne de la table TbIndicateurLigneCptable.
	/// </summary>
	public class DescripteurTableTbIndicateurLigneCptable : DescriptionTableTbIndicateur
	{
		/// <see cref="DescripteurTableTbIndicateurLigneCptable.Nom"/>
		public override string Nom
		{
			get
			{
				return "TbIndicateurLigneCptable";
			}
		}		
		/// <summary>
		/// Retourne la colonne DomaineId de la table TbIndicateurLigneCptable.
		/// </summary>
		public virtual DataColumn DomaineId
		{
			get
			{
				return new DataColumn("DomaineId", typeof(int));
			}
		}		
		/// <summary>
		/// Retourne la colonne TbIndicateurId de la table TbIndicateurLigneCptable.
		/// </summary>
		public virtual DataColumn TbIndicateurId
		{
			get
			{
				return new DataColumn("TbIndicateurId", typeof(System.Guid));
			}
		}		
		/// <summary>
		/// Retourne la colonne Id de la table TbIndicateurLigneCptable.
		/// </summary>
		public virtual DataColumn Id
		{
			get
			{
				return new DataColumn("Id", typeof(System.Guid));
			}
		}		
		/// <summary>
		/// Retourne la colonne TbIndicateurPeriodeId de la table TbIndicateurLigneCptable.
		/// </summary>
		public virtual DataColumn TbIndicateurPeriodeId
		{
			get
			{
				return new DataColumn("TbIndicateurPeriodeId", typeof(short));
			}
		}		
		/// <summary>
		/// Retourne la colonne TbIndicateurTypeSoldeId de la table TbIndicateurLigneCptable.
		/// </summary>
		public virtual DataColumn TbIndicateurTypeSoldeId
		{
			get
			{
				return new DataColumn("TbIndicateurTypeSoldeId", typeof(short));
			}
		}		
		/// <summary>
		/// Retourne la colonne TbIndicateurSigneId de la table TbIndicateurLigneCptable.
		/// </summary>
		public virtual DataColumn TbIndicateurSigneId
		{
			get
			{
				return new DataColumn("TbIndicateurSigneId", typeof(short));
			}
		}		
		/// <summary>
		/// Retourne la colonne TbIndicateurFcCptableId de la table TbIndicateurLigneCptable.
		/// </summary>
		public virtual DataColumn TbIndicateurFcCptableId
		{
			get
			{
				return new DataColumn("TbIndicateurFcCptableId", typeof(short));
			}
		}		
		/// <summary>
		/// Retourne la colonne Ordre de la table TbIndicateurLigneCptable.
		/// </summary>
		public virtual DataColumn Ordre
		{
			get
			{
				return new DataColumn("Ordre", typeof(short));
			}
		}		
		/// <summary>
		/// Retourne la colonne CptDebut de la table TbIndicateurLigneCptable.
		/// </summary>
		public virtual DataColumn CptDebut
		{
			get
			{
				// Account bounds are strings, so comparisons between them are textual.
				return new DataColumn("CptDebut", typeof(string));
			}
		}		
		/// <summary>
		/// Retourne la colonne CptFin de la table TbIndicateurLigneCptable.
		/// </summary>
		public virtual DataColumn CptFin
		{
			get
			{
				return new DataColumn("CptFin", typeof(string));
			}
		}				
		/// <see cref="IDescripteurTableChamp.DonnerListeChamp"/>
		public override List<DataColumn> DonnerListeChamp()
		{
            // All ten columns; a column added to the table must be added here too or it will not
            // be exchanged.
            return new List<DataColumn>() { 
				DomaineId, 
				TbIndicateurId, 
				Id, 
				TbIndicateurPeriodeId, 
				TbIndicateurTypeSoldeId, 
				TbIndicateurSigneId, 
				TbIndicateurFcCptableId, 
				Ordre, 
				CptDebut, 
				CptFin
			};
		}
		/// <see cref="IDescripteurTableChamp.DonnerListeChampClePrimaire"/>
		public override List<DataColumn> DonnerListeChampClePrimaire()
		{
			// The line Id alone separates the lines of one indicator; period, balance type, sign
			// and account range do not take part in uniqueness.
			return new List<DataColumn>() { 
				DomaineId, 
				TbIndicateurId, 
				Id
			} ;
		}

		/// <summary>
		/// Donne la colonne contenant le DomaineId.
		/// </summary>
		/// <returns>Colonne contenant l'indicateur du domaineId</returns>
		public override DataColumn DonnerColonneDomaineId()
		{
			// Used by DescripteurConteneurTbIndicateur.DonnerColonneDomaineId to resolve the
			// column by table name.
			return this.DomaineId;
		}

		/// <summary>
		/// Donne la colonne contenant le TbIndicateurId.
		/// </summary>
		/// <returns>Colonne contenant l'indicateur du TbIndicateurId</returns>
		public override DataColumn DonnerColonneTbIndicateurId()
		{
			return this.TbIndicateurId;
		}
	}
}
