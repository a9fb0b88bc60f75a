/*
 * Exposes two paged read operations to external callers: the EDI exchanges of an enterprise and
 * its production work requests. Each public method first copies the external context into
 * ServiceContext.Current. It then converts the incoming V1 paging key to the internal key type,
 * calls the internal service, merges that service's violations and maps the page of entities to V1
 * objects. The internal NextKey is turned back into the out parameter, so the caller can pass it
 * as cleCourante for the next page; null means there is no further page.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Production;
using Lanlavik.Compta.ComptaGenerale.Transverses.LienISAEDI;
using Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI;
using Lanlavik.Compta.External.Common;
using Lanlavik.Compta.External.Common.AccesValeursDico;
using ExternalEntities = Lanlavik.Compta.External.Production;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using PaginatedBusinessResultCompta = Lanlavik.Data.PaginatedBusinessResult<Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI.CleEchangeEDI, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI.EchangeEDI>>;
using PaginatedBusinessResultProduction = Lanlavik.Data.PaginatedBusinessResult<Lanlavik.Compta.ComptaGenerale.Production.CleDemandeTravail, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Production.DemandeTravail>>;
using COProductionService = Lanlavik.Compta.ComptaGenerale.Production.ProductionService;
using LanlavikDataOutils = Lanlavik.Data;

namespace Lanlavik.Compta.External.Production {

	/// <summary>
	/// Service permettant d'exposer les services de production
	/// </summary>
	public class ProductionServiceV1 : Lanlavik.ServiceModel.ServiceBase, IProductionServiceV1 {

		/// <summary>
		/// Charge une liste d'échanges EDI paginé trié par DossierClient asc, Millesime desc, CodeDocument desc, Destinataire asc
		/// </summary>
		/// <param name="context">Contexte</param>
		/// <param name="entrepriseId">Identifiant de l'entreprise</param>
		/// <param name="filtreDebut">Date de départ</param>
		/// <param name="cleCourante">Clé courante</param>
		/// <param name="cleSuivante">Clé suivante</param>
		/// <returns>Résultat contenant la liste d'échanges EDI</returns>
		public SimpleBusinessResultV2<List<EchangeEDIV1>> ChargerListeEchangesEDIParPage(ExternalContextV1 context, Guid entrepriseId, DateTime? filtreDebut, CleEchangeEDIV1 cleCourante, out CleEchangeEDIV1 cleSuivante) {

			// Must come first so the internal service calls below run under the caller's context.
			ServiceContext.Current.CopyFromExternalContext(context);

			var result = new SimpleBusinessResultV2<List<EchangeEDIV1>>();
			// The out parameter has to be set on every path; it stays null unless a next page is
			// reported.
			cleSuivante = null;
			// A null cleCourante leaves the key null and asks for the first page; otherwise only
			// CodeDocument and Destinataire are carried into the internal key.
			CleEchangeEDI clecle = null;
			if(cleCourante != null) {
				clecle = new CleEchangeEDI {
					CodeDocument = cleCourante.CodeDocument,
					Destinataire = cleCourante.Destinataire
				};
			}

			// The second argument is passed as null, and no page size is given here, unlike the
			// work request call below.
			PaginatedBusinessResultCompta listEchangesEDIResult = LienISAEDIService.ChargerListeEchangesEDIParPage(entrepriseId, null, filtreDebut, clecle);
			// Violations from the internal service are merged with
			// COSimpleBusinessResultV2.Erreur. When the call fails, Value stays unset and
			// cleSuivante stays null.
			result.Merge(listEchangesEDIResult, COSimpleBusinessResultV2.Erreur);
			if(listEchangesEDIResult.IsSuccess) {
				result.Value = ConvertiListeEchangesEDIEnListeEchangesEDIV1(listEchangesEDIResult.Value, entrepriseId);
				// A null NextKey marks the last page, so cleSuivante is left null.
				if(listEchangesEDIResult.NextKey != null) {
					cleSuivante = new CleEchangeEDIV1 {
						CodeDocument = listEchangesEDIResult.NextKey.CodeDocument,
						Destinataire = listEchangesEDIResult.NextKey.Destinataire
					};
				}
			}

			return result;
		}

		/// <summary>
		/// Copies each field by hand, so a field added to EchangeEDIV1 stays at its default until
		/// it is mapped here. A null list yields an empty list, not null.
		/// </summary>
		private List<EchangeEDIV1> ConvertiListeEchangesEDIEnListeEchangesEDIV1(List<EchangeEDI> listeEchangeEDI, Guid entrepriseId) {
			var resultat = new List<EchangeEDIV1>();

			if(listeEchangeEDI != null) {
				EchangeEDIV1 echangeEDI;
				foreach(var entry in listeEchangeEDI) {
					echangeEDI = new EchangeEDIV1();
					// EnterpriseId comes from the request parameter, not from the entry.
					echangeEDI.EnterpriseId = entrepriseId;
					echangeEDI.CodeDocument = entry.CodeDocument;
					echangeEDI.Destinataire = entry.Destinataire;
					echangeEDI.Siret = entry.Siret;
					echangeEDI.DateFinExerciceCourant = entry.DateFinExerciceCourant;
					echangeEDI.Millesime = entry.Millesime;
					echangeEDI.Format = entry.Format;
					echangeEDI.DateGeneration = entry.DateGeneration;
					echangeEDI.AcceptePED = entry.AcceptePED;
					echangeEDI.AccepteDestinataire = entry.AccepteDestinataire;
					echangeEDI.DateReceptionDestinataire = entry.DateReceptionDestinataire;
					echangeEDI.DateClotureExercicePrecedent = entry.DateClotureExercicePrecedent;
					echangeEDI.DateConcatenation = entry.DateConcatenation;
					echangeEDI.CategorieRevenu = entry.CategorieRevenu;
					echangeEDI.RegimeFiscal = entry.RegimeFiscal;
					echangeEDI.NumeroAPE = entry.NumeroAPE;
					echangeEDI.NumeroAttestation = entry.NumeroAttestation;
					echangeEDI.ResultatComptable = entry.ResultatComptable;
					echangeEDI.ResultatFiscal = entry.ResultatFiscal;
					echangeEDI.SiretCabinetComptable = entry.SiretCabinetComptable;
					echangeEDI.NomCabinetComptable = entry.NomCabinetComptable;
					echangeEDI.CodePostalCabinetComptable = entry.CodePostalCabinetComptable;
					echangeEDI.CommuneCabinetComptable = entry.CommuneCabinetComptable;
					echangeEDI.MontantCreditTVA = entry.MontantCreditTVA;
					echangeEDI.MontantDemandeRemboursement = entry.MontantDemandeRemboursement;
					echangeEDI.MontantTVADu = entry.MontantTVADu;
					echangeEDI.CodeDeclaration = entry.CodeDeclaration;
					echangeEDI.Societe = entry.Societe;
					echangeEDI.MessagesRejet = entry.MessagesRejet;
					echangeEDI.TypeMessage = entry.TypeMessage;
					echangeEDI.TeletransmissionArchive = entry.TeletransmissionArchive;
					echangeEDI.DateDerniereModification = entry.DateDerniereModification;
					echangeEDI.DateTransfertSiege = entry.DateTransfertSiege;
					echangeEDI.DateVisa = entry.DateVisa;
					echangeEDI.CommentaireVisa = entry.CommentaireVisa;
					echangeEDI.DateEnvoiDestinataire = entry.DateEnvoiDestinataire;
					echangeEDI.FichierOrigine = entry.FichierOrigine;
					echangeEDI.TeletransmissionTest = entry.TeletransmissionTest;
					echangeEDI.TeletransmissionVisable = entry.TeletransmissionVisable;
					echangeEDI.TeletransmissionVisee = entry.TeletransmissionVisee;
					echangeEDI.EtatTeletransmission = entry.EtatTeletransmission;
					echangeEDI.RevenuBAAgricole = entry.RevenuBAAgricole;
					echangeEDI.RevenuBICAgricole = entry.RevenuBICAgricole;
					echangeEDI.RevenuBNCAgricole = entry.RevenuBNCAgricole;
					echangeEDI.RevenuBNCNonAgricole = entry.RevenuBNCNonAgricole;
					echangeEDI.RevenuBICNonAgricole = entry.RevenuBICNonAgricole;
					echangeEDI.FichierConcatene = entry.FichierConcatene;
					echangeEDI.NIR = entry.NIR;
					echangeEDI.NomAssocie = entry.NomAssocie;
					echangeEDI.CodeDestinataire = entry.CodeDestinataire;
					echangeEDI.MontantAcompteTva = entry.MontantAcompteTva;
					echangeEDI.NumeroInterchange = entry.NumeroInterchange;
					echangeEDI.ROF = entry.ROF;
					echangeEDI.MontantAPayer = entry.MontantAPayer;
					echangeEDI.DateLimiteDepot = entry.DateLimiteDepot;
					echangeEDI.IndicateurTeleReglement = entry.IndicateurTeleReglement;
					echangeEDI.MontantTeleReglement = entry.MontantTeleReglement;
					echangeEDI.AccuseTeleReglement = entry.AccuseTeleReglement;
					echangeEDI.MontantCreditEDI = entry.MontantCreditEDI;

					resultat.Add(echangeEDI);
				}
			}
			return resultat;
		}

		/// <summary>
		/// Charge une liste de demandes de travaux paginée triés par Compte asc, CatégorieTâche asc, CodeJournal asc, TypeEcriture asc, Piece asc
		/// </summary>
		/// <param name="context">Contexte</param>
		/// <param name="entrepriseId">Identifiant de l'entreprise</param>
		/// <param name="filtreDebut">Date de départ</param>
		/// <param name="cleCourante">Clé courante de pagination</param>
		/// <param name="cleSuivante">Clé suivante de pagination</param>
		/// <returns>Résultat contenant la liste des demandes</returns>
		public SimpleBusinessResultV2<List<DemandeTravailV1>> ChargerListeDemandeTravauxParPage(
			ExternalContextV1 context,
			Guid entrepriseId,
			DateTime? filtreDebut,
			CleDemandeTravailV1 cleCourante,
			out CleDemandeTravailV1 cleSuivante) {

			// Must come first so the production service runs under the caller's context.
			ServiceContext.Current.CopyFromExternalContext(context);

			var result = new SimpleBusinessResultV2<List<DemandeTravailV1>>();
			cleSuivante = null;
			// A new internal service instance is created for each call.
			COProductionService productionService = new COProductionService();
			// Only Cle is carried into the internal key; a null cleCourante asks for the first
			// page.
			CleDemandeTravail clecle = null;
			if(cleCourante != null) {
				clecle = new CleDemandeTravail {
					Cle = cleCourante.Cle
				};
			}
			// Besides the enterprise, the date filter and the key, the call passes two nulls and a
			// fixed 50. Changing them changes what every external caller receives.
			PaginatedBusinessResultProduction listeDemandeResult = productionService.ChargerListeDemandeTravauxParPage(
				entrepriseId, filtreDebut, null, null, clecle, 50);
			result.Merge(listeDemandeResult, COSimpleBusinessResultV2.Erreur);
			if(listeDemandeResult.IsSuccess) {
				result.Value = ConvertiListeDemandeEnListeDemandeV1(listeDemandeResult.Value, entrepriseId);
				// A null NextKey means the last page was returned.
				if(listeDemandeResult.NextKey != null) {
					cleSuivante = new CleDemandeTravailV1 {
						Cle = listeDemandeResult.NextKey.Cle
					};
				}
			}
			return result;
		}

		/// <summary>
		/// Maps field by field. Nullable booleans become false and a null DateHeure becomes
		/// DateTime.MinValue, so callers cannot tell a missing value from that default. A null list
		/// gives an empty list.
		/// </summary>
		private List<DemandeTravailV1> ConvertiListeDemandeEnListeDemandeV1(List<DemandeTravail> listeDemandes, Guid entrepriseId) {
			var resultat = new List<DemandeTravailV1>();

			if(listeDemandes != null) {
				DemandeTravailV1 demandeTravail;
				foreach(DemandeTravail entry in listeDemandes) {
					demandeTravail = new DemandeTravailV1();
					demandeTravail.EnterpriseId = entrepriseId;
					demandeTravail.CodeCollaborateur = entry.CodeCollaborateur;
					demandeTravail.DateHeure = entry.DateHeure ?? default(DateTime);
					demandeTravail.DateHeureGroupe = entry.DateHeureGroupe;
					demandeTravail.CategorieDemande = entry.CategorieDemande;
					demandeTravail.TypeTravail = entry.TypeTravail;
					demandeTravail.CodeTravail = entry.CodeTravail;
					demandeTravail.DateDebut = entry.DateDebut;
					demandeTravail.DateFin = entry.DateFin;
					demandeTravail.DemandeExistanteN1 = entry.DemandeExistanteN1 ?? default(bool);
					demandeTravail.DemandeExistanteN2 = entry.DemandeExistanteN2 ?? default(bool);
					demandeTravail.Imprimante = entry.Imprimante;
					demandeTravail.Monnaie = entry.Monnaie;
					demandeTravail.Qualite = entry.Qualite;
					demandeTravail.DateTransfertPortable = entry.DateTransfertPortable;
					demandeTravail.DateTransfertBureau = entry.DateTransfertBureau;
					demandeTravail.DateTransfertAtelier = entry.DateTransfertAtelier;
					demandeTravail.DateTraitement = entry.DateTraitement;
					// Only three internal values have named V1 counterparts; every other value is
					// reported as TypeEcritureV1.TypeEcriture.
					switch(entry.TypeEcritures) {
						case TypeEcriture.TypeCaissePortable:
							demandeTravail.TypeEcriture = TypeEcritureV1.TypeCaissePortable;
							break;
						case TypeEcriture.TypeOD:
							demandeTravail.TypeEcriture = TypeEcritureV1.TypeOD;
							break;
						case TypeEcriture.TypeOP:
							demandeTravail.TypeEcriture = TypeEcritureV1.TypeOP;
							break;
						default:
							demandeTravail.TypeEcriture = TypeEcritureV1.TypeEcriture;
							break;
					}
					demandeTravail.UtiliseAnalytique = entry.UtiliseAnalytique ?? default(bool);
					demandeTravail.NombreExemplaire = entry.NombreExemplaire;
					demandeTravail.CorrespondGroupe = entry.CorrespondGroupe ?? default(bool);
					demandeTravail.CopiesPDF = entry.CopiesPDF ?? default(bool);
					demandeTravail.NombreCopies = entry.NombreCopies;
					demandeTravail.RapportTraitement = entry.RapportTraitement;
					demandeTravail.SiteDemandeur = entry.SiteDemandeur;
					demandeTravail.Demandeur = entry.Demandeur;
					demandeTravail.GroupeTache = entry.GroupeTache;
					// A null Etat and any state not listed both map to Commande, so Commande also
					// covers unknown states. For example, Etat null gives EtatDemandeV1.Commande.
					if(entry.Etat != null) {
						switch(entry.Etat) {
							case EtatDemande.Commande:
								demandeTravail.Etat = EtatDemandeV1.Commande;
								break;
							case EtatDemande.Erreur:
								demandeTravail.Etat = EtatDemandeV1.Erreur;
								break;
							case EtatDemande.Termine:
								demandeTravail.Etat = EtatDemandeV1.Termine;
								break;
							default:
								demandeTravail.Etat = EtatDemandeV1.Commande;
								break;
						}
					} else {
						demandeTravail.Etat = EtatDemandeV1.Commande;
					}
					resultat.Add(demandeTravail);
				}
			}

			return resultat;
		}
	}
}
