using System.Collections.Generic;
using System.Data;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb.Descripteurs;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb.Descripteurs
{
	/// <summary>
	/// Descripteur interne de la table TbIndicateurTypeJnlExclu.
	/// </summary>
	public class DescripteurTableTbIndicateurTypeJnlExclu : DescriptionTableTbIndicateur
	{
		/// <see cref="DescripteurTableTbIndicateurTypeJnlExclu.Nom"/>
		public override string Nom
		{
			get
			{
				return "TbIndicateurTypeJnlExclu";
			}
		}		
		/// <summary>
		/// Retourne la colonne DomaineId de la table TbIndicateurTypeJnlExclu.
		/// </summary>
		public virtual DataColumn DomaineId
		{
			get
			{
				return new DataColumn("DomaineId", typeof(int));
			}
		}		
		/// <summary>
		/// Retourne la colonne TbIndicateurId de la table TbIndicateurTypeJnlExclu.
		/// </summary>
		public virtual DataColumn TbIndicateurId
		{
			get
			{
				return new DataColumn("TbIndicateurId", typeof(System.Guid));
			}
		}		
		/// <summary>
		/// Retourne la colonne TypeJnlId de la table TbIndicateurTypeJnlExclu.
		/// </summary>
		public virtual DataColumn TypeJnlId
		{
			get
			{
				return new DataColumn("TypeJnlId", typeof(short));
			}
		}				
		/// <see cref="IDescripteurTableChamp.DonnerListeChamp"/>
		public override List<DataColumn> DonnerListeChamp()
		{
            // Same columns as the key, with no payload column.
            return new List<DataColumn>() { 
				DomaineId, 
				TbIndicateurId, 
				TypeJnlId
			};
		}
		/// <see cref="IDescripteurTableChamp.DonnerListeChampClePrimaire"/>
		public override List<DataColumn> DonnerListeChampClePrimaire()
		{
			// Every column is part of the key, so each journal type can be excluded only once per
			// indicator.
			return new List<DataColumn>() { 
				DomaineId, 
				TbIndicateurId, 
				TypeJnlId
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
