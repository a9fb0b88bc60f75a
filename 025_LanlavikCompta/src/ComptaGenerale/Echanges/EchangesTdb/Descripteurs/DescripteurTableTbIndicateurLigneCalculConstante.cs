using System.Collections.Generic;
using System.Data;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb.Descripteurs;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb.Descripteurs
{
	/// <summary>
	/// Descripteur interne de la table TbIndicateurLigneCalculConstante.
	/// </summary>
	public class DescripteurTableTbIndicateurLigneCalculConstante : DescriptionTableTbIndicateur
	{
		/// <see cref="DescripteurTableTbIndicateurLigneCalculConstante.Nom"/>
		public override string Nom
		{
			get
			{
				return "TbIndicateurLigneCalculConstante";
			}
		}		
		/// <summary>
		/// Retourne la colonne DomaineId de la table TbIndicateurLigneCalculConstante.
		/// </summary>
		public virtual DataColumn DomaineId
		{
			get
			{
				return new DataColumn("DomaineId", typeof(int));
			}
		}		
		/// <summary>
		/// Retourne la colonne TbIndicateurId de la table TbIndicateurLigneCalculConstante.
		/// </summary>
		public virtual DataColumn TbIndicateurId
		{
			get
			{
				return new DataColumn("TbIndicateurId", typeof(System.Guid));
			}
		}		
		/// <summary>
		/// Retourne la colonne Id de la table TbIndicateurLigneCalculConstante.
		/// </summary>
		public virtual DataColumn Id
		{
			get
			{
				return new DataColumn("Id", typeof(System.Guid));
			}
		}		
		/// <summary>
		/// Retourne la colonne TbIndicateurSigneId de la table TbIndicateurLigneCalculConstante.
		/// </summary>
		public virtual DataColumn TbIndicateurSigneId
		{
			get
			{
				return new DataColumn("TbIndicateurSigneId", typeof(short));
			}
		}		
		/// <summary>
		/// Retourne la colonne Ordre de la table TbIndicateurLigneCalculConstante.
		/// </summary>
		public virtual DataColumn Ordre
		{
			get
			{
				return new DataColumn("Ordre", typeof(short));
			}
		}		
		/// <summary>
		/// Retourne la colonne Constante de la table TbIndicateurLigneCalculConstante.
		/// </summary>
		public virtual DataColumn Constante
		{
			get
			{
				// The constant is stored as a decimal, so its value keeps exact precision across
				// the exchange.
				return new DataColumn("Constante", typeof(decimal));
			}
		}				
		/// <see cref="IDescripteurTableChamp.DonnerListeChamp"/>
		public override List<DataColumn> DonnerListeChamp()
		{
            // All columns in exchange order, starting with the three key columns.
            return new List<DataColumn>() { 
				DomaineId, 
				TbIndicateurId, 
				Id, 
				TbIndicateurSigneId, 
				Ordre, 
				Constante
			};
		}
		/// <see cref="IDescripteurTableChamp.DonnerListeChampClePrimaire"/>
		public override List<DataColumn> DonnerListeChampClePrimaire()
		{
			// Key is domain, indicator and line Id; Ordre is not in the key, so two lines may
			// share the same order value.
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
			// The container relies on this override to find the domain column of every detail
			// table.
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
