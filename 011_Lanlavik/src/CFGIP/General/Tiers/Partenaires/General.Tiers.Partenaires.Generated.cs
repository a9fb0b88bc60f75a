using System;
using System.CodeDom.Compiler;
using System.Data.Common;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
	/// <summary>
	/// These reasons are plain ordinals 0 to 2 with no description attribute or stored code, unlike
	/// the other enums in this namespace. Nothing maps them to resource text, so any display text
	/// must come from elsewhere. Inserting a member or renumbering changes the meaning of any
	/// persisted or transmitted integer. Add new reasons only at the end, with the next free value.
	/// Each summary states the condition the member stands for; read that rather than relying on
	/// the member name alone.
	/// </summary>
	public enum PartenaireNonSupprimableRaison
	{
		/// <summary>
		/// L'entité est liée à une convention
		/// </summary>
		Client = 0,

		/// <summary>
		/// L'entité est de type cabinet comptable ou centre de gestion
		/// </summary>
		TypeConvention = 1,

		/// <summary>
		/// La ligne ou le code appel est du tiers principal du site
		/// </summary>
		Tiers = 2,
		Commentaire = 3,
	}


	/// <summary>
	/// Types d'adhésion au visa fiscal
	/// </summary>
	[EnumDescription("CFGIP.General.Tiers.Partenaires.TypeAdhesionVisaFiscal")]
	public enum TypeAdhesionVisaFiscal
	{
		/// <summary>
		/// Creation entreprise
		/// </summary>
		[EnumValueDescription("CreationEntreprise", "C")]
		CreationEntreprise = 0,

		/// <summary>
		/// Fusion clientèle
		/// </summary>
		[EnumValueDescription("FusionClientele", "F")]
		FusionClientele = 1,
	}


	/// <summary>
	/// Liste des types de partenaires autorisés
	/// </summary>
	[Flags]
	public enum TypesPartenairesAutorises : long
	{
		/// <summary>
		/// OGA
		/// </summary>
		OGA = 1,

		/// <summary>
		/// ARCHI
		/// </summary>
		ARCHI = 2,

		/// <summary>
		/// ASSU
		/// </summary>
		ASSU = 4,

		/// <summary>
		/// AVOCA
		/// </summary>
		AVOCA = 8,

		/// <summary>
		/// BANQ
		/// </summary>
		BANQ = 16,

		/// <summary>
		/// CEC
		/// </summary>
		CEC = 32,

		/// <summary>
		/// COMM
		/// </summary>
		COMM = 64,

		/// <summary>
		/// CONS
		/// </summary>
		CONS = 128,

		/// <summary>
		/// COOP
		/// </summary>
		COOP = 256,

		/// <summary>
		/// EMETT
		/// </summary>
		EMETT = 512,

		/// <summary>
		/// IMPOT
		/// </summary>
		IMPOT = 1024,

		/// <summary>
		/// MSA
		/// </summary>
		MSA = 2048,

		/// <summary>
		/// NOTAI
		/// </summary>
		NOTAI = 4096,

		/// <summary>
		/// OSAUT
		/// </summary>
		OSAUT = 8192,

		/// <summary>
		/// OSCHO
		/// </summary>
		OSCHO = 16384,

		/// <summary>
		/// OSRET
		/// </summary>
		OSRET = 32768,

		/// <summary>
		/// OSSOC
		/// </summary>
		OSSOC = 65536,

		/// <summary>
		/// PED
		/// </summary>
		PED = 131072,

		/// <summary>
		/// PCOMX
		/// </summary>
		PCOMX = 262144,

		/// <summary>
		/// SYNDI
		/// </summary>
		SYNDI = 524288,

		/// <summary>
		/// TDT
		/// </summary>
		TDT = 1048576,

		/// <summary>
		/// TRIBC
		/// </summary>
		TRIBC = 2097152,

		/// <summary>
		/// VETO
		/// </summary>
		VETO = 4194304,

		/// <summary>
		/// BDF
		/// </summary>
		BDF = 8388608,

		/// <summary>
		/// DGFIP
		/// </summary>
		DGFIP = 16777216,

		/// <summary>
		/// Client comptable
		/// </summary>
		ClientComptable = 33554432,

		/// <summary>
		/// Prescripteur
		/// </summary>
		Prescripteur = 67108864,

		/// <summary>
		/// Tarif
		/// </summary>
		Tarif = 134217728,

		/// <summary>
		/// Autre tiers externe
		/// </summary>
		AutreTiersExterne = 268435456,

		/// <summary>
		/// Administration
		/// </summary>
		Administration = 536870912L,

		/// <summary>
		/// Apporteur affaire
		/// </summary>
		ApporteurAffaire = 1073741824L,

		/// <summary>
		/// Association commerciale
		/// </summary>
		AssociationCommerciale = 2147483648L,

		/// <summary>
		/// Assurance
		/// </summary>
		Assurance = 4294967296L,

		/// <summary>
		/// Autre centre exploitation
		/// </summary>
		AutreCentreExploitation = 8589934592L,

		/// <summary>
		/// Banque
		/// </summary>
		Banque = 17179869184L,

		/// <summary>
		/// Cadastre
		/// </summary>
		Cadastre = 34359738368L,

		/// <summary>
		/// Cdiaaf
		/// </summary>
		Cdiaaf = 68719476736L,

		/// <summary>
		/// Centre exploitation
		/// </summary>
		CentreExploitation = 137438953472L,

		/// <summary>
		/// Client
		/// </summary>
		Client = 274877906944L,

		/// <summary>
		/// Demandeur
		/// </summary>
		Demandeur = 549755813888L,

		/// <summary>
		/// Edi
		/// </summary>
		Edi = 1099511627776L,

		/// <summary>
		/// Entreprise informatique
		/// </summary>
		EntrepriseInformatique = 2199023255552L,

		/// <summary>
		/// Exploitant agricole
		/// </summary>
		ExploitantAgricole = 4398046511104L,

		/// <summary>
		/// Fournisseur
		/// </summary>
		Fournisseur = 8796093022208L,

		/// <summary>
		/// Groupe automatique
		/// </summary>
		GroupeAutomatique = 17592186044416L,

		/// <summary>
		/// Hebergement tiers
		/// </summary>
		HebergementTiers = 35184372088832L,

		/// <summary>
		/// Mandant
		/// </summary>
		Mandant = 70368744177664L,

		/// <summary>
		/// Mandataire
		/// </summary>
		Mandataire = 140737488355328L,

		/// <summary>
		/// Mutualite
		/// </summary>
		Mutualite = 281474976710656L,

		/// <summary>
		/// Outreau
		/// </summary>
		Outreau = 562949953421312L,

		/// <summary>
		/// Proprietaire foncier
		/// </summary>
		ProprietaireFoncier = 1125899906842624L,

		/// <summary>
		/// Receveur
		/// </summary>
		Receveur = 2251799813685248L,

		/// <summary>
		/// Societe
		/// </summary>
		Societe = 4503599627370496L,

		/// <summary>
		/// Souscripteur
		/// </summary>
		Souscripteur = 9007199254740992L,

		/// <summary>
		/// Tiers
		/// </summary>
		Tiers = 18014398509481984L,

		/// <summary>
		/// Transporteur
		/// </summary>
		Transporteur = 36028797018963968L,
	}


}
