/*
 * Describes columns 41 to 48 of the full CSV file of reference accounts, with one virtual property
 * per field. Each getter builds a new DescriptionChampCSV. It pairs a DataColumn, whose name comes
 * from a resource key and whose type is bool, int or string, with a separate localized label, its
 * column number and two flags that all eight fields set to false. Both texts are looked up with
 * the current UI culture at the moment of each read, so reads under different cultures can give
 * different column names. Because the properties are virtual, a subclass can replace any field
 * description.
 */
using System;
using System.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC
{
	/// <summary>
	/// Champ du fichier CSV complet des comptes Etalon qui correspond au schéma SQL des comptes de dossier.
	/// </summary>
	public class InterfacesPCCSVCompteEtalon
	{
		/// <summary>
		/// Indicateur d'autorisation de création de sous-compte.
		/// </summary>
		public virtual DescriptionChampCSV CreationSousCompteAutorisee
		{
			// A new object is returned on every read, so changes made to the returned description
			// are not kept by this class.
			get
			{
				// The column name and the label come from two different resource keys, so the
				// DataColumn name and the displayed text can differ.
				return new DescriptionChampCSV
				{
					InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.ETCREASSCPT", System.Globalization.CultureInfo.CurrentUICulture), typeof(bool)),
					Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.CreaSCpt", System.Globalization.CultureInfo.CurrentUICulture),
					NumeroColonne = 41,
					EstObligatoire = false,
					ControleFormatChamp = false
				};
			}
		}

		/// <summary>
		/// Chiffre de création de sous-compte.
		/// </summary>
		public virtual DescriptionChampCSV ChiffreCreationSousCompte
		{
			get
			{
				// Column 42 is typed int, unlike the bool flag in column 41 before it.
				return new DescriptionChampCSV
				{
					InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.ETCHIFCREA", System.Globalization.CultureInfo.CurrentUICulture), typeof(int)),
					Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.ChiffreCreaSCpt", System.Globalization.CultureInfo.CurrentUICulture),
					NumeroColonne = 42,
					EstObligatoire = false,
					ControleFormatChamp = false
				};
			}
		}

		/// <summary>
		/// Compte autorisé à la saisie au débit.
		/// </summary>
		public virtual DescriptionChampCSV CompteAutoriseSaisieDebit
		{
			get
			{
				// The debit permission is a bool in column 43, paired with the credit permission
				// in column 44.
				return new DescriptionChampCSV
				{
					InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.ETSAISIEDEB", System.Globalization.CultureInfo.CurrentUICulture), typeof(bool)),
					Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.CptAutoriseDeb", System.Globalization.CultureInfo.CurrentUICulture),
					NumeroColonne = 43,
					EstObligatoire = false,
					ControleFormatChamp = false
				};
			}
		}

		/// <summary>
		/// Compte autorisé à la saisie au crédit.
		/// </summary>
		public virtual DescriptionChampCSV CompteAutoriseSaisieCredit
		{
			get
			{
				// Same shape as the debit field, one column further on.
				return new DescriptionChampCSV
				{
					InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.ETSAISIECRE", System.Globalization.CultureInfo.CurrentUICulture), typeof(bool)),
					Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.CptAutoriseCre", System.Globalization.CultureInfo.CurrentUICulture),
					NumeroColonne = 44,
					EstObligatoire = false,
					ControleFormatChamp = false
				};
			}
		}

		/// <summary>
		/// Type de journaux autorisés à utiliser le compte.
		/// </summary>
		public virtual DescriptionChampCSV TypeJournauxAutorises
		{
			get
			{
				// Column 45 is typed string, so the allowed journal types are carried as free
				// text.
				return new DescriptionChampCSV
				{
					InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.ETSAISIEJNX", System.Globalization.CultureInfo.CurrentUICulture), typeof(string)),
					Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.TypeJnxAutor", System.Globalization.CultureInfo.CurrentUICulture),
					NumeroColonne = 45,
					EstObligatoire = false,
					ControleFormatChamp = false
				};
			}
		}

		/// <summary>
		/// Indicateur de favori.
		/// </summary>
		public virtual DescriptionChampCSV Favori
		{
			get
			{
				// The favourite flag is a bool in column 46, and its rank follows in column 47.
				return new DescriptionChampCSV
				{
					InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.ETFAVORI", System.Globalization.CultureInfo.CurrentUICulture), typeof(bool)),
					Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.Favori", System.Globalization.CultureInfo.CurrentUICulture),
					NumeroColonne = 46,
					EstObligatoire = false,
					ControleFormatChamp = false
				};
			}
		}

		/// <summary>
		/// Ordre du compte favori.
		/// </summary>
		public virtual DescriptionChampCSV OrdreFavori
		{
			get
			{
				// Typed int; column 47 holds the position of the account among favourites.
				return new DescriptionChampCSV
				{
					InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.ETORDREFAVORI", System.Globalization.CultureInfo.CurrentUICulture), typeof(int)),
					Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.OrdreFavori", System.Globalization.CultureInfo.CurrentUICulture),
					NumeroColonne = 47,
					EstObligatoire = false,
					ControleFormatChamp = false
				};
			}
		}

		/// <summary>
		/// Tiers associés.
		/// </summary>
		public virtual DescriptionChampCSV TiersAssocies
		{
			// Like every other field here, this one is optional and skips the format check.
			get
			{
				// Column 48 is the highest number described in this class and is typed string.
				return new DescriptionChampCSV
				{
					InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.ETTIERSASSOCIES", System.Globalization.CultureInfo.CurrentUICulture), typeof(string)),
					Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.TiersAssocies", System.Globalization.CultureInfo.CurrentUICulture),
					NumeroColonne = 48,
					EstObligatoire = false,
					ControleFormatChamp = false
				};
			}
		}
	}

}
