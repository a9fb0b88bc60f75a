using System.Collections.Generic;
using System.Data;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs
{
	/// <summary>
	/// Descripteur interne de la table GEFormeVersionDescription.
	/// </summary>
	public class DescripteurTableGEFormeVersionDescription : DescriptionTableGEFormeVersion
	{
		/// <see cref="DescripteurTableGEFormeVersion.Nom"/>
		public override string Nom
		{
			get
			{
				// This name must match the table the column lists describe, since it identifies
				// the table inside its container.
				return "GEFormeVersionDescription";
			}
		}		
		/// <summary>
		/// Retourne la colonne PerimetreId de la table GEFormeVersionDescription.
		/// </summary>
		public virtual DataColumn PerimetreId
		{
			get
			{
				// Each read of this property builds a new DataColumn, so two reads never return
				// the same instance; compare columns by ColumnName, not by reference.
				return new DataColumn("PerimetreId", typeof(System.Guid));
			}
		}		
		/// <summary>
		/// Retourne la colonne TypeFormeId de la table GEFormeVersionDescription.
		/// </summary>
		public virtual DataColumn TypeFormeId
		{
			get
			{
				return new DataColumn("TypeFormeId", typeof(short));
			}
		}		
		/// <summary>
		/// Retourne la colonne GEFormeCode de la table GEFormeVersionDescription.
		/// </summary>
		public virtual DataColumn GEFormeCode
		{
			get
			{
				return new DataColumn("GEFormeCode", typeof(string));
			}
		}		
		/// <summary>
		/// Retourne la colonne NoVersion de la table GEFormeVersionDescription.
		/// </summary>
		public virtual DataColumn NoVersion
		{
			get
			{
				return new DataColumn("NoVersion", typeof(string));
			}
		}		
		/// <summary>
		/// Retourne la colonne DescriptionForme de la table GEFormeVersionDescription.
		/// </summary>
		public virtual DataColumn DescriptionForme
		{
			get
			{
				// The form description travels as a byte array, and it is the only column left out
				// of the primary key.
				return new DataColumn("DescriptionForme", typeof(byte[]));
			}
		}				
		/// <see cref="DescripteurTableGEFormeVersion.DonnerColonneCodeForme"/>
		public override DataColumn DonnerColonneCodeForme()
		{
			return this.GEFormeCode;
		}

		/// <see cref="DescripteurTableGEFormeVersion.DonnerColonnePerimetreId"/>
		public override DataColumn DonnerColonnePerimetreId()
		{
			return this.PerimetreId;
		}

		/// <see cref="DescripteurTableGEFormeVersion.DonnerColonneTypeForme"/>
		public override DataColumn DonnerColonneTypeForme()
		{
			return this.TypeFormeId;
		}

		/// <see cref="DescripteurTableGEFormeVersion.DonnerColonneNoVersion"/>
		public override DataColumn DonnerColonneNoVersion()
		{
			return this.NoVersion;
		}
		
		/// <see cref="IDescripteurTableChamp.DonnerListeChamp"/>
		public override List<DataColumn> DonnerListeChamp()
		{
			// Every column of the table, key first and then the payload column; keep the key
			// columns in the same order as in DonnerListeChampClePrimaire.
			return new List<DataColumn>(){ PerimetreId, TypeFormeId, GEFormeCode, NoVersion, DescriptionForme };
		}
		/// <see cref="IDescripteurTableChamp.DonnerListeChampClePrimaire"/>
		public override List<DataColumn> DonnerListeChampClePrimaire()
		{
			// The key is perimeter, form type, form code and version, so each version of a form
			// holds a single description row per perimeter.
			return new List<DataColumn>(){ PerimetreId, TypeFormeId, GEFormeCode, NoVersion };
		}		
	}
}
