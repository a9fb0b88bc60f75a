using System.Collections.Generic;
using System.Data;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs
{
	/// <summary>
	/// Descripteur interne de la table GEFormeVersionDroitModule.
	/// </summary>
	public class DescripteurTableGEFormeVersionDroitModule : DescriptionTableGEFormeVersion
	{
		/// <see cref="DescripteurTableGEFormeVersion.Nom"/>
		public override string Nom
		{
			get
			{
				return "GEFormeVersionDroitModule";
			}
		}		
		/// <summary>
		/// Retourne la colonne PerimetreId de la table GEFormeVersionDroitModule.
		/// </summary>
		public virtual DataColumn PerimetreId
		{
			get
			{
				// A new DataColumn is created on each read, so callers must not rely on reference
				// equality between two reads.
				return new DataColumn("PerimetreId", typeof(System.Guid));
			}
		}		
		/// <summary>
		/// Retourne la colonne TypeFormeId de la table GEFormeVersionDroitModule.
		/// </summary>
		public virtual DataColumn TypeFormeId
		{
			get
			{
				return new DataColumn("TypeFormeId", typeof(short));
			}
		}		
		/// <summary>
		/// Retourne la colonne GEFormeCode de la table GEFormeVersionDroitModule.
		/// </summary>
		public virtual DataColumn GEFormeCode
		{
			get
			{
				return new DataColumn("GEFormeCode", typeof(string));
			}
		}		
		/// <summary>
		/// Retourne la colonne NoVersion de la table GEFormeVersionDroitModule.
		/// </summary>
		public virtual DataColumn NoVersion
		{
			get
			{
				return new DataColumn("NoVersion", typeof(string));
			}
		}		
		/// <summary>
		/// Retourne la colonne CodeModule de la table GEFormeVersionDroitModule.
		/// </summary>
		public virtual DataColumn CodeModule
		{
			get
			{
				// CodeModule is part of the key as well, so one form version can carry several
				// module rows.
				return new DataColumn("CodeModule", typeof(string));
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
			// Every column here belongs to the key, so this list and DonnerListeChampClePrimaire
			// must stay identical.
			return new List<DataColumn>(){ PerimetreId, TypeFormeId, GEFormeCode, NoVersion, CodeModule };
		}
		/// <see cref="IDescripteurTableChamp.DonnerListeChampClePrimaire"/>
		public override List<DataColumn> DonnerListeChampClePrimaire()
		{
			// Adding the same module twice to the same form version breaks this key.
			return new List<DataColumn>(){ PerimetreId, TypeFormeId, GEFormeCode, NoVersion, CodeModule };
		}		
	}
}
