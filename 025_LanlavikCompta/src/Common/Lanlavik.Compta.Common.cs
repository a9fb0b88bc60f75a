namespace Lanlavik.Compta.Common
{
	using System;
	using System.Runtime.Serialization;
	using Lanlavik.Data;
	
	/// <summary>
	/// Origines de paramétrage
	/// </summary>
	[DataContract]
	public enum EnumOrigineParametrage : int
	{
		/// <summary>
		/// Standard
		/// </summary>
		[EnumValueDescriptionAttribute("BELLATRO", "IS")]
		[EnumMember(Value = "0")] Standard,
		/// <summary>
		/// Personnalisé
		/// </summary>
		[EnumValueDescriptionAttribute("UTI", "UT")]
		[EnumMember(Value = "1")] Personnalise,
	}
	/// <summary>
	/// Type d'action pour action programmable terminale
	/// </summary>
	[EnumDescriptionAttribute("Common.TypeAction")]
	public enum EnumTypeAction : int
	{
		/// <summary>
		/// Ajout
		/// </summary>
		[EnumValueDescriptionAttribute("Ajout", 0)]
		Ajout = 0,
		/// <summary>
		/// Remplacement
		/// </summary>
		[EnumValueDescriptionAttribute("Remplacement", 1)]
		Remplacement = 1,
	}
}

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	using System;
	using System.Runtime.Serialization;
	using Lanlavik.Data;
	
	/// <summary>
	/// Types de modification possibles sur un élément de format 
	/// </summary>
	public enum EnumModificationFormat : int
	{
		/// <summary>
		/// Modification autorisée
		/// </summary>
		ModificationAutorise,
		/// <summary>
		/// Modification interdite (Format incorrect)
		/// </summary>
		FormatIncorrect,
		/// <summary>
		/// Modification interdite (Déjà saisie)
		/// </summary>
		ModificationInterdite = 4,
		/// <summary>
		/// Modification interdite (partie entière)
		/// </summary>
		ModificationPartieEntiereInterdite,
		/// <summary>
		/// Modification interdite (réduction de la taille de la chaine)
		/// </summary>
		ReductionTailleChaineInterdite,
	}
	/// <summary>
	/// Types de modification possible sur un élément 
	/// </summary>
	public enum EnumModificationType : int
	{
		/// <summary>
		/// Modification autorisée
		/// </summary>
		ModificationAutorise,
		/// <summary>
		/// Modification interdite (Déjà saisie)
		/// </summary>
		ModificationInterdite = 3,
	}
	/// <summary>
	/// Position d'insertion dans l'arbre pour une nouvelle branche
	/// </summary>
	public enum EnumNiveauInsertion : int
	{
		/// <summary>
		/// Branche vide au même niveau que la sélection courante
		/// </summary>
		[EnumValueDescriptionAttribute("AuMemeNiveau", 0)]
		AuMemeNiveau = 0,
		/// <summary>
		/// Branche vide au niveau enfant à la sélection courante
		/// </summary>
		[EnumValueDescriptionAttribute("AuNiveauInferieur", 1)]
		AuNiveauInferieur = 1,
	}
	/// <summary>
	/// Type de composant pour l'édition et la prévisualisation d'un composant
	/// </summary>
	public enum EnumTypeComposantPaml : int
	{
		/// <summary>
		/// Unitaire
		/// </summary>
		Unitaire,
		/// <summary>
		/// Scalaire
		/// </summary>
		Scalaire,
		/// <summary>
		/// Grille
		/// </summary>
		Grille,
		/// <summary>
		/// Liste
		/// </summary>
		Liste,
		/// <summary>
		/// ListeChoixMultiples
		/// </summary>
		ListeChoixMultiples,
		/// <summary>
		/// Guichet_Checklist
		/// </summary>
		Guichet_Checklist,
		/// <summary>
		/// CheckComboBox_PersonnalisableParPerimetre
		/// </summary>
		CheckComboBox_PersonnalisableParPerimetre,
		/// <summary>
		/// InputCollection
		/// </summary>
		InputCollection,
	}
	/// <summary>
	/// Type de destination lors de la construction d'un package de composant de packaging
	/// </summary>
	public enum EnumTypeDestinationPackage : int
	{
		/// <summary>
		/// En Test
		/// </summary>
		[EnumValueDescriptionAttribute("Test", 0)]
		Test = 0,
		/// <summary>
		/// En Production
		/// </summary>
		[EnumValueDescriptionAttribute("Production", 1)]
		Production = 1,
		/// <summary>
		/// Patch
		/// </summary>
		Patch,
	}
	/// <summary>
	/// Type du menu
	/// </summary>
	public enum EnumTypeMenu : int
	{
		/// <summary>
		/// Menu
		/// </summary>
		MenuNormal,
		/// <summary>
		/// Menu interdit à la modification. Sélection uniquement.
		/// </summary>
		MenuInterditDomaine,
	}
	/// <summary>
	/// Types de nom affiché dans l'AlimentationArbres (explorateur)
	/// </summary>
	public enum EnumTypeNomAffiche : int
	{
		/// <summary>
		/// Valeur par défaut
		/// </summary>
		Inconnu,
		/// <summary>
		/// Arbre
		/// </summary>
		Arbre = 2,
		/// <summary>
		/// Caractéristique d'une branche
		/// </summary>
		CaracteristiqueBranche,
		/// <summary>
		/// Moyen
		/// </summary>
		Moyen,
		/// <summary>
		/// Parametrage
		/// </summary>
		Parametrage,
	}
	/// <summary>
	/// Options filtrage listes originales
	/// </summary>
	public enum EnumTypeRecherche : int
	{
		/// <summary>
		/// Commence par
		/// </summary>
		[EnumValueDescriptionAttribute("ApplicationParametree.Commun.MessageGeneraux.TypeRechercheElementCommencePar", 0)]
		CommencePar = 0,
		/// <summary>
		/// Contient
		/// </summary>
		[EnumValueDescriptionAttribute("ApplicationParametree.Commun.MessageGeneraux.TypeRechercheElementContient", 1)]
		Contient = 1,
		/// <summary>
		/// Egal
		/// </summary>
		[EnumValueDescriptionAttribute("ApplicationParametree.Commun.MessageGeneraux.TypeRechercheElementEgal", 2)]
		Egal = 2,
		/// <summary>
		/// Termine par
		/// </summary>
		[EnumValueDescriptionAttribute("ApplicationParametree.Commun.MessageGeneraux.TypeRechercheElementTerminePar", 3)]
		TerminePar = 3,
		/// <summary>
		/// ElementUniquement
		/// </summary>
		ElementUniquement,
	}
	/// <summary>
	/// Vérification du format d'une date dans une saisie libre
	/// </summary>
	public enum EnumVerificationFormat : int
	{
		/// <summary>
		/// Format valide
		/// </summary>
		FormatValide,
		/// <summary>
		/// Format incorrect
		/// </summary>
		FormatIncorrect,
		/// <summary>
		/// Format hors limites
		/// </summary>
		FormatHorsLimites,
	}
}

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
	using System;
	using System.Runtime.Serialization;
	using Lanlavik.Data;
	
	/// <summary>
	/// Action que peut réaliser un bouton
	/// </summary>
	public enum EnumActionBouton : int
	{
		/// <summary>
		/// Provoque l'ouverture de l'écran qu'il référence
		/// </summary>
		[EnumValueDescriptionAttribute("OuvrirEcran", 0)]
		OuvrirEcran = 0,
		/// <summary>
		/// Provoque l'ouverture d'un écran multi-instanciable pour l'instance associé
		/// </summary>
		[EnumValueDescriptionAttribute("OuvrirEcranPourInstance", 1)]
		OuvrirEcranPourInstance = 1,
	}
	/// <summary>
	/// Action pour gérer une ligne dans une liste
	/// </summary>
	[EnumDescriptionAttribute("ApplicationParametree.Commun.DescriptionEnumeration")]
	public enum EnumAjoutModifSuppr : int
	{
		/// <summary>
		/// Ajout
		/// </summary>
		[EnumValueDescriptionAttribute("AjoutModifSuppr_Ajout", 0)]
		Ajout = 0,
		/// <summary>
		/// Modification
		/// </summary>
		[EnumValueDescriptionAttribute("AjoutModifSuppr_Modification", 1)]
		Modification = 1,
		/// <summary>
		/// Suppression
		/// </summary>
		[EnumValueDescriptionAttribute("AjoutModifSuppr_Suppression", 2)]
		Suppression = 2,
	}
	/// <summary>
	/// Caractères de complétion
	/// </summary>
	[EnumDescriptionAttribute("ApplicationParametree.Commun.DescriptionEnumeration")]
	public enum EnumCaractereCompletionCompte : int
	{
		/// <summary>
		/// Complément 0
		/// </summary>
		[EnumValueDescriptionAttribute("CaractereCompletionCompte_0", 0)]
		Complement0 = 0,
		/// <summary>
		/// Complément 9
		/// </summary>
		[EnumValueDescriptionAttribute("CaractereCompletionCompte_9", 1)]
		Complement9 = 1,
		/// <summary>
		/// Complément Z
		/// </summary>
		[EnumValueDescriptionAttribute("CaractereCompletionCompte_Z", 2)]
		ComplementZ = 2,
	}
	/// <summary>
	/// Cardinalité d'une relation
	/// </summary>
	[EnumDescriptionAttribute("ApplicationParametree.Administrer.ClasseMetierAdministrerForm")]
	public enum EnumCardinalite : int
	{
		/// <summary>
		/// 0 - 1
		/// </summary>
		[EnumValueDescriptionAttribute("EnumCardinalite_Zero_Un", 0)]
		ZeroUn = 0,
		/// <summary>
		/// 0 - N
		/// </summary>
		[EnumValueDescriptionAttribute("EnumCardinalite_Zero_N", 1)]
		ZeroN = 1,
		/// <summary>
		/// 1 - 1
		/// </summary>
		[EnumValueDescriptionAttribute("EnumCardinalite_Un_Un", 2)]
		UnUn = 2,
		/// <summary>
		/// 1 - N
		/// </summary>
		[EnumValueDescriptionAttribute("EnumCardinalite_Un_N", 3)]
		UnN = 3,
		/// <summary>
		/// Maitre
		/// </summary>
		Maitre,
		/// <summary>
		/// MaitreMaillon
		/// </summary>
		MaitreMaillon,
		/// <summary>
		/// Instance
		/// </summary>
		Instance,
		/// <summary>
		/// UniqueDiffere
		/// </summary>
		UniqueDiffere,
		/// <summary>
		/// AtteindreSeulement
		/// </summary>
		AtteindreSeulement,
		/// <summary>
		/// Unitaire
		/// </summary>
		Unitaire,
		/// <summary>
		/// TroisX
		/// </summary>
		TroisX,
		/// <summary>
		/// ManyToMany
		/// </summary>
		ManyToMany,
		/// <summary>
		/// Multiple
		/// </summary>
		Multiple,
	}
	/// <summary>
	/// Compte retenu
	/// </summary>
	public enum EnumCompteRetenu : int
	{
		/// <summary>
		/// Tous
		/// </summary>
		Tous = 0,
		/// <summary>
		/// Solde Débiteur
		/// </summary>
		SoldeDeb = 1,
		/// <summary>
		/// Solde Créditeur
		/// </summary>
		SoldeCred = 2,
		/// <summary>
		/// Movement Débiteur
		/// </summary>
		MouDeb = 3,
		/// <summary>
		/// Movement Créditeur
		/// </summary>
		MouCred = 4,
	}
	/// <summary>
	/// Liste des données internes virtuelles
	/// </summary>
	[EnumDescriptionAttribute("ApplicationParametree.Commun.MessageGeneraux")]
	public enum EnumDonneesVirtuelles : int
	{
		/// <summary>
		/// DateDebutPeriode
		/// </summary>
		[EnumValueDescriptionAttribute("DateDebutPeriode", "0112b707-af1c-4b52-89b4-f95f9ce25f08", Param0="DateDebutPeriode", Param1=Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee.Date)]
		DateDebutPeriode = 0,
		/// <summary>
		/// DateFinPeriode
		/// </summary>
		[EnumValueDescriptionAttribute("DateFinPeriode", "54b6e10f-c5c1-4601-9c44-4d50be5b479f", Param0="DateFinPeriode", Param1=Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee.Date)]
		DateFinPeriode = 1,
		/// <summary>
		/// NomClasseMetier
		/// </summary>
		[EnumValueDescriptionAttribute("NomClasseMetier", "a27eba0e-1600-4534-9010-712b4ad846e6", Param0="NomClasseMetier", Param1=Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee.String)]
		NomClasseMetier,
		/// <summary>
		/// IdClasseMetier
		/// </summary>
		[EnumValueDescriptionAttribute("IdClasseMetier", "96eeab5c-ce71-48c4-8516-a9e829570138", Param0="IdClasseMetier", Param1=Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee.String)]
		IdClasseMetier,
	}
	/// <summary>
	/// Modes d'ouverture de l'écran en liaison avec un élément de menu ou de liste de travail
	/// </summary>
	public enum EnumEcranModeOuverture : int
	{
		/// <summary>
		/// Aucun
		/// </summary>
		[EnumValueDescriptionAttribute("Aucun", 0)]
		Aucun = 0,
		/// <summary>
		/// Onglet
		/// </summary>
		[EnumValueDescriptionAttribute("Onglet", 1)]
		Onglet = 1,
		/// <summary>
		/// Modale
		/// </summary>
		[EnumValueDescriptionAttribute("Modale", 2)]
		Modale = 2,
	}
	/// <summary>
	/// Etats d'une branche
	/// </summary>
	public enum EnumEtatBranche : int
	{
		/// <summary>
		/// Aucun
		/// </summary>
		[EnumValueDescriptionAttribute("Auncun", 0)]
		Aucun = 0,
		/// <summary>
		/// Branche actives visibles
		/// </summary>
		[EnumValueDescriptionAttribute("VisibleActive", 1)]
		VisibleActive = 1,
		/// <summary>
		/// Branche inactives visibles
		/// </summary>
		[EnumValueDescriptionAttribute("VisibleInactive", 2)]
		VisibleInactive = 2,
		/// <summary>
		/// Branche invisibles =&gt; inactives
		/// </summary>
		[EnumValueDescriptionAttribute("Invisible", 3)]
		Invisible = 3,
		/// <summary>
		/// Etat
		/// </summary>
		Etat,
	}
	/// <summary>
	/// Etat de validation des règles 
	/// </summary>
	[EnumDescriptionAttribute("ApplicationParametree.Commun.DescriptionEnumeration")]
	public enum EnumEtatValidation : int
	{
		/// <summary>
		/// Valide
		/// </summary>
		[EnumValueDescriptionAttribute("Valide", 0)]
		Valide = 0,
		/// <summary>
		/// Avertissement
		/// </summary>
		[EnumValueDescriptionAttribute("Avertissement", 1)]
		Avertissement = 1,
		/// <summary>
		/// Erreur
		/// </summary>
		[EnumValueDescriptionAttribute("Erreur", 2)]
		Erreur = 2,
		/// <summary>
		/// EnCours
		/// </summary>
		EnCours,
		/// <summary>
		/// Unverified
		/// </summary>
		Unverified,
		/// <summary>
		/// Alerte1
		/// </summary>
		Alerte1,
		/// <summary>
		/// Alerte2
		/// </summary>
		Alerte2,
		/// <summary>
		/// Alerte3
		/// </summary>
		Alerte3,
	}
	/// <summary>
	/// Type de figeage pour les sources de données figeables
	/// </summary>
	[EnumDescriptionAttribute("ApplicationParametree.Administrer.ProcessusAdministrerForm")]
	public enum EnumEvenementFigeageDonnee : int
	{
		/// <summary>
		/// Pas de figeage
		/// </summary>
		[EnumValueDescriptionAttribute("EnumEvenementFigeageDonnee_PasDeFigeage", 0)]
		PasDeFigeage = 0,
		/// <summary>
		/// Clôture des déclarations de TVA
		/// </summary>
		[EnumValueDescriptionAttribute("EnumEvenementFigeageDonnee_ClotureDeclarationTVA", 1)]
		ClotureDeclarationTVA = 1,
		/// <summary>
		/// Clôture des exercices
		/// </summary>
		[EnumValueDescriptionAttribute("EnumEvenementFigeageDonnee_ClotureExercice", 2)]
		ClotureExercice = 2,
	}
	/// <summary>
	/// Niveau de validation
	/// </summary>
	[EnumDescriptionAttribute("ApplicationParametree.Commun.DescriptionEnumeration")]
	public enum EnumEvenementValidationEcran : int
	{
		/// <summary>
		/// Niveau écran
		/// </summary>
		[EnumValueDescriptionAttribute("Ecran", 0)]
		Ecran = 0,
		/// <summary>
		/// Niveau instance
		/// </summary>
		[EnumValueDescriptionAttribute("Instance", 1)]
		Instance = 1,
		/// <summary>
		/// ValidationEval
		/// </summary>
		ValidationEval,
	}
	/// <summary>
	/// Groupe de types d'éléments
	/// </summary>
	[Flags]
	[EnumDescriptionAttribute("ApplicationParametree.Commun.MessageGeneraux")]
	public enum EnumGroupeTypeElement : int
	{
		/// <summary>
		/// Aucun
		/// </summary>
		[EnumValueDescriptionAttribute("EnumGroupeTypeElementNone", VisibleInLookup=false)]
		None = 0,
		/// <summary>
		/// Arbre et Branche
		/// </summary>
		[EnumValueDescriptionAttribute("EnumGroupeTypeElementArbresBranches", 1)]
		ArbresBranches = 1,
		/// <summary>
		/// Écran
		/// </summary>
		[EnumValueDescriptionAttribute("EnumGroupeTypeElementEcrans", 2)]
		Ecrans = 2,
		/// <summary>
		/// Classe et Liste
		/// </summary>
		[EnumValueDescriptionAttribute("EnumGroupeTypeElementClassesListes", 4)]
		ClassesListes = 4,
		/// <summary>
		/// Donnée
		/// </summary>
		[EnumValueDescriptionAttribute("EnumGroupeTypeElementDonnees", 8)]
		Donnees = 8,
		/// <summary>
		/// Classe utilisée en relation d'auto-instanciation
		/// </summary>
		[EnumValueDescriptionAttribute("EnumGroupeTypeElementAutoInstanciation", 16)]
		AutoInstanciation = 16,
		/// <summary>
		/// Tous
		/// </summary>
		[EnumValueDescriptionAttribute(null, VisibleInLookup=false)]
		Tous = 31,
		/// <summary>
		/// Structure
		/// </summary>
		Structure = 32,
		/// <summary>
		/// Generale
		/// </summary>
		Generale = 64,
		/// <summary>
		/// GeneraleTotalisateur
		/// </summary>
		GeneraleTotalisateur = 128,
		/// <summary>
		/// Analytique
		/// </summary>
		Analytique = 256,
		/// <summary>
		/// AnalytiqueTotalisateur
		/// </summary>
		AnalytiqueTotalisateur = 512,
	}
	/// <summary>
	/// Liste des opérateurs binaires
	/// </summary>
	public enum EnumOperateurBinaire : int
	{
		/// <summary>
		/// Plus
		/// </summary>
		Plus = 0,
		/// <summary>
		/// Moins
		/// </summary>
		Moins = 1,
		/// <summary>
		/// Multiplication
		/// </summary>
		Mult = 2,
		/// <summary>
		/// Division
		/// </summary>
		Div = 3,
		/// <summary>
		/// Et
		/// </summary>
		Et = 4,
		/// <summary>
		/// Ou
		/// </summary>
		Ou = 5,
		/// <summary>
		/// Egal
		/// </summary>
		Egal = 6,
		/// <summary>
		/// Différent
		/// </summary>
		Diff = 7,
		/// <summary>
		/// Inférieur à
		/// </summary>
		Inf = 8,
		/// <summary>
		/// Supérieur à
		/// </summary>
		Sup = 9,
		/// <summary>
		/// Supérieur ou égal à
		/// </summary>
		SupOuEgal = 10,
		/// <summary>
		/// Inférieur ou égal à
		/// </summary>
		InfOuEgal = 11,
		/// <summary>
		/// Maximum
		/// </summary>
		Max = 12,
		/// <summary>
		/// Minimum
		/// </summary>
		Min = 13,
		/// <summary>
		/// Arrondi
		/// </summary>
		Arr = 14,
		/// <summary>
		/// Nombre de jour
		/// </summary>
		NbJour = 15,
		/// <summary>
		/// Nombre de mois
		/// </summary>
		NbMois = 16,
		/// <summary>
		/// Compter Enfants
		/// </summary>
		CompterEnfants = 17,
		/// <summary>
		/// Commence par
		/// </summary>
		CommencePar = 18,
		/// <summary>
		/// Termine par
		/// </summary>
		TerminePar = 19,
		/// <summary>
		/// Contient
		/// </summary>
		Contient = 20,
		/// <summary>
		/// LireValeurListe
		/// </summary>
		LireValeurListe = 21,
		/// <summary>
		/// Trier
		/// </summary>
		Trier = 22,
		/// <summary>
		/// ConcatenerListeTexteEnrichi
		/// </summary>
		ConcatenerListeTexteEnrichi = 23,
	}
	/// <summary>
	/// Opérateur pour les fonctions (SOLDE*, QTE* ...) référençant un compte
	/// </summary>
	public enum EnumOperateurFonction : int
	{
		/// <summary>
		/// Postes masqués
		/// </summary>
		PosteM = 0,
		/// <summary>
		/// Poste stockées en base
		/// </summary>
		PosteS = 1,
	}
	/// <summary>
	/// Opérateur pour les fonctions (SOLDE*, QTE* ) référençant un compte
	/// </summary>
	[EnumDescriptionAttribute("ApplicationParametree.Commun.MessagesParseur")]
	public enum EnumOperateurFonctionComptable : int
	{
		/// <summary>
		/// Soldes
		/// </summary>
		[EnumValueDescriptionAttribute("FonctionComptable_Solde", 0, Param0="SOLDE")]
		Solde = 0,
		/// <summary>
		/// Soldes débiteurs
		/// </summary>
		[EnumValueDescriptionAttribute("FonctionComptable_SoldeDeb", 1, Param0="SOLDEDEB")]
		SoldeDeb = 1,
		/// <summary>
		/// Soldes créditeurs
		/// </summary>
		[EnumValueDescriptionAttribute("FonctionComptable_SoldeCred", 2, Param0="SOLDECRED")]
		SoldeCred = 2,
		/// <summary>
		/// Debit movements, the counterpart of MouCred below. The integer passed to the attribute
		/// repeats the member's own value, and Param0 is the member name in upper case. Every entry
		/// of this enum follows that pattern, so a renumbered or renamed member needs its attribute
		/// changed too, or its display text and its keyword will point at a different entry. Values
		/// 1 to 4 have the same names and numbers as SoldeDeb, SoldeCred, MouDeb and MouCred in
		/// EnumCompteRetenu. Value 0 does not match: it is Solde here and Tous there, and Tous is
		/// 12 in this enum. Converting between the two by number is therefore correct only for 1 to
		/// 4. The entries from LibCompte to Tous set VisibleInLookup to false, so they stay hidden
		/// from lookup lists while keeping their keys and keywords.
		/// </summary>
		[EnumValueDescriptionAttribute("FonctionComptable_MouDeb", 3, Param0="MOUDEB")]
		MouDeb = 3,
		/// <summary>
		/// Mouvements créditeurs
		/// </summary>
		[EnumValueDescriptionAttribute("FonctionComptable_MouCred", 4, Param0="MOUCRED")]
		MouCred = 4,
		/// <summary>
		/// Quantités de 1
		/// </summary>
		[EnumValueDescriptionAttribute("FonctionComptable_Qte1", 5, Param0="QTE1")]
		Qte1 = 5,
		/// <summary>
		/// Quantités de 2
		/// </summary>
		[EnumValueDescriptionAttribute("FonctionComptable_Qte2", 6, Param0="QTE2")]
		Qte2 = 6,
		/// <summary>
		/// Mouvements quantités de 1 en débit / crédit
		/// </summary>
		[EnumValueDescriptionAttribute("FonctionComptable_Qte1DebCred", 7, Param0="QTE1DEBCRED")]
		Qte1DebCred = 7,
		/// <summary>
		/// Mouvements quantités de 2 en débit / crédit
		/// </summary>
		[EnumValueDescriptionAttribute("FonctionComptable_Qte2DebCred", 8, Param0="QTE2DEBCRED")]
		Qte2DebCred = 8,
		/// <summary>
		/// Libellé du compte
		/// </summary>
		[EnumValueDescriptionAttribute("FonctionComptable_LibCompte", 9, Param0="LIBCOMPTE", VisibleInLookup=false)]
		LibCompte = 9,
		/// <summary>
		/// Nombre d'écritures
		/// </summary>
		[EnumValueDescriptionAttribute("FonctionComptable_NbEcr", 10, Param0="NBECR", VisibleInLookup=false)]
		NbEcr = 10,
		/// <summary>
		/// Nombre de mouvements
		/// </summary>
		[EnumValueDescriptionAttribute("FonctionComptable_NbMouv", 11, Param0="NBMOUV", VisibleInLookup=false)]
		NbMouv = 11,
		/// <summary>
		/// Ensemble des comptes
		/// </summary>
		[EnumValueDescriptionAttribute("FonctionComptable_Tous", 12, Param0="TOUS", VisibleInLookup=false)]
		Tous = 12,
		/// <summary>
		/// Compter les enfants
		/// </summary>
		[EnumValueDescriptionAttribute("FonctionComptable_CompterEnfants", 13, Param0="COMPTERENFANTS", VisibleInLookup=false)]
		CompterEnfants = 13,
		/// <summary>
		/// Cumul sur les enfants
		/// </summary>
		[EnumValueDescriptionAttribute("FonctionComptable_CumulSurEnfants", 14, Param0="CUMULSURENFANTS", VisibleInLookup=false)]
		CumulSurEnfants = 14,
		/// <summary>
		/// Extraction
		/// </summary>
		[EnumValueDescriptionAttribute("FonctionComptable_Extrac", 15, Param0="EXTRAC", VisibleInLookup=false)]
		Extrac = 15,
	}
	/// <summary>
	/// Opérateur pour les fonctions (+ , -) référençant un compte
	/// </summary>
	[EnumDescriptionAttribute("ApplicationParametree.Commun.MessagesParseur")]
	public enum EnumOperateurPlusMoins : int
	{
		/// <summary>
		/// Plus
		/// </summary>
		[EnumValueDescriptionAttribute("EnumOperateurPlusMoins_Plus", "0")]
		Plus = 0,
		/// <summary>
		/// Moins
		/// </summary>
		[EnumValueDescriptionAttribute("EnumOperateurPlusMoins_Moins", "1")]
		Moins = 1,
	}
	/// <summary>
	/// Liste des opérateurs ternaires
	/// </summary>
	public enum EnumOperateurTernaire : int
	{
		/// <summary>
		/// Les valeurs correspondant au calcul des filles dans un arbre
		/// </summary>
		CumulSurEnfants = 0,
		/// <summary>
		/// ExtractTexteEnrichi
		/// </summary>
		Extrac = 1,
		/// <summary>
		/// Concatener
		/// </summary>
		ConcatenerTexteEnrichi = 2,
	}
	/// <summary>
	/// Liste des opérateurs unaires
	/// </summary>
	public enum EnumOperateurUnaire : int
	{
		/// <summary>
		/// Moins
		/// </summary>
		Moins = 0,
		/// <summary>
		/// Non (not)
		/// </summary>
		Non = 1,
		/// <summary>
		/// Jour
		/// </summary>
		Jour = 2,
		/// <summary>
		/// Annee
		/// </summary>
		Annee = 3,
		/// <summary>
		/// This enum has no EnumDescriptionAttribute, and its members have no
		/// EnumValueDescriptionAttribute, so no display text key is attached to any unary operator.
		/// Every member gets an explicit number, and the numbers run from 0 to 34 with no gap. A
		/// new member should take the next free number so that existing values keep their meaning.
		/// The same name can carry a different number in the other operator enums. Moins is 0 here
		/// but 1 in EnumOperateurBinaire. Extrac is 14 here but 1 in EnumOperateurTernaire. Code
		/// that reads an operator has to know its operand count to pick the right enum, because the
		/// name or the number alone does not identify it.
		/// </summary>
		DateFinMois = 4,
		/// <summary>
		/// Abs
		/// </summary>
		Abs = 5,
		/// <summary>
		/// Ent
		/// </summary>
		Ent = 6,
		/// <summary>
		/// ValPres
		/// </summary>
		ValPres = 7,
		/// <summary>
		/// Mois
		/// </summary>
		Mois = 8,
		/// <summary>
		/// Pourcentage
		/// </summary>
		Pourcentage = 9,
		/// <summary>
		/// Long
		/// </summary>
		Long = 10,
		/// <summary>
		/// Chaine
		/// </summary>
		Chaine = 11,
		/// <summary>
		/// Numerique
		/// </summary>
		Num = 12,
		/// <summary>
		/// Val sits right after Num (12) and keeps its own explicit value. Neither name maps to an
		/// entry of EnumTypeDonnee by number: Num is 12 and Val is 13, while EnumTypeDonnee stops
		/// at 10. A conversion cast in either direction would land on a missing or unrelated
		/// member.
		/// </summary>
		Val = 13,
		/// <summary>
		/// Extrac
		/// </summary>
		Extrac = 14,
		/// <summary>
		/// Numbering continues without a gap between Extrac (14) and Somme (16). Inserting a member
		/// here without an explicit value is not possible without renumbering, because every
		/// neighbour pins its value.
		/// </summary>
		NumTrimestre = 15,
		/// <summary>
		/// Somme
		/// </summary>
		Somme = 16,
		/// <summary>
		/// Date
		/// </summary>
		Date = 17,
		/// <summary>
		/// LireDonneeExterneChaine
		/// </summary>
		LireDonneeExterneChaine = 18,
		/// <summary>
		/// LireDonneeExterneBool
		/// </summary>
		LireDonneeExterneBool = 19,
		/// <summary>
		/// LireDonneeExterneDecimal
		/// </summary>
		LireDonneeExterneDecimal = 20,
		/// <summary>
		/// LireDonneeExterneDate
		/// </summary>
		LireDonneeExterneDate = 21,
		/// <summary>
		/// LireDonneeExterneMonnaie
		/// </summary>
		LireDonneeExterneMonnaie = 22,
		/// <summary>
		/// LireDonneeExterneEnt
		/// </summary>
		LireDonneeExterneEnt = 23,
		/// <summary>
		/// Compter
		/// </summary>
		Compter = 24,
		/// <summary>
		/// Valeur calcul&#233;e
		/// </summary>
		ValeurCalculee = 25,
		/// <summary>
		/// Valeur forc&#233;e
		/// </summary>
		ValeurForcee = 26,
		/// <summary>
		/// Est forc&#233;
		/// </summary>
		EstForcee = 27,
		/// <summary>
		/// Est fig&#233;
		/// </summary>
		EstFigee = 28,
		/// <summary>
		/// Monnaie
		/// </summary>
		Monnaie = 29,
		/// <summary>
		/// Max
		/// </summary>
		Max = 30,
		/// <summary>
		/// Min
		/// </summary>
		Min = 31,
		/// <summary>
		/// Max (30) and Min (31) just above also exist in EnumOperateurBinaire as 12 and 13. Here
		/// they are the one-operand forms, so the operand count decides which list applies.
		/// LibellePays takes 32 and keeps the sequence dense up to RemplacerJoker at 34.
		/// </summary>
		LibellePays = 32,
		/// <summary>
		/// Filtrer
		/// </summary>
		Filtrer = 33,
		/// <summary>
		/// RemplacerJoker
		/// </summary>
		RemplacerJoker = 34,
		/// <summary>
		/// Début des formules de données mappées (les données non calculées sont incluses)
		/// </summary>
		InclusionDonneesNonCalculees,
		/// <summary>
		/// Donnée mappée PGI
		/// </summary>
		PgiNonMappee,
		/// <summary>
		/// Donnée mappée de l'exercice précédent
		/// </summary>
		PrecNonMappee,
		/// <summary>
		/// Donnée mappée comptable
		/// </summary>
		ComptaNonMappee,
		/// <summary>
		/// Donnée mappée de contrôle
		/// </summary>
		ControleNonMappee,
		/// <summary>
		/// Donnée mappée de correspondance
		/// </summary>
		CorresNonMappee,
		/// <summary>
		/// Donnée mappée achats
		/// </summary>
		AchatsNonMappee,
		/// <summary>
		/// Fin des formules de données mappées (les données non calculées sont exclues)
		/// </summary>
		ExclusionDonneesNonCalculees,
		/// <summary>
		/// La variable est livrée (critère de sélection d'une instance)
		/// </summary>
		VariableEstLivre,
	}
	/// <summary>
	/// Oui / Non
	/// </summary>
	[EnumDescriptionAttribute("ApplicationParametree.Commun.MessageGeneraux")]
	public enum EnumOuiNon : int
	{
		/// <summary>
		/// Non renseigné
		/// </summary>
		[EnumValueDescriptionAttribute("Vide", 0)]
		Aucun = 0,
		/// <summary>
		/// Oui
		/// </summary>
		[EnumValueDescriptionAttribute("Oui", 1)]
		Oui = 1,
		/// <summary>
		/// Non
		/// </summary>
		[EnumValueDescriptionAttribute("Non", 2)]
		Non = 2,
	}
	/// <summary>
	/// Types d'éléments pouvant être compris dans le contenu d'un package de versions
	/// </summary>
	[EnumDescriptionAttribute("ApplicationParametree.Administrer.MessageVersion")]
	public enum EnumPackageElement : int
	{
		/// <summary>
		/// Non définit
		/// </summary>
		Inconnue = 0,
		/// <summary>
		/// Menu
		/// </summary>
		[EnumValueDescriptionAttribute("EnumPackageElement_Menu")]
		Menu = 1,
		/// <summary>
		/// Arbre
		/// </summary>
		[EnumValueDescriptionAttribute("EnumPackageElement_Arbre")]
		Arbre = 2,
		/// <summary>
		/// Branche
		/// </summary>
		[EnumValueDescriptionAttribute("EnumPackageElement_Branche")]
		Branche = 3,
		/// <summary>
		/// Ecran
		/// </summary>
		[EnumValueDescriptionAttribute("EnumPackageElement_Ecran")]
		Ecran = 4,
		/// <summary>
		/// Donnee
		/// </summary>
		[EnumValueDescriptionAttribute("EnumPackageElement_Donnee")]
		Donnee = 5,
		/// <summary>
		/// Liste
		/// </summary>
		[EnumValueDescriptionAttribute("EnumPackageElement_Liste")]
		Liste = 6,
		/// <summary>
		/// Categorie
		/// </summary>
		[EnumValueDescriptionAttribute("EnumPackageElement_Categorie")]
		Categorie = 7,
		/// <summary>
		/// DonneeSaisie
		/// </summary>
		[EnumValueDescriptionAttribute("EnumPackageElement_DonneeSaisie")]
		DonneeSaisie = 8,
		/// <summary>
		/// DonneeCalculee
		/// </summary>
		[EnumValueDescriptionAttribute("EnumPackageElement_DonneeCalculee")]
		DonneeCalculee = 9,
		/// <summary>
		/// Processus
		/// </summary>
		[EnumValueDescriptionAttribute("EnumPackageElement_Processus")]
		Processus = 10,
		/// <summary>
		/// Regle
		/// </summary>
		[EnumValueDescriptionAttribute("EnumPackageElement_Regle")]
		Regle = 11,
		/// <summary>
		/// Logo
		/// </summary>
		[EnumValueDescriptionAttribute("EnumPackageElement_Logo")]
		Logo = 12,
		/// <summary>
		/// ClasseMetier
		/// </summary>
		[EnumValueDescriptionAttribute("EnumPackageElement_ClasseMetier")]
		ClasseMetier = 13,
		/// <summary>
		/// Formule
		/// </summary>
		[EnumValueDescriptionAttribute("EnumPackageElement_Formule")]
		Formule = 14,
	}
	/// <summary>
	/// Périmètre de recherches
	/// </summary>
	[EnumDescriptionAttribute("ApplicationParametree.Commun.MessageGeneraux")]
	public enum EnumPerimetre : int
	{
		/// <summary>
		/// Général
		/// </summary>
		[EnumValueDescriptionAttribute("PerimetreStd", 0)]
		CodeStandardEditeur = 0,
		/// <summary>
		/// Général
		/// </summary>
		[EnumValueDescriptionAttribute("PerimetreStd", 1)]
		CodeStandardPartenaire = 1,
		/// <summary>
		/// Domaine
		/// </summary>
		[EnumValueDescriptionAttribute("PerimetreDom", 2)]
		CodeDomaine = 2,
		/// <summary>
		/// Dossier
		/// </summary>
		[EnumValueDescriptionAttribute("PerimetreDos", 3)]
		CodeDossier = 3,
		/// <summary>
		/// Aucun
		/// </summary>
		Aucun,
		/// <summary>
		/// Banque
		/// </summary>
		Banque,
		/// <summary>
		/// EnlivrementUltime
		/// </summary>
		EnlivrementUltime,
		/// <summary>
		/// Etablissement
		/// </summary>
		Etablissement,
		/// <summary>
		/// Interface
		/// </summary>
		Interface,
		/// <summary>
		/// PlanComptableGeneral
		/// </summary>
		PlanComptableGeneral,
	}
	/// <summary>
	/// Présence de surcharge
	/// </summary>
	[EnumDescriptionAttribute("ApplicationParametree.Commun.MessageGeneraux")]
	public enum EnumPresenceSurcharge : int
	{
		/// <summary>
		/// Toutes
		/// </summary>
		[EnumValueDescriptionAttribute("Toutes", 0)]
		Toutes = 0,
		/// <summary>
		/// Présence
		/// </summary>
		[EnumValueDescriptionAttribute("Oui", 1)]
		Oui = 1,
		/// <summary>
		/// Absence
		/// </summary>
		[EnumValueDescriptionAttribute("Non", 2)]
		Non = 2,
	}
	/// <summary>
	/// Profondeur de l&#39;arbre
	/// </summary>
	[EnumDescriptionAttribute("ApplicationParametree.Administrer.ParametrerArbreForm")]
	public enum EnumProfondeurArbre : int
	{
		/// <summary>
		/// Niveau 1
		/// </summary>
		[EnumValueDescriptionAttribute("ProfondeurArbre_Niveau1", 0)]
		Niveau1 = 0,
		/// <summary>
		/// Niveau 2
		/// </summary>
		[EnumValueDescriptionAttribute("ProfondeurArbre_Niveau2", 1)]
		Niveau2 = 1,
		/// <summary>
		/// Niveau 3
		/// </summary>
		[EnumValueDescriptionAttribute("ProfondeurArbre_Niveau3", 2)]
		Niveau3 = 2,
		/// <summary>
		/// Niveau 4
		/// </summary>
		[EnumValueDescriptionAttribute("ProfondeurArbre_Niveau4", 3)]
		Niveau4 = 3,
		/// <summary>
		/// Niveau 5
		/// </summary>
		[EnumValueDescriptionAttribute("ProfondeurArbre_Niveau5", 4)]
		Niveau5 = 4,
		/// <summary>
		/// Niveau 6
		/// </summary>
		[EnumValueDescriptionAttribute("ProfondeurArbre_Niveau6", 5)]
		Niveau6 = 5,
	}
	/// <summary>
	/// Profondeur de chargement
	/// </summary>
	public enum EnumProfondeurChargement : int
	{
		/// <summary>
		/// Aucun
		/// </summary>
		Aucun = 0,
		/// <summary>
		/// Profondeur 1
		/// </summary>
		Profondeur1 = 1,
		/// <summary>
		/// Tous
		/// </summary>
		Tous = 2,
		/// <summary>
		/// Parent
		/// </summary>
		Parent = 3,
		/// <summary>
		/// Standard
		/// </summary>
		Standard = 4,
	}
	/// <summary>
	/// Sens de trie
	/// </summary>
	[EnumDescriptionAttribute("ApplicationParametree.Commun.MessageGeneraux")]
	public enum EnumSensTri : int
	{
		/// <summary>
		/// Ascendant
		/// </summary>
		[EnumValueDescriptionAttribute("Ascendant", 0)]
		Ascendant = 0,
		/// <summary>
		/// Descendant
		/// </summary>
		[EnumValueDescriptionAttribute("Descendant", 1)]
		Descendant = 1,
	}
	/// <summary>
	/// Statuts de la log
	/// </summary>
	public enum EnumStatutLog : int
	{
		/// <summary>
		/// Succès
		/// </summary>
		Succes = 0,
		/// <summary>
		/// Alerte
		/// </summary>
		Alerte = 1,
		/// <summary>
		/// Echec
		/// </summary>
		Echec = 2,
	}
	/// <summary>
	/// Statut d&#39;une version
	/// </summary>
	[EnumDescriptionAttribute("ApplicationParametree.Administrer.MessageVersion")]
	public enum EnumStatutVersion : int
	{
		/// <summary>
		/// En cours
		/// </summary>
		[EnumValueDescriptionAttribute("EnumStatutEnCours", 0, VisibleInLookup=false)]
		EnCours = 0,
		/// <summary>
		/// Composition
		/// </summary>
		[EnumValueDescriptionAttribute("EnumStatutEnComposition", 1)]
		EnComposition = 1,
		/// <summary>
		/// Test
		/// </summary>
		[EnumValueDescriptionAttribute("EnumStatutEnTest", 2)]
		EnTest = 2,
		/// <summary>
		/// Production
		/// </summary>
		[EnumValueDescriptionAttribute("EnumStatutEnProduction", 3)]
		EnProduction = 3,
		/// <summary>
		/// Archivée
		/// </summary>
		[EnumValueDescriptionAttribute("EnumStatutArchivee", 4)]
		Archivee = 4,
		/// <summary>
		/// Paramétrage sans entête
		/// </summary>
		PARAM_SANS_ENTETE,
		/// <summary>
		/// Preparee
		/// </summary>
		Preparee,
		/// <summary>
		/// Diffusion
		/// </summary>
		Diffusion,
		/// <summary>
		/// EnAttenteValidation
		/// </summary>
		EnAttenteValidation,
		/// <summary>
		/// EnErreur
		/// </summary>
		EnErreur,
		/// <summary>
		/// DemandeMiseEnProduction
		/// </summary>
		DemandeMiseEnProduction,
		/// <summary>
		/// Gelee
		/// </summary>
		Gelee,
		/// <summary>
		/// Disponible
		/// </summary>
		Disponible,
	}
	/// <summary>
	/// Type d&#39;une classe de mappage
	/// </summary>
	[EnumDescriptionAttribute("ApplicationParametree.Commun.MessageGeneraux")]
	public enum EnumTypeClasseMappage : int
	{
		/// <summary>
		/// Classe proche du dossier permanent
		/// </summary>
		[EnumValueDescriptionAttribute("TypeClasseMappage_DossierPermanent", 0)]
		DossierPermanent = 0,
		/// <summary>
		/// Classe proche
		/// </summary>
		[EnumValueDescriptionAttribute("TypeClasseMappage_Contexte", 1)]
		Contexte = 1,
		/// <summary>
		/// Aucune
		/// </summary>
		Aucune,
		/// <summary>
		/// Reference
		/// </summary>
		Reference,
		/// <summary>
		/// ClasseMetier
		/// </summary>
		ClasseMetier,
		/// <summary>
		/// Nuple
		/// </summary>
		Nuple,
		/// <summary>
		/// ARecuperer
		/// </summary>
		ARecuperer,
		/// <summary>
		/// Systeme
		/// </summary>
		Systeme,
		/// <summary>
		/// Acronyme
		/// </summary>
		Acronyme,
		/// <summary>
		/// Calculee
		/// </summary>
		Calculee,
		/// <summary>
		/// Generee
		/// </summary>
		Generee,
		/// <summary>
		/// GenereeForcee
		/// </summary>
		GenereeForcee,
		/// <summary>
		/// Interface
		/// </summary>
		Interface,
	}
	/// <summary>
	/// Type de complémentaires pour les classes métiers de type ExerciceClasseMetier ou EcritureClasseMetier
	/// </summary>
	[EnumDescriptionAttribute("ApplicationParametree.Commun.DescriptionEnumeration")]
	public enum EnumTypeComplementaire : int
	{
		/// <summary>
		/// Aucun type de complémentaire
		/// </summary>
		[EnumValueDescriptionAttribute("TypeComplementaire_Aucun", 0, VisibleInLookup=true)]
		Aucun = 0,
		/// <summary>
		/// Complémentaires comptables
		/// </summary>
		[EnumValueDescriptionAttribute("TypeComplementaire_Compte", 1)]
		Compte = 1,
	}
	/// <summary>
	/// Type de complétion
	/// </summary>
	[Flags]
	[EnumDescriptionAttribute("ApplicationParametree.Commun.AssistantSaisieFormuleForm")]
	public enum EnumTypeCompletion : int
	{
		/// <summary>
		/// Aucun
		/// </summary>
		None = 0,
		/// <summary>
		/// MotClef
		/// </summary>
		[EnumValueDescriptionAttribute("EnumTypeCompletion_MotClef")]
		MotClef = 1,
		/// <summary>
		/// Fonction
		/// </summary>
		[EnumValueDescriptionAttribute("EnumTypeCompletion_Fonction")]
		Fonction = 2,
		/// <summary>
		/// Classe
		/// </summary>
		[EnumValueDescriptionAttribute("EnumTypeCompletion_ClasseMetier")]
		ClasseMetier = 4,
		/// <summary>
		/// Nuple
		/// </summary>
		[EnumValueDescriptionAttribute("EnumTypeCompletion_Nuple")]
		Nuple = 8,
		/// <summary>
		/// RelationClasseMetier
		/// </summary>
		[EnumValueDescriptionAttribute("EnumTypeCompletion_RelationClasseMetier")]
		RelationClasseMetier = 16,
		/// <summary>
		/// RelationClasseMetierInverse
		/// </summary>
		[EnumValueDescriptionAttribute("EnumTypeCompletion_RelationClasseMetierInverse")]
		RelationClasseMetierInverse = 32,
		/// <summary>
		/// RelationNuple
		/// </summary>
		[EnumValueDescriptionAttribute("EnumTypeCompletion_RelationNuple")]
		RelationNuple = 64,
		/// <summary>
		/// Donnée
		/// </summary>
		[EnumValueDescriptionAttribute("EnumTypeCompletion_Donnee")]
		Donnee = 128,
		/// <summary>
		/// SuffixePerimetre
		/// </summary>
		SuffixePerimetre = 256,
		/// <summary>
		/// This
		/// </summary>
		[EnumValueDescriptionAttribute("EnumTypeCompletion_MotClefThis")]
		MotClefThis = 512,
		/// <summary>
		/// RelationClasseMetierFiltree
		/// </summary>
		[EnumValueDescriptionAttribute("EnumTypeCompletion_RelationClasseMetierFiltree")]
		RelationClasseMetierFiltree = 1024,
		/// <summary>
		/// FonctionManipulation
		/// </summary>
		[EnumValueDescriptionAttribute("EnumTypeCompletion_FonctionManipulation")]
		FonctionManipulation = 2048,
		/// <summary>
		/// DonneeElementClasseMetier
		/// </summary>
		DonneeElementClasseMetier = 4096,
		/// <summary>
		/// DonneeInstanceElementClasseMetier
		/// </summary>
		DonneeInstanceElementClasseMetier = 8192,
		/// <summary>
		/// MessageDictionnaire
		/// </summary>
		MessageDictionnaire = 16384,
		/// <summary>
		/// FILTRE
		/// </summary>
		FILTRE = 32768,
		/// <summary>
		/// MotsCleEtFonctionsManipulation
		/// </summary>
		MotsCleEtFonctionsManipulation = MotClefThis | FonctionManipulation,
		/// <summary>
		/// NUPLE_CaractereDeLiaison
		/// </summary>
		NUPLE_CaractereDeLiaison = MotClef | Fonction | Nuple,
		/// <summary>
		/// NUPLE_CaractereDeLiaison_ClasseMetier
		/// </summary>
		NUPLE_CaractereDeLiaison_ClasseMetier = NUPLE_CaractereDeLiaison | ClasseMetier,
	}
	/// <summary>
	/// Types d&#39;une date calculée
	/// </summary>
	[EnumDescriptionAttribute("ApplicationParametree.Commun.MessageDateApplication")]
	public enum EnumTypeDateApplication : int
	{
		/// <summary>
		/// Aucune date
		/// </summary>
		[EnumValueDescriptionAttribute("TypeDateApplication_Neant", 0, VisibleInLookup=false)]
		Neant = 0,
		/// <summary>
		/// Date de début d&#39;exercice
		/// </summary>
		[EnumValueDescriptionAttribute("TypeDateApplication_ExerciceDebut", 1)]
		ExerciceDebut = 1,
		/// <summary>
		/// Date de fin d&#39;exercice
		/// </summary>
		[EnumValueDescriptionAttribute("TypeDateApplication_ExerciceFin", 2)]
		ExerciceFin = 2,
		/// <summary>
		/// Date calendaire
		/// </summary>
		[EnumValueDescriptionAttribute("TypeDateApplication_Calendaire", 3, VisibleInLookup=false)]
		Calendaire = 3,
		/// <summary>
		/// Millesime
		/// </summary>
		[EnumValueDescriptionAttribute("TypeDateApplication_Millesime", 4, VisibleInLookup=false)]
		Millesime = 4,
		/// <summary>
		/// La saisie est déactivée
		/// </summary>
		[EnumValueDescriptionAttribute("TypeDateApplication_Aucun", 5)]
		Aucun = 5,
		/// <summary>
		/// Intervalle de dates
		/// </summary>
		[EnumValueDescriptionAttribute("TypeDateApplication_Intervalle", 6)]
		Intervalle = 6,
		/// <summary>
		/// NonDefinit
		/// </summary>
		[EnumValueDescriptionAttribute("TypeDateApplication_NonDefinit", 7, VisibleInLookup=false)]
		NonDefinit = 7,
		/// <summary>
		/// Mois
		/// </summary>
		Mois,
		/// <summary>
		/// ExerciceFiscal
		/// </summary>
		ExerciceFiscal,
		/// <summary>
		/// ExerciceSocial
		/// </summary>
		ExerciceSocial,
		/// <summary>
		/// Annee
		/// </summary>
		Annee,
		/// <summary>
		/// Permanente
		/// </summary>
		Permanente,
		/// <summary>
		/// Application
		/// </summary>
		Application,
		/// <summary>
		/// Individuelle
		/// </summary>
		Individuelle,
		/// <summary>
		/// ProceduraleExceptionIndividuelle
		/// </summary>
		ProceduraleExceptionIndividuelle,
		/// <summary>
		/// Division
		/// </summary>
		Division,
		/// <summary>
		/// SansDateFin
		/// </summary>
		SansDateFin,
		/// <summary>
		/// Indifferent
		/// </summary>
		Indifferent,
		/// <summary>
		/// Interne
		/// </summary>
		Interne,
		/// <summary>
		/// NupleConsolide
		/// </summary>
		NupleConsolide,
		/// <summary>
		/// DateDebutApplication
		/// </summary>
		DateDebutApplication,
		/// <summary>
		/// Date
		/// </summary>
		Date,
		/// <summary>
		/// DateApplicationBranche
		/// </summary>
		DateApplicationBranche,
		/// <summary>
		/// InstanceNuple
		/// </summary>
		InstanceNuple,
		/// <summary>
		/// DateEcriture
		/// </summary>
		DateEcriture,
		/// <summary>
		/// Periode
		/// </summary>
		Periode,
		/// <summary>
		/// A
		/// </summary>
		A,
		/// <summary>
		/// Periodique
		/// </summary>
		Periodique,
		/// <summary>
		/// DateLivre
		/// </summary>
		DateLivre,
		/// <summary>
		/// DateSaisie
		/// </summary>
		DateSaisie,
	}
	/// <summary>
	/// Donnée virtuelle de type texte remplacée par la valeur d&#39;un solde.
	/// </summary>
	[EnumDescriptionAttribute("ApplicationParametree.Commun.MessagesParseur")]
	public enum EnumTypeDeSolde : int
	{
		/// <summary>
		/// Solde débit
		/// </summary>
		[EnumValueDescriptionAttribute("EnumTypeDeSolde_DEB", 0)]
		DEB = 0,
		/// <summary>
		/// Solde crédit
		/// </summary>
		[EnumValueDescriptionAttribute("EnumTypeDeSolde_CRED", 1)]
		CRED = 1,
		/// <summary>
		/// Solde indicia
		/// </summary>
		[EnumValueDescriptionAttribute("EnumTypeDeSolde_INDI", 2, VisibleInLookup=false)]
		INDI = 2,
	}
	/// <summary>
	/// Types de données
	/// </summary>
	[EnumDescriptionAttribute("ApplicationParametree.Commun.MessageGeneraux")]
	public enum EnumTypeDonnee : int
	{
		/// <summary>
		/// Aucun
		/// </summary>
		[EnumValueDescriptionAttribute("TypeDonne_Aucun", 0, VisibleInLookup=false)]
		Aucun = 0,
		/// <summary>
		/// Monétaire
		/// </summary>
		[EnumValueDescriptionAttribute("TypeDonne_Monetaire", 1)]
		Monetaire = 1,
		/// <summary>
		/// Chaîne de caractères
		/// </summary>
		[EnumValueDescriptionAttribute("TypeDonne_String", 2)]
		String = 2,
		/// <summary>
		/// Vrai ou faux
		/// </summary>
		[EnumValueDescriptionAttribute("TypeDonne_Bool", 3)]
		Bool = 3,
		/// <summary>
		/// Date
		/// </summary>
		[EnumValueDescriptionAttribute("TypeDonne_Date", 4)]
		Date = 4,
		/// <summary>
		/// Date-Heure
		/// </summary>
		[EnumValueDescriptionAttribute("TypeDonne_DateTime", 5)]
		DateTime = 5,
		/// <summary>
		/// Décimal
		/// </summary>
		[EnumValueDescriptionAttribute("TypeDonne_Decimal", 6)]
		Decimal = 6,
		/// <summary>
		/// Entier
		/// </summary>
		[EnumValueDescriptionAttribute("TypeDonne_Entier", 7)]
		Entier = 7,
		/// <summary>
		/// Texte enrichi
		/// </summary>
		[EnumValueDescriptionAttribute("TypeDonne_TextEnrichi", 8)]
		TextEnrichi = 8,
		/// <summary>
		/// Instance d&#39;une classe métier
		/// </summary>
		[EnumValueDescriptionAttribute("TypeDonne_InstanceClasseMetier", 9, VisibleInLookup=false)]
		InstanceClasseMetier = 9,
		/// <summary>
		/// Instance d&#39;un nuple
		/// </summary>
		[EnumValueDescriptionAttribute("TypeDonne_InstanceNuple", 10, VisibleInLookup=false)]
		InstanceNuple = 10,
		/// <summary>
		/// Opérateur (noeud de manipulation)
		/// </summary>
		Operateur,
		/// <summary>
		/// Condition
		/// </summary>
		Condition,
		/// <summary>
		/// Pourcentage
		/// </summary>
		Pourcentage,
		/// <summary>
		/// NupleReference
		/// </summary>
		NupleReference,
		/// <summary>
		/// CompteurAutomatique
		/// </summary>
		CompteurAutomatique,
		/// <summary>
		/// Compte
		/// </summary>
		Compte,
		/// <summary>
		/// DateApplication
		/// </summary>
		DateApplication,
		/// <summary>
		/// DonneeBureau4
		/// </summary>
		DonneeBureau4,
		/// <summary>
		/// DonneeSQL
		/// </summary>
		DonneeSQL,
		/// <summary>
		/// EntierIndice
		/// </summary>
		EntierIndice,
		/// <summary>
		/// ExpressionMetier
		/// </summary>
		ExpressionMetier,
		/// <summary>
		/// Heure
		/// </summary>
		Heure,
		/// <summary>
		/// Nomenclature
		/// </summary>
		Nomenclature,
		/// <summary>
		/// Notion
		/// </summary>
		Notion,
		/// <summary>
		/// Quantite
		/// </summary>
		Quantite,
		/// <summary>
		/// RetourInstanceNuple
		/// </summary>
		RetourInstanceNuple,
		/// <summary>
		/// Saisie
		/// </summary>
		Saisie,
		/// <summary>
		/// Standard
		/// </summary>
		Standard,
		/// <summary>
		/// Zone
		/// </summary>
		Zone,
		/// <summary>
		/// Formule
		/// </summary>
		Formule,
		/// <summary>
		/// Instance unique
		/// </summary>
		InstanceUnique,
		/// <summary>
		/// Nuple non répertorié
		/// </summary>
		NupleNonRepertorie,
		/// <summary>
		/// Monétaire sans conversion
		/// </summary>
		MonetaireAucuneConversion,
		/// <summary>
		/// Durée
		/// </summary>
		TypeDuree,
	}
	/// <summary>
	/// Types d&#39;écran
	/// </summary>
	public enum EnumTypeEcran : int
	{
		/// <summary>
		/// Aucun
		/// </summary>
		[EnumValueDescriptionAttribute("Aucun", 0)]
		Aucun = 0,
		/// <summary>
		/// Ecran paramétré
		/// </summary>
		[EnumValueDescriptionAttribute("Ecran paramétré", 1)]
		EcranParametre = 1,
		/// <summary>
		/// Ecran d&#39;information
		/// </summary>
		[EnumValueDescriptionAttribute("Ecran d\'information", 2)]
		EcranInformation = 2,
		/// <summary>
		/// Ecran développé
		/// </summary>
		[EnumValueDescriptionAttribute("Ecran développé", 3)]
		EcranDeveloppe = 3,
		/// <summary>
		/// Ecran de travail
		/// </summary>
		EcranTravail,
		/// <summary>
		/// Menu
		/// </summary>
		Menu,
		/// <summary>
		/// RechercheEtatGeneral
		/// </summary>
		RechercheEtatGeneral,
		/// <summary>
		/// GestionRegle
		/// </summary>
		GestionRegle,
		/// <summary>
		/// EcranUtilisateur
		/// </summary>
		EcranUtilisateur,
		/// <summary>
		/// EcranSimplifie
		/// </summary>
		EcranSimplifie,
		/// <summary>
		/// Web
		/// </summary>
		Web,
		/// <summary>
		/// Suivi
		/// </summary>
		Suivi,
	}
}
