/*
 * Declares the TVA settings preferences. CO_PrefTVA lists each setting as a value property tagged
 * with ParametrageTVAPrefAttribute, whose EnumIdentifiant names the matching TypeParametrageTVA
 * entry, followed by an untagged Est...Obligatoire flag. The settings cover thresholds, Cpt
 * references held as strings, default code and rate pairs for Client, Fournisseur and Autre,
 * journal choices, and switches for calculation and validation.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences
{
	using System;
	using Lanlavik.Compta.ComptaGenerale.Preferences;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
	using System.Collections.Generic;
	
	/// <summary>
	/// Value-typed settings are nullable, so null marks an unset preference, distinct from zero or
	/// false, while every Obligatoire flag is a plain bool that defaults to false.
	/// </summary>
	public class CO_PrefTVA
	{

		#region ParametrageTVAPref

		/// <summary>
		/// In every tag here, EnumIdentifiant bears the same name as the property it marks, as in
		/// CO_PrefEdi.
		/// </summary>
		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.SeuilMt)]
		public decimal? SeuilMt { get; set; }
		/// <summary>
		/// Not tagged, so lookups by ParametrageTVAPrefAttribute do not see the Obligatoire flags.
		/// </summary>
		public bool EstSeuilMtObligatoire { get; set; }

		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.SeuilTx)]
		public decimal? SeuilTx { get; set; }
		public bool EstSeuilTxObligatoire { get; set; }

		/// <summary>
		/// The Cpt settings are plain strings; this class applies no format or existence check to
		/// them.
		/// </summary>
		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.CptTVAADecaisser)]
		public string CptTVAADecaisser { get; set; }
		public bool EstCptTVAADecaisserObligatoire { get; set; }

		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.CptCreditTVAAReporter)]
		public string CptCreditTVAAReporter { get; set; }
		public bool EstCptCreditTVAAReporterObligatoire { get; set; }

		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.CptCreditTVAARembourser)]
		public string CptCreditTVAARembourser { get; set; }
		public bool EstCptCreditTVAARembourserObligatoire { get; set; }

		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.GenMvtAcompte)]
		public bool? GenMvtAcompte { get; set; }
		public bool EstGenMvtAcompteObligatoire { get; set; }

		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.CptAcompteTVA)]
		public string CptAcompteTVA { get; set; }
		public bool EstCptAcompteTVAObligatoire { get; set; }

		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.CptChargeDiversGestion)]
		public string CptChargeDiversGestion { get; set; }
		public bool EstCptChargeDiversGestionObligatoire { get; set; }

		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.CptProduitDiversGestion)]
		public string CptProduitDiversGestion { get; set; }
		public bool EstCptProduitDiversGestionObligatoire { get; set; }

		/// <summary>
		/// Code and rate defaults come in pairs: CodeTVADefautClient with TxTVADefautClient, then
		/// the same for Fournisseur and Autre. The code is a string and the rate a decimal?, both
		/// nullable, so one can be set without the other.
		/// </summary>
		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.CodeTVADefautClient)]
		public string CodeTVADefautClient { get; set; }
		public bool EstCodeTVADefautClientObligatoire { get; set; }

		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.TxTVADefautClient)]
		public decimal? TxTVADefautClient { get; set; }
		public bool EstTxTVADefautClientObligatoire { get; set; }

		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.CodeTVADefautFournisseur)]
		public string CodeTVADefautFournisseur { get; set; }
		public bool EstCodeTVADefautFournisseurObligatoire { get; set; }

		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.TxTVADefautFournisseur)]
		public decimal? TxTVADefautFournisseur { get; set; }
		public bool EstTxTVADefautFournisseurObligatoire { get; set; }

		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.CodeTVADefautAutre)]
		public string CodeTVADefautAutre { get; set; }
		public bool EstCodeTVADefautAutreObligatoire { get; set; }

		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.TxTVADefautAutre)]
		public decimal? TxTVADefautAutre { get; set; }
		public bool EstTxTVADefautAutreObligatoire { get; set; }

		/// <summary>
		/// A nullable decimal like SeuilMt and SeuilTx; null means unset rather than a zero
		/// threshold.
		/// </summary>
		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.SeuilDiffSoldeCtrl)]
		public decimal? SeuilDiffSoldeCtrl { get; set; }
		public bool EstSeuilDiffSoldeCtrlObligatoire { get; set; }

		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.JournalDefautEcriRegul)]
		public string JournalDefautEcriRegul { get; set; }
		public bool EstJournalDefautEcriRegulObligatoire { get; set; }

		/// <summary>
		/// Nullable, so null marks no chosen mode rather than the enum's zero value.
		/// </summary>
		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.ModeRegulEncais)]
		public ModeRegulEncais? ModeRegulEncais { get; set; }
		public bool EstModeRegulEncaisObligatoire { get; set; }

		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.CalculPointageExistantAutorise)]
		public bool? CalculPointageExistantAutorise { get; set; }
		public bool EstCalculPointageExistantAutoriseObligatoire { get; set; }

		/// <summary>
		/// Despite its Liste name this is one string, and this class fixes no format for it.
		/// </summary>
		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.ListeJnxExclusAffectation)]
		public string ListeJnxExclusAffectation { get; set; }
		public bool EstListeJnxExclusAffectationObligatoire { get; set; }

		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.CptTVAAntDeduite)]
		public string CptTVAAntDeduite { get; set; }
		public bool EstCptTVAAntDeduiteObligatoire { get; set; }

		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.CptSommeAjout)]
		public string CptSommeAjout { get; set; }
		public bool EstCptSommeAjoutObligatoire { get; set; }

		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.CptTVAAutrededuire)]
		public string CptTVAAutrededuire { get; set; }
		public bool EstCptTVAAutrededuireObligatoire { get; set; }

		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.CptSommeAImputer)]
		public string CptSommeAImputer { get; set; }
		public bool EstCptSommeAImputerObligatoire { get; set; }

		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.CptRembtProvisionnel)]
		public string CptRembtProvisionnel { get; set; }
		public bool EstCptRembtProvisionnelObligatoire { get; set; }

		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.CptTaxeADAR)]
		public string CptTaxeADAR { get; set; }
		public bool EstCptTaxeADARObligatoire { get; set; }

		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.CptTaxeADARNonAnnuelle)]
		public string CptTaxeADARNonAnnuelle { get; set; }
		public bool EstCptTaxeADARNonAnnuelleObligatoire { get; set; }

		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.CptAutresTaxesAssimilees)]
		public string CptAutresTaxesAssimilees { get; set; }
		public bool EstCptAutresTaxesAssimileesObligatoire { get; set; }

		/// <summary>
		/// The only collection-typed setting: null and an empty list are distinct states, and the
		/// list is not created here, so it starts null.
		/// </summary>
		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.ModesCalculExclusDecl)]
		public List<ModeCalculDeclarationTVA> ModesCalculExclusDecl { get; set; }
		public bool EstModesCalculExclusDeclObligatoire { get; set; }

		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.AutoriserTousModesCalcul)]
		public bool? AutoriserTousModesCalcul { get; set; }
		public bool EstAutoriserTousModesCalculObligatoire { get; set; }

		/// <summary>
		/// TVAVenteEncaissement and ValidationDefEcrTVA are nullable switches, so null stays
		/// distinct from false.
		/// </summary>
		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.TVAVenteEncaissement)]
		public bool? TVAVenteEncaissement { get; set; }
		public bool EstTVAVenteEncaissementObligatoire { get; set; }

		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.ValidationDefEcrTVA)]
		public bool? ValidationDefEcrTVA { get; set; }
		public bool EstValidationDefEcrTVAObligatoire { get; set; }

		/// <summary>
		/// A separate setting from CptTVAADecaisser, tagged with its own TypeParametrageTVA entry.
		/// </summary>
		[ParametrageTVAPref(EnumIdentifiant = TypeParametrageTVA.CptTVAADecaisserBtoC)]
		public string CptTVAADecaisserBtoC { get; set; }
		public bool EstCptTVAADecaisserBtoCObligatoire { get; set; }

		#endregion // ParametrageTVAPref

	}

	/// <summary>
	/// Limited to properties with AllowMultiple = false, so each setting maps to one
	/// TypeParametrageTVA entry; it mirrors PrefEdiAttribute, differing only in the enum it
	/// carries.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public sealed class ParametrageTVAPrefAttribute : PreferenceBaseAttribute, IPreferenceAttribut<TypeParametrageTVA>
	{
		/// <summary>
		/// Left unset, it holds the zero value of TypeParametrageTVA; every usage above sets it.
		/// </summary>
		public TypeParametrageTVA EnumIdentifiant { get; set; }
	}

}
