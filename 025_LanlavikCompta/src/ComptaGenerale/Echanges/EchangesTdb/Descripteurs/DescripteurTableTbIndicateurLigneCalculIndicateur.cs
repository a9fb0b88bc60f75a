using System.Collections.Generic;
using System.Data;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb.Descripteurs;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb.Descripteurs
{
	/// <summary>
	/// Descripteur interne de la table TbIndicateurLigneCalculIndicateur.
	/// </summary>
	public class DescripteurTableTbIndicateurLigneCalculIndicateur : DescriptionTableTbIndicateur
	{
		/// <see cref="DescripteurTableTbIndicateurLigneCalculIndicateur.Nom"/>
		public override string Nom
		{
			get
			{
				return "TbIndicateurLigneCalculIndicateur";
			}
		}		
		/// <summary>
		/// Retourne la colonne DomaineId de la table TbIndicateurLigneCalculIndicateur.
		/// </summary>
		public virtual DataColumn DomaineId
		{
			get
			{
				return new DataColumn("DomaineId", typeof(int));
			}
		}		
		/// <summary>
		/// Retourne la colonne TbIndicateurId de la table TbIndicateurLigneCalculIndicateur.
		/// </summary>
		public virtual DataColumn TbIndicateurId
		{
			get
			{
				return new DataColumn("TbIndicateurId", typeof(System.Guid));
			}
		}		
		/// <summary>
		/// Retourne la colonne Id de la table TbIndicateurLigneCalculIndicateur.
		/// </summary>
		public virtual DataColumn Id
		{
			get
			{
				return new DataColumn("Id", typeof(System.Guid));
			}
		}		
		/// <summary>
		/// Retourne la colonne TbIndicateurSigneId de la table TbIndicateurLigneCalculIndicateur.
		/// </summary>
		public virtual DataColumn TbIndicateurSigneId
		{
			get
			{
				return new DataColumn("TbIndicateurSigneId", typeof(short));
			}
		}		
		/// <summary>
		/// Retourne la colonne Ordre de la table TbIndicateurLigneCalculIndicateur.
		/// </summary>
		public virtual DataColumn Ordre
		{
			get
			{
				return new DataColumn("Ordre", typeof(short));
			}
		}		
		/// <summary>
		/// Retourne la colonne LigneCalculTbIndicateurPerimetreId de la table TbIndicateurLigneCalculIndicateur.
		/// </summary>
		public virtual DataColumn LigneCalculTbIndicateurPerimetreId
		{
			get
			{
				// The perimeter of the referenced indicator is stored here; between sites it can
				// differ from this indicator's own perimeter.
				return new DataColumn("LigneCalculTbIndicateurPerimetreId", typeof(System.Guid));
			}
		}		
		/// <summary>
		/// Retourne la colonne LigneCalculTbIndicateurCode de la table TbIndicateurLigneCalculIndicateur.
		/// </summary>
		public virtual DataColumn LigneCalculTbIndicateurCode
		{
			get
			{
				return new DataColumn("LigneCalculTbIndicateurCode", typeof(string));
			}
		}				
		/// <see cref="IDescripteurTableChamp.DonnerListeChamp"/>
		public override List<DataColumn> DonnerListeChamp()
		{
            // The referenced indicator is identified by perimeter and code, not by its Guid.
            return new List<DataColumn>() { 
				DomaineId, 
				TbIndicateurId, 
				Id, 
				TbIndicateurSigneId, 
				Ordre, 
				LigneCalculTbIndicateurPerimetreId, 
				LigneCalculTbIndicateurCode
			};
		}
		/// <see cref="IDescripteurTableChamp.DonnerListeChampClePrimaire"/>
		public override List<DataColumn> DonnerListeChampClePrimaire()
		{
			// The reference to the other indicator is not part of the key, so the same indicator
			// may appear on several lines.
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
