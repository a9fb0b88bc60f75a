/*
 * Declares the edition and EDI preferences for TVA. CO_PrefEdi lists each setting as a value
 * property tagged with PrefEdiAttribute, whose EnumIdentifiant names the matching TypePrefEdi
 * entry, followed by an untagged Est...Obligatoire flag. The settings come in groups per flow
 * (EDITDFC, EDITVA, EDIDRP, EDISimplifie, EDIPaiement). Each group has a destination folder and a
 * file name, and every group but EDISimplifie also has Bureau and Atelier teletransmission
 * switches.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences
{
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.Preferences;
	using System;

	/// <summary>
	/// Value-typed settings are nullable, so an unset preference reads as null, not false or the
	/// enum's zero value; the Obligatoire flags are plain bool and default to false.
	/// </summary>
	public class CO_PrefEdi
	{

		#region PrefEdi

		/// <summary>
		/// In every tag here, EnumIdentifiant bears the same name as the property it marks; a new
		/// setting follows the same pattern.
		/// </summary>
		[PrefEdi(EnumIdentifiant = TypePrefEdi.GenererEdition)]
		public bool? GenererEdition { get; set; }
		/// <summary>
		/// The Obligatoire flags carry no PrefEdi tag, so anything that locates preferences by that
		/// attribute skips them.
		/// </summary>
		public bool EstGenererEditionObligatoire  { get; set; }

		[PrefEdi(EnumIdentifiant = TypePrefEdi.QualiteEdition)]
		public QualiteImpression? QualiteEdition { get; set; }
		public bool EstQualiteEditionObligatoire  { get; set; }

		[PrefEdi(EnumIdentifiant = TypePrefEdi.RepDestEDITDFC)]
		public string RepDestEDITDFC { get; set; }
		public bool EstRepDestEDITDFCObligatoire  { get; set; }

		[PrefEdi(EnumIdentifiant = TypePrefEdi.NomFichierEDITDFC)]
		public string NomFichierEDITDFC { get; set; }
		public bool EstNomFichierEDITDFCObligatoire  { get; set; }

		[PrefEdi(EnumIdentifiant = TypePrefEdi.TeletransBureauEDITDFC)]
		public bool? TeletransBureauEDITDFC { get; set; }
		public bool EstTeletransBureauEDITDFCObligatoire  { get; set; }

		[PrefEdi(EnumIdentifiant = TypePrefEdi.TeletransAtelierEDITDFC)]
		public bool? TeletransAtelierEDITDFC { get; set; }
		public bool EstTeletransAtelierEDITDFCObligatoire  { get; set; }

		[PrefEdi(EnumIdentifiant = TypePrefEdi.RepDestEDITVA)]
		public string RepDestEDITVA { get; set; }
		public bool EstRepDestEDITVAObligatoire  { get; set; }

		[PrefEdi(EnumIdentifiant = TypePrefEdi.NomFichierEDITVA)]
		public string NomFichierEDITVA { get; set; }
		public bool EstNomFichierEDITVAObligatoire  { get; set; }

		[PrefEdi(EnumIdentifiant = TypePrefEdi.TeletransBureauEDITVA)]
		public bool? TeletransBureauEDITVA { get; set; }
		public bool EstTeletransBureauEDITVAObligatoire  { get; set; }

		[PrefEdi(EnumIdentifiant = TypePrefEdi.TeletransAtelierEDITVA)]
		public bool? TeletransAtelierEDITVA { get; set; }
		public bool EstTeletransAtelierEDITVAObligatoire  { get; set; }

		/// <summary>
		/// DemandeEnvoiFicEDITVA appears only in the EDITVA group.
		/// </summary>
		[PrefEdi(EnumIdentifiant = TypePrefEdi.DemandeEnvoiFicEDITVA)]
		public bool? DemandeEnvoiFicEDITVA { get; set; }
		public bool EstDemandeEnvoiFicEDITVAObligatoire  { get; set; }

		[PrefEdi(EnumIdentifiant = TypePrefEdi.RepDestEDIDRP)]
		public string RepDestEDIDRP { get; set; }
		public bool EstRepDestEDIDRPObligatoire  { get; set; }

		[PrefEdi(EnumIdentifiant = TypePrefEdi.NomFichierEDIDRP)]
		public string NomFichierEDIDRP { get; set; }
		public bool EstNomFichierEDIDRPObligatoire  { get; set; }

		[PrefEdi(EnumIdentifiant = TypePrefEdi.TeletransBureauEDIDRP)]
		public bool? TeletransBureauEDIDRP { get; set; }
		public bool EstTeletransBureauEDIDRPObligatoire  { get; set; }

		[PrefEdi(EnumIdentifiant = TypePrefEdi.TeletransAtelierEDIDRP)]
		public bool? TeletransAtelierEDIDRP { get; set; }
		public bool EstTeletransAtelierEDIDRPObligatoire  { get; set; }

		/// <summary>
		/// The EDISimplifie group has only a folder and a file name, with no teletransmission
		/// switches.
		/// </summary>
		[PrefEdi(EnumIdentifiant = TypePrefEdi.RepDestEDISimplifie)]
		public string RepDestEDISimplifie { get; set; }
		public bool EstRepDestEDISimplifieObligatoire  { get; set; }

		[PrefEdi(EnumIdentifiant = TypePrefEdi.NomFichierEDISimplifie)]
		public string NomFichierEDISimplifie { get; set; }
		public bool EstNomFichierEDISimplifieObligatoire  { get; set; }

		[PrefEdi(EnumIdentifiant = TypePrefEdi.RepDestEDIPaiement)]
		public string RepDestEDIPaiement { get; set; }
		public bool EstRepDestEDIPaiementObligatoire  { get; set; }

		[PrefEdi(EnumIdentifiant = TypePrefEdi.NomFichierEDIPaiement)]
		public string NomFichierEDIPaiement { get; set; }
		public bool EstNomFichierEDIPaiementObligatoire  { get; set; }

		[PrefEdi(EnumIdentifiant = TypePrefEdi.TeletransBureauEDIPaiement)]
		public bool? TeletransBureauEDIPaiement { get; set; }
		public bool EstTeletransBureauEDIPaiementObligatoire  { get; set; }

		[PrefEdi(EnumIdentifiant = TypePrefEdi.TeletransAtelierEDIPaiement)]
		public bool? TeletransAtelierEDIPaiement { get; set; }
		public bool EstTeletransAtelierEDIPaiementObligatoire  { get; set; }

		#endregion // PrefEdi

	}

	/// <summary>
	/// Limited to properties, and AllowMultiple = false lets each property carry at most one
	/// PrefEdi tag, so a setting maps to a single TypePrefEdi entry.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public sealed class PrefEdiAttribute : PreferenceBaseAttribute, IPreferenceAttribut<TypePrefEdi>
	{
		/// <summary>
		/// Left unset, it holds the zero value of TypePrefEdi; every usage above sets it.
		/// </summary>
		public TypePrefEdi EnumIdentifiant { get; set; }
	}

}
