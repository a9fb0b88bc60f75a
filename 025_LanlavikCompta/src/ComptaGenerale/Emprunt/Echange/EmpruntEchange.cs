/*
 * Root data contract for a loan; its scalar settings, string codes, dates and child collections
 * all serialize together as one object graph. The item types in Echeancier, Deblocages, Paliers,
 * the three rate lists, Visas, ListeInfoCloture and CapitalRestantDu each repeat an EmpruntId,
 * while ObjetEmprunt has none. No code in these classes fills those EmpruntId values or compares
 * them with Id, so whoever builds the graph must keep them consistent. Non-nullable members such
 * as the dates, ExerciceCode and MontantEmprunte always serialize a value and fall back to
 * default(T) when unset.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Compta.Common.Echanges.Generique;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Echange
{
	[DataContract]
	public class EmpruntEchange
	{
		/// <summary>
		/// Id has the same Guid type as the EmpruntId each child record carries, and it is
		/// Guid.Empty until assigned.
		/// </summary>
		[KeyAttribute, DataMember]
		public Guid Id { get; set; }
		[DataMember]
		public string Numero { get; set; }
		[DataMember]
		public int? NumeroOrdre { get; set; }
		[DataMember]
		public string Libelle { get; set; }
		/// <summary>
		/// ProvenanceEmprunt, ModeAmortEmprunt and ModeRembtEmprunt are non-nullable enums, unlike
		/// TypeTauxEmprunt, so they always send a value, and an unset one becomes the enum's zero
		/// member.
		/// </summary>
		[DataMember]
		public EnumProvenanceEmprunt ProvenanceEmprunt { get; set; }
		[DataMember]
		public EnumTypeTauxEmprunt? TypeTauxEmprunt { get; set; }
		/// <summary>
		/// The Compta.MoteurComptable.Emprunt prefix resolves through the enclosing Lanlavik
		/// namespace to Lanlavik.Compta.MoteurComptable.Emprunt, since no using directive imports
		/// it.
		/// </summary>
		[DataMember]
		public Compta.MoteurComptable.Emprunt.EnumModeAmortissementEmprunt ModeAmortEmprunt { get; set; }
		[DataMember]
		public EnumModeRemboursementEmprunt ModeRembtEmprunt { get; set; }
		/// <summary>
		/// PeriodiciteCapital is non-nullable, while PeriodiciteAss and PeriodiciteFrais may be
		/// null.
		/// </summary>
		[DataMember]
		public Compta.MoteurComptable.Emprunt.EnumPeriodiciteEmprunt PeriodiciteCapital { get; set; }
		[DataMember]
		public Compta.MoteurComptable.Emprunt.EnumPeriodiciteEmprunt? PeriodiciteAss { get; set; }
		[DataMember]
		public Compta.MoteurComptable.Emprunt.EnumPeriodiciteEmprunt? PeriodiciteFrais { get; set; }
		/// <summary>
		/// Date1ereEcheanceCapital and Date1ereEcheanceInteret are non-nullable and send
		/// DateTime.MinValue if never set; Date1ereEcheance and Date1ereEcheanceFrais may be null.
		/// </summary>
		[DataMember]
		public DateTime Date1ereEcheanceCapital { get; set; }
		[DataMember]
		public DateTime Date1ereEcheanceInteret { get; set; }
		[DataMember]
		public DateTime? Date1ereEcheance { get; set; }
		[DataMember]
		public DateTime? Date1ereEcheanceFrais { get; set; }
		[DataMember]
		public bool? GestionFrais { get; set; }
		[DataMember]
		public decimal? FraisDossier { get; set; }
		[DataMember]
		public string TypeFrais { get; set; }
		[DataMember]
		public bool? GestionAss { get; set; }
		[DataMember]
		public Compta.MoteurComptable.Emprunt.EnumTypePaiementEmprunt TypePaiementInteret { get; set; }
		[DataMember]
		public Compta.MoteurComptable.Emprunt.EnumTypePaiementEmprunt? TypePaiementAss { get; set; }
		[DataMember]
		public Compta.MoteurComptable.Emprunt.EnumTypePaiementEmprunt? TypePaiementFrais { get; set; }
		[DataMember]
		public int? JourPaiementAss { get; set; }
		[DataMember]
		public int? JourPaiementFrais { get; set; }
		[DataMember]
		public Compta.MoteurComptable.Emprunt.EnumBaseCalculEmprunt? BaseCalculAss { get; set; }
		[DataMember]
		public Compta.MoteurComptable.Emprunt.EnumBaseCalculEmprunt? BaseCalculFrais { get; set; }
		[DataMember]
		public bool? GestionDiffere { get; set; }
		[DataMember]
		public bool? GestionDeblocage { get; set; }
		[DataMember]
		public bool? GestionPalier { get; set; }
		[DataMember]
		public bool? GestionInteretMultiple { get; set; }
		[DataMember]
		public bool? GestionDetailInteret { get; set; }
		[DataMember]
		public bool? GestionEngagement { get; set; }
		/// <summary>
		/// TypeDiffereEmprunt, NbEcheanceDiffere and CapitalisationFinDiffere are separate nullable
		/// members, and nothing here ties them to GestionDiffere, so a receiver gets whatever
		/// combination the sender set.
		/// </summary>
		[DataMember]
		public Compta.MoteurComptable.Emprunt.EnumTypeDiffereEmprunt? TypeDiffereEmprunt { get; set; }
		[DataMember]
		public int? NbEcheanceDiffere { get; set; }
		[DataMember]
		public bool? CapitalisationFinDiffere { get; set; }
		/// <summary>
		/// VerstForce and MontantVerstForce are likewise unlinked, so an amount can arrive with the
		/// flag null or false.
		/// </summary>
		[DataMember]
		public bool? VerstForce { get; set; }
		[DataMember]
		public decimal? MontantVerstForce { get; set; }
		[DataMember]
		public bool? InclusionAssVerstConstant { get; set; }
		[DataMember]
		public bool? InclusionFraisVerstConstant { get; set; }
		[DataMember]
		public bool? Simulation { get; set; }
		[DataMember]
		public decimal? PourcentageDeductibilite { get; set; }
		[DataMember]
		public bool? InteretNonDeductible { get; set; }
		[DataMember]
		public EnumCategorieEmprunt? CategorieEmprunt { get; set; }

		/// <summary>
		/// These code strings are null when unset; nothing here checks their format.
		/// </summary>
		[DataMember]
		public string CompteEmpruntCpt { get; set; }
		[DataMember]
		public string CptAttente { get; set; }
		[DataMember]
		public bool? CptAttenteIndividualise { get; set; }
		[DataMember]
		public string CptBqEmprunt { get; set; }

		[DataMember]
		public string Commentaire { get; set; }
		/// <summary>
		/// ExerciceCode is a plain int, so an unset value is sent as 0 and cannot be told apart
		/// from a real 0; NbPeriode behaves the same way.
		/// </summary>
		[DataMember]
		public int ExerciceCode { get; set; }
		[DataMember]
		public bool? PaiementInteretFinMois { get; set; }
		[DataMember]
		public DateTime DateFinExercice { get; set; }
		[DataMember]
		public string OrganismePreteur { get; set; }

		/// <summary>
		/// DateRealisation and the four DateModif… timestamps are non-nullable, so each sends
		/// DateTime.MinValue when never assigned.
		/// </summary>
		[DataMember]
		public DateTime DateRealisation { get; set; }
		[DataMember]
		public DateTime DateModifDescription { get; set; }
		[DataMember]
		public DateTime DateModifAnalytique { get; set; }
		[DataMember]
		public DateTime DateModifEcheancier { get; set; }
		[DataMember]
		public DateTime DateModifCritereEcheancier { get; set; }
		[DataMember]
		public int NbPeriode { get; set; }
		[DataMember]
		public string Groupe { get; set; }
		[DataMember]
		public Guid CptEmpruntId { get; set; }
		/// <summary>
		/// MontantEmprunte is a non-nullable decimal, so an unset amount serializes as 0.
		/// </summary>
		[DataMember]
		public decimal MontantEmprunte { get; set; }
		//association
		[DataMember]
		public ObjetEmpruntEchange ObjetEmprunt { get; set; }
		/// <summary>
		/// ObjetEmprunt and every list here have no initializer and start null, so an omitted
		/// collection serializes as null rather than as an empty list, and readers must handle both
		/// cases.
		/// </summary>
		[DataMember]
		public List<InfoClotureEmpruntEchange> ListeInfoCloture { get; set; }
		[DataMember]
		public List<VisaEmpruntEchange> Visas { get; set; }
		[DataMember]
		public List<TauxFraisEmpruntEchange> TauxAutresFrais { get; set; }
		[DataMember]
		public List<TauxInteretEmpruntEchange> TauxInterets { get; set; }
		[DataMember]
		public List<PalierEmpruntEchange> Paliers { get; set; }
		[DataMember]
		public List<TauxAssEmpruntEchange> TauxAssurances { get; set; }
		/// <summary>
		/// Echeancier holds EcheanceEmpruntEchange rows whose NumeroOrdre is nullable; when it is
		/// null, the row's position in the list is the only order the data carries.
		/// </summary>
		[DataMember]
		public List<EcheanceEmpruntEchange> Echeancier { get; set; }
		[DataMember]
		public List<DeblocageCapitalEmpruntEchange> Deblocages { get; set; }
		[DataMember]
		public List<CapitalRestantDuEmpruntEchange> CapitalRestantDu { get; set; }
		[DataMember]
		public List<AnaGeneriqueEchange> ListeAffectation { get; set; }
	}
}
