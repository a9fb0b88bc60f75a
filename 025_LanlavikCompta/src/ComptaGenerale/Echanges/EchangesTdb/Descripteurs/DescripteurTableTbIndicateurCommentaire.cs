using System.Collections.Generic;
using System.Data;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb.Descripteurs;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb.Descripteurs
{
	/// <summary>
	/// Descripteur interne de la table TbIndicateurCommentaire.
	/// </summary>
	public class DescripteurTableTbIndicateurCommentaire : DescriptionTableTbIndicateur
	{
		/// <see cref="DescripteurTableTbIndicateurCommentaire.Nom"/>
		public override string Nom
		{
			get
			{
				return "TbIndicateurCommentaire";
			}
		}		
		/// <summary>
		/// Retourne la colonne DomaineId de la table TbIndicateurCommentaire.
		/// </summary>
		public virtual DataColumn DomaineId
		{
			get
			{
				return new DataColumn("DomaineId", typeof(int));
			}
		}		
		/// <summary>
		/// Retourne la colonne TbIndicateurId de la table TbIndicateurCommentaire.
		/// </summary>
		public virtual DataColumn TbIndicateurId
		{
			get
			{
				return new DataColumn("TbIndicateurId", typeof(System.Guid));
			}
		}		
		/// <summary>
		/// Retourne la colonne Commentaire de la table TbIndicateurCommentaire.
		/// </summary>
		public virtual DataColumn Commentaire
		{
			get
			{
				return new DataColumn("Commentaire", typeof(string));
			}
		}				
		/// <see cref="IDescripteurTableChamp.DonnerListeChamp"/>
		public override List<DataColumn> DonnerListeChamp()
		{
            return new List<DataColumn>() { 
				DomaineId, 
				TbIndicateurId, 
				Commentaire
			};
		}
		/// <see cref="IDescripteurTableChamp.DonnerListeChampClePrimaire"/>
		public override List<DataColumn> DonnerListeChampClePrimaire()
		{
			// With no line id, the key allows at most one comment per indicator.
			return new List<DataColumn>() { 
				DomaineId, 
				TbIndicateurId
			} ;
		}		

		/// <summary>
		/// Donne la colonne contenant le DomaineId.
		/// </summary>
		/// <returns>Colonne contenant l'indicateur du domaineId</returns>
		public override DataColumn DonnerColonneDomaineId()
		{
			// Supplies the column the container uses for DomaineId lookups on this table.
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
