using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.Common;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
	/// <summary>
	/// Classe métier de gestion de la reconnaissance des libellés automatiques.
	/// </summary>
	public class ReleveBancaireReconnaissance
	{
		private const byte							NombreDecimalesArrondi = 2;
		private List<IRepresentationEcriture> 		listeRelevesReconnusAuto { get; set; }
		private Guid dossierId 														{ get; set; }
		private int domaineId  														{ get; set; }
		private Guid 								exerciceId 						{ get; set; }
		private IFournisseurDonneesReleveBancaireReconnaissance fournisseur	        { get; set; }
		private CompteBancaire 						compteBancaire 					{ get; set; }
		private Journal 							journal 						{ get; set; }
		private short 								tailleNumeroCompte 				{ get; set; }
		private List<LibelleAutomatique> 			criteresReconnaissance 			{ get; set; }
		private ModeTenueComptabilite? 				typeDeComptabilite 				{ get; set; }

		/// <summary>
		/// Correspondances de catégories
		/// </summary>
		private Dictionary<Guid, Guid?> correspondancesCategorie = new Dictionary<Guid, Guid?>();

		/// <summary>
		/// Opérer la reconnaissance des libellés automatiques sur un ensemble d'écritures.
		/// </summary>
		/// <param name="domaineId">Identifiant du domaine.</param>
		/// <param name="ecritures">Ensemble d'écritures.</param>
		/// <param name="fournisseurDonnees">provient du manager, la part d'accès aux données</param>
		/// <param name="paramReconnaissance">informations liées au releve que l'on va lancer</param>
		/// <returns>Liste des écritures reconnues.</returns>
		public BusinessResult<List<IRepresentationEcriture>> LancerReconnaissances(int domaineId, IEnumerable<IRepresentationEcriture> ecritures, IFournisseurDonneesReleveBancaireReconnaissance fournisseurDonnees, ParamReconnaissanceReleveBancaire paramReconnaissance)
		{
			BusinessResult<List<IRepresentationEcriture>> result = new BusinessResult<List<IRepresentationEcriture>>();
			result.Value = null;
			// paramReconnaissance itself is dereferenced before any check, so it must not be null.
			// When this check fails, the returned value is null rather than an empty list.
			if (ecritures == null || paramReconnaissance.Journal == null || fournisseurDonnees == null)
			{
				return result;
			}

			//InitialiserContexte
			listeRelevesReconnusAuto = new List<IRepresentationEcriture>();
			fournisseur = fournisseurDonnees;
			dossierId = paramReconnaissance.DossierId;
			exerciceId = paramReconnaissance.ExerciceId;
			compteBancaire = paramReconnaissance.CompteBancaire;
			journal = paramReconnaissance.Journal;
			tailleNumeroCompte = paramReconnaissance.TailleNumeroCompte;
			typeDeComptabilite = paramReconnaissance.TypeComptabilite;
			this.domaineId = domaineId;

			BusinessResult<List<LibelleAutomatique>> resultCriteres = fournisseur.DonnerLibellesAutomatiquesDossierEtalon(domaineId, dossierId, ContexteLibelleAuto.ReleveBancaire);
			result.Merge(resultCriteres);
			if (!result.IsSuccess || resultCriteres.Value == null)
			{
				return result;
			}
			criteresReconnaissance = resultCriteres.Value;

			foreach (IRepresentationEcriture item in ecritures)
			{
				result.Merge(LancerReconnaissance(item, paramReconnaissance.EstAssujettiTVA, paramReconnaissance.UtiliseCategorieDetectee, paramReconnaissance.EstCompteAffecter));
				if (!result.IsSuccess)
				{
					return result;
				}
			}

			// Only entries passed to DefinirReconnuAuto appear here, and each appears once.
			result.Value = listeRelevesReconnusAuto;

			return result;
		}

		/// <summary>
		/// Opérer la reconnaissance d'une écriture.
		/// </summary>
		/// <param name="representation">Représentation d'une écriture.</param>
		/// <param name="estAssujettiTVA">Indique si l'assujetti est à la TVA</param>
		/// <param name="EstCompteAffecter">Indique si un compte est affecté au mouvement possédant les critères</param>
		/// <param name="utiliseCategorieDetectee"></param>
		/// <returns>Message d'erreur sinon null.</returns>
		private BusinessResult LancerReconnaissance(IRepresentationEcriture representation, bool estAssujettiTVA, bool utiliseCategorieDetectee, bool estCompteAffecter)
		{
			BusinessResult result = new BusinessResult();

			if (representation.DonnerListeMouvement().IsNullOrEmpty())
			{
				return result;
			}

			// Rules are tried in the order the provider returns them. The first rule whose
			// processing gives true wins, so order decides priority.
			foreach (LibelleAutomatique critere in criteresReconnaissance)
			{
				string libelleReconnu;
				if (CritereValidePourReleve(representation, critere, utiliseCategorieDetectee, out libelleReconnu))
				{
					BusinessResult<bool> resultReconnaissance = TraiterReconnaissance(representation, critere, estAssujettiTVA, estCompteAffecter, libelleReconnu);
					result.Merge(resultReconnaissance);
					if (result.IsSuccess && resultReconnaissance.Value)
					{
						// The qualification date is stamped only when processing both succeeded
						// and gave true.
						representation.DonnerEcriInfosReleveBancaire().DateDerniereQualification = DateTime.Now;
					}

					// A rule that gave false, such as one with an unknown account code, does not
					// stop the search, even if errors were merged into the result.
					if (resultReconnaissance.Value)
					{
						return result;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Opérer la reconnaissance d'un critère par rapport à une représentation d'une écriture.
		/// </summary>
		/// <param name="representation">Représentation d'une écriture.</param>
		/// <param name="critere">Critère de reconnaissance.</param>
		/// <param name="estAssujettiTVA">Indique si l'assujetti est à la TVA</param>
		/// <param name="estCompteAffecter">Indique si il faut enregistre le compte avec le modèle ou juste les informations récupérer (HT, TVA, %)</param>
		/// <param name="libelleReconnu">Fragment du libellé d'origine qui a été reconnu pour ce critère</param>
		/// <returns>Message d'erreur sinon null.</returns>
		private BusinessResult<bool> TraiterReconnaissance(IRepresentationEcriture representation, LibelleAutomatique critere, bool estAssujettiTVA, bool estCompteAffecter, string libelleReconnu)
		{
			BusinessResult<bool> result = new BusinessResult<bool>();
			result.Value = true;
			IEcriInfosReleveBancaire elementReconnusEcri = representation.DonnerEcriInfosReleveBancaire();

			if (elementReconnusEcri == null)
			{
				elementReconnusEcri = new EcriInfosReleveBancaire();
			}

			//Reconnaissance Libellé écriture et catégorie
			IEcriInfosReconnaissanceReleveBancaire infosReconnaissanceReleveBancaire = representation.DonnerEcriInfosReconnaissanceReleveBancaire();
			if (infosReconnaissanceReleveBancaire == null)
			{
				infosReconnaissanceReleveBancaire = new EcriInfosReconnaissanceReleveBancaire();
			}

			// The label is captured before the rule replaces it, so it can be appended at the end.
			string libellePrincipalRecupere = representation.DonnerEcritureInfosBase().Libelle;

			if (!critere.LibellePiece.IsNullOrEmpty())
			{
				// The flag is set only when the rule's label actually changes the current value.
				// The same compare-then-assign pattern is used for every "Alimente" flag below.
				infosReconnaissanceReleveBancaire.EstLibelleAlimente = !string.Equals(representation.DonnerEcritureInfosBase().Libelle, critere.LibellePiece, StringComparison.CurrentCulture);
				representation.DonnerEcritureInfosBase().Libelle = critere.LibellePiece;
			}

			Guid? equivalenceCategorie = DonneEquivalenceCategorie(critere, false, true);
			if (!equivalenceCategorie.IsNullOrEmpty())
			{
				infosReconnaissanceReleveBancaire.EstCategorieAlimentee = !object.Equals(elementReconnusEcri.LibelleCategorieId, equivalenceCategorie);
				elementReconnusEcri.LibelleCategorieId = equivalenceCategorie;
			}

			//Reconnaissance Mouvement
			IRepresentationMouvement mouvement = representation.DonnerMouvement(0);
			if (mouvement == null)
			{
				return result;
			}

			IMvtInfosReconnaissanceReleveBancaire elementReconnusMvt = mouvement.DonnerMvtInfosReconnaissanceReleveBancaire();
			if (elementReconnusMvt == null)
			{
				elementReconnusMvt = new MvtInfosReconnaissanceReleveBancaire();
			}

			Guid? EquivalenceTVA = null;
			string codeCompte = null;
			// The account code depends on how the books are kept. Cash-basis keeping uses the
			// treasury account and every other mode uses the commitment account. When the mode is
			// unset, no account is assigned.
			if (typeDeComptabilite.HasValue)
			{
				if (typeDeComptabilite.Value == ModeTenueComptabilite.Tresorerie)
				{
					codeCompte = critere.CodeCptTresorerie;
				}
				else
				{
					codeCompte = critere.CodeCompteEngagement;
				}
			}

			if (!string.IsNullOrEmpty(codeCompte))
			{
				// Deuxieme chose à faire : assigner le compte
				BusinessResult<Compte> resultcmtpe = AssignerCompte(codeCompte);
				result.Merge(resultcmtpe);
				// A code that does not resolve to an account stops the rule and returns false. The
				// caller then goes on to try the next rule.
				result.Value = result.IsSuccess && resultcmtpe.Value != null;
				if (!result.Value)
				{
					return result;
				}

				if (estCompteAffecter)
				{
					mouvement.DonnerMvtInfosBase().CompteId = resultcmtpe.Value.Id;
					elementReconnusMvt.EstCompteAlimente = true;
				}

				// The account's default TVA is kept even when the account is not written to the
				// movement, because the tax split further down depends on it.
				EquivalenceTVA = resultcmtpe.Value.CompteParamSaisie.TVADefautId;

				DefinirReconnuAuto(representation);
			}

			// Troisième chose à faire : les libellés
			result.Merge(InterpreterLibelleSuivantPreference(critere, elementReconnusMvt, mouvement, representation, libelleReconnu));

			if (!critere.NumeroMouvement.IsNullOrEmpty())
			{
				elementReconnusMvt.EstNumeroAlimente = !string.Equals(mouvement.DonnerMvtInfosSaisie().Numero, critere.NumeroMouvement, StringComparison.CurrentCulture);
				mouvement.DonnerMvtInfosSaisie().Numero = critere.NumeroMouvement;
				DefinirReconnuAuto(representation);
			}

			// Traitement des infos complementaires
			foreach (LibelleComplementaire libelleComplementaire in critere.LibellesComplementaires)
			{
				BusinessResult resultreco = TraiterReconnaissanceComplementaire(representation, libelleComplementaire, estAssujettiTVA, estCompteAffecter);
				result.Merge(resultreco);
				result.Value = result.IsSuccess;
				if (!result.IsSuccess)
				{
					break;
				}
			}

			if (estCompteAffecter)
			{
				// On calcule les sens des ecritures avec les valeurs des montants trouves
				decimal valeur = (representation.DonnerEcritureInfosBase().MontantDebit ?? 0) - (representation.DonnerEcritureInfosBase().MontantCredit ?? 0);

				foreach (IRepresentationMouvement mvt in representation.DonnerListeMouvement().Skip(1))
				{
					valeur -= mvt.DonnerMvtInfosBase().MontantCredit ?? 0;
					valeur += mvt.DonnerMvtInfosBase().MontantDebit ?? 0;
					valeur -= mvt.DonnerMvtInfosTVAMontant().MontantTVACredit ?? 0;
					valeur += mvt.DonnerMvtInfosTVAMontant().MontantTVADebit ?? 0;
				}

				//Le signe de la valeur final est la valeur a donner au mouvement
				bool sensCredit = valeur >= 0;
				valeur = System.Math.Abs(valeur);

				// Si pas TVA assujetti ou que le compte n'a pas de TVA
				if (EquivalenceTVA == null || estAssujettiTVA == false)
				{
					if (sensCredit)
					{
						mouvement.DonnerMvtInfosBase().MontantCredit = valeur;
						mouvement.DonnerMvtInfosBase().MontantDebit = null;
					}
					else
					{
						mouvement.DonnerMvtInfosBase().MontantCredit = null;
						mouvement.DonnerMvtInfosBase().MontantDebit = valeur;
					}
				}
				else
				{
					// A tax amount already set on the movement, for example by a supplementary
					// label, is kept and taken away from the total. The rate is not recomputed in
					// that case.
					decimal? valeurTVA = mouvement.DonnerMvtInfosTVAMontant().MontantTVACredit ?? mouvement.DonnerMvtInfosTVAMontant().MontantTVADebit;
					if (valeurTVA != null)
					{
						if (sensCredit)
						{
							mouvement.DonnerMvtInfosBase().MontantCredit = valeur - valeurTVA.Value;
							mouvement.DonnerMvtInfosBase().MontantDebit = null;
						}
						else
						{
							mouvement.DonnerMvtInfosBase().MontantCredit = null;
							mouvement.DonnerMvtInfosBase().MontantDebit = valeur - valeurTVA.Value;
						}
					}
					else
					{
						// S'il les montant de TVA n'ont pas été remplie au préalable et qu'un mouvement MontantTVA n'existe pas
						BusinessResult<TVAs.Parametrages.TVA> resultTVA = fournisseur.DonnerTVAParId(this.dossierId, EquivalenceTVA.Value);
						result.Merge(resultTVA);
						if (!result.IsSuccess || resultTVA.Value == null)
						{
							return result;
						}

						elementReconnusMvt.EstTvaAlimentee = !mouvement.DonnerMvtInfosTVA().TVAId.IsEqual(resultTVA.Value.Id);
						mouvement.DonnerMvtInfosTVA().TVAId = resultTVA.Value.Id;

						BusinessResult<decimal?> resultTauxTVA = DonnerTauxTVA(resultTVA.Value, representation.DonnerEcritureInfosBase().DatePiece);

						result.Merge(resultTauxTVA);
						if (!result.IsSuccess)
						{
							return result;
						}

						if (resultTauxTVA.Value != null)
						{
							elementReconnusMvt.EstTauxTvaAlimente = !mouvement.DonnerMvtInfosTVA().TauxTVA.Equals(resultTauxTVA.Value);
							mouvement.DonnerMvtInfosTVA().TauxTVA = resultTauxTVA.Value;

							//Si assujetti a la TVA
							RepartiteurMontant repart = new RepartiteurMontant(valeur, NombreDecimalesArrondi);

							decimal montantHT;
							if (!resultTVA.Value.TVAAutoLiquidationId.IsNullOrEmpty())
							{
								// When the rate has a self-assessment TVA linked to it, the whole
								// amount is treated as pre-tax.
								montantHT = valeur;
							}
							else
							{
								// The amount from the statement includes tax, so the pre-tax part
								// is the total divided by (1 + rate/100). For example, 120 at a
								// rate of 20 gives 100 pre-tax.
								montantHT = valeur / (1 + (resultTauxTVA.Value.Value / 100));
							}

							// Both parts go through the same splitter built on the total, and the
							// tax is taken as the total minus the rounded pre-tax amount. Pre-tax
							// plus tax therefore always adds back to the total after rounding to
							// two decimals.
							decimal montantHTCalcule = repart.DonneMontant(montantHT);
							decimal? montantTVACalcule = repart.DonneMontant(valeur - montantHTCalcule);
							// A zero tax amount is stored as null so that no empty tax line is
							// shown.
							montantTVACalcule = montantTVACalcule == 0m ? null : montantTVACalcule;

							if (sensCredit)
							{
								mouvement.DonnerMvtInfosBase().MontantCredit = montantHTCalcule;
								mouvement.DonnerMvtInfosBase().MontantDebit = null;
								mouvement.DonnerMvtInfosTVAMontant().MontantTVACredit = montantTVACalcule;
								mouvement.DonnerMvtInfosTVAMontant().MontantTVADebit = null;
							}
							else
							{
								mouvement.DonnerMvtInfosBase().MontantCredit = null;
								mouvement.DonnerMvtInfosBase().MontantDebit = montantHTCalcule;
								mouvement.DonnerMvtInfosTVAMontant().MontantTVACredit = null;
								mouvement.DonnerMvtInfosTVAMontant().MontantTVADebit = montantTVACalcule;
							}

							elementReconnusMvt.EstMontantTvaAlimente = true;
						}
						else
						{
							// sinon on ajoute le montant au montant HT du mouvement.
							if (sensCredit)
							{
								mouvement.DonnerMvtInfosBase().MontantCredit = valeur;
								mouvement.DonnerMvtInfosBase().MontantDebit = null;
								// When the rate cannot be found, the tax is set to 0 rather than
								// null. This marks that the TVA was looked at even though nothing
								// could be split out.
								mouvement.DonnerMvtInfosTVAMontant().MontantTVACredit = 0m;
								mouvement.DonnerMvtInfosTVAMontant().MontantTVADebit = null;
							}
							else
							{
								mouvement.DonnerMvtInfosBase().MontantCredit = null;
								mouvement.DonnerMvtInfosBase().MontantDebit = valeur;
								mouvement.DonnerMvtInfosTVAMontant().MontantTVACredit = null;
								mouvement.DonnerMvtInfosTVAMontant().MontantTVADebit = 0m;
							}
						}
					}
				}

				// These two calls run after all amount changes so that the statement-line copies
				// of pre-tax and tax match the final values.
				result.Merge(MajSuiteChangementMontantDebitCredit(mouvement));
				result.Merge(MajSuiteChangementMontantTva(mouvement));

				// An entry counts as split only when it has several movements and the first one
				// has an account.
				elementReconnusEcri.EstVentilee = representation.DonnerNombreMouvement() > 1 && !mouvement.DonnerMvtInfosBase().CompteId.IsNullOrEmpty();
			}

			//On alimente le message d'aide avec les libellés complémentaires de type texte si le commentaire est vide
			if (critere.AlimentationCommentaireEcri
				&& string.IsNullOrWhiteSpace(representation.EcritureCommentaire().Commentaire)
				&& elementReconnusEcri != null
				&& elementReconnusEcri.LibellesComplementaires != null
				&& elementReconnusEcri.LibellesComplementaires.HasElement())
			{
				StringBuilder stringBuilder = new StringBuilder();
				// Supplementary labels are added in their Ordre order, one per line, so the
				// comment keeps the sequence from the statement.
				foreach (LibelleReleveBancaire item in elementReconnusEcri.LibellesComplementaires.OrderBy(lib => lib.Ordre))
				{
					stringBuilder.AppendLine(item.Libelle);
				}
				string commentaire = stringBuilder.ToString();
				if (!string.IsNullOrWhiteSpace(commentaire))
				{
					// The comment is cut to 500 characters so that it fits the field length.
					if (commentaire.Length > 500)
					{
						representation.EcritureCommentaire().Commentaire = commentaire.Substring(0, 500);
					}
					else
					{
						representation.EcritureCommentaire().Commentaire = commentaire;
					}

                    infosReconnaissanceReleveBancaire.EstCommentaireAlimente = true;
				}
			}

			//Recalcul de l'ordre des mouvements
			int cpt = 1;
			foreach (IRepresentationMouvement mouvement1 in representation.DonnerListeMouvement())
			{
				mouvement1.DonnerMvtInfosBase().NoOrdre = cpt++;
			}

			//Ajout du libellé de l'écriture s'il y en a un à la fin du libellé récupéré
			if (!string.IsNullOrEmpty(libellePrincipalRecupere))
			{
				if (string.IsNullOrEmpty(representation.DonnerEcritureInfosBase().Libelle))
				{
					representation.DonnerEcritureInfosBase().Libelle = libellePrincipalRecupere;
				}
				else
				{
					//S'il n'a pas fonctionné sur le libellé principale des mouvements (par exemple écriture libellé principal TEST 
					//et mouvement libellé principal VIREMENT POUR TEST), on l'ajoute pour ne pas perdre d'information concernant le libellé d'origine de la pièce
					if (!string.Equals(representation.DonnerEcritureInfosBase().Libelle.Trim(), libellePrincipalRecupere.Trim(), StringComparison.CurrentCultureIgnoreCase))
					{
						representation.DonnerEcritureInfosBase().Libelle = string.Format(CultureInfo.CurrentUICulture, "{0} - {1}", representation.DonnerEcritureInfosBase().Libelle, libellePrincipalRecupere);
						representation.DonnerEcritureInfosBase().Libelle = representation.DonnerEcritureInfosBase().Libelle.Tronquer(ComptaRules.LibelleCourtLongueurMaximale);
					}
				}
			}

			return result;
		}
		
		/// <summary>
		/// Interprétation du libellé suivant les notions de préférences
		/// </summary>
		/// <param name="critere">critère utilisé pour la reconnaissance</param>
		/// <param name="elementReconnusMvt">informations de reconnaissance de libellé sur le mouvement</param>
		/// <param name="premierMouvement">premier mouvement de l'écriture</param>
		/// <param name="representation">écriture de référence</param>
		/// <param name="libelleReconnu">libellé reconnu</param>
		/// <returns>informations d'erreurs</returns>
		private BusinessResult InterpreterLibelleSuivantPreference(LibelleAutomatique critere, IMvtInfosReconnaissanceReleveBancaire elementReconnusMvt,
																   IRepresentationMouvement premierMouvement, IRepresentationEcriture representation, string libelleReconnu)
		{
			BusinessResult result = new BusinessResult();
			BusinessResult<ParamSaisieReleveBancaire> resultparam = fournisseur.DonnerParamSaisieReleveBancaire(representation.DonnerEcriture().DossierId);
			result.Merge(resultparam);
			if (resultparam.IsSuccess && resultparam.Value != null)
			{
				elementReconnusMvt.EstLibelleAlimente = !string.Equals(premierMouvement.DonnerMvtInfosSaisie().Libelle, critere.LibelleMouvement, StringComparison.CurrentCulture);
				switch (resultparam.Value.TypeLibelleRecoAuto)
				{
					case TypeLibelleRecoAuto.ConserverLeLibelleReleveBancaire:
						premierMouvement.DonnerMvtInfosSaisie().Libelle = libelleReconnu;
						break;
					case default(TypeLibelleRecoAuto):
						break;
					case TypeLibelleRecoAuto.RemplacerLeLibelleReleveBancaire:
					default:
						if (!critere.LibelleMouvement.IsNullOrEmpty())
						{
							premierMouvement.DonnerMvtInfosSaisie().Libelle = critere.LibelleMouvement;
						}
						break;
				}
				DefinirReconnuAuto(representation);
			}
			return result;
		}
		
		/// <summary>
		/// Méthode permettant de lancer le traitement de la reconnaissance sur un ou plusieurs libellés complémentaires
		/// </summary>
		/// <param name="representation">écriture à mettre à jour</param>
		/// <param name="libelleComplementaire">libellé complémentaire utilisé pour le traitement</param>
		/// <param name="estAssujettiTVA">Indique si l'assujetti est à la TVA</param>
		/// <param name="estCompteAffecter">Indique si il faut enregistre le compte avec le modèle ou juste les informations récupérer (HT, TVA, %)</param>
		/// <returns>result, résultats du traitement</returns>
		private BusinessResult TraiterReconnaissanceComplementaire(IRepresentationEcriture representation, LibelleComplementaire libelleComplementaire,bool estAssujettiTVA, bool estCompteAffecter)
		{
			BusinessResult result = new BusinessResult();

            IEcriInfosReleveBancaire elementReconnusEcri = representation.DonnerEcriInfosReleveBancaire();
            IEcritureInfosBase ecritureInfoBase = representation.DonnerEcritureInfosBase();
            IEcriInfosReconnaissanceReleveBancaire elementReconnusEcriture = representation.DonnerEcriInfosReconnaissanceReleveBancaire();
			if (elementReconnusEcriture == null)
			{
				elementReconnusEcriture = new EcriInfosReconnaissanceReleveBancaire();
			}

			string libelleAReconnaitre = DonnerChaineNormalisee(libelleComplementaire.LibelleReconnaissance);
			// The value can be found in the piece label but is read only from the supplementary
			// labels. When only the piece label matches, nothing is filled in.
			if (DonnerChaineNormalisee(ecritureInfoBase.Libelle).Contains(libelleAReconnaitre)
				|| (!elementReconnusEcri.LibellesComplementaires.IsNullOrEmpty()
					&& !elementReconnusEcri.LibellesComplementaires.FindAll(l => DonnerChaineNormalisee(l.Libelle).Contains(libelleAReconnaitre)).IsEmpty()))
			{
				string valeur = ExtraireLibelleIdentifie(elementReconnusEcri.LibellesComplementaires, libelleAReconnaitre);
				if (!valeur.IsNullOrEmpty())
				{
					// CaractDebut is 1-based. For example, CaractDebut 3 and CaractFin 6 on
					// "AB123456" give "1234". CaractFin is capped at the text length, and a start
					// beyond the end gives an empty value.
					int indexDebut = (libelleComplementaire.CaractDebut.HasValue && libelleComplementaire.CaractDebut.Value > 0) ? libelleComplementaire.CaractDebut.Value - 1 : 0;
					string valeurTrouvee = "";

					if (indexDebut < valeur.Length)
					{
						int indexFin = libelleComplementaire.CaractFin.HasValue ? Math.Min(libelleComplementaire.CaractFin.Value, valeur.Length) : valeur.Length;
						// A fixed amount replaces the extracted text only when the start position
						// falls inside the text.
						valeurTrouvee = libelleComplementaire.MontantFixe == null ? valeur.Substring(indexDebut, (indexFin - indexDebut)) : libelleComplementaire.MontantFixe.Value.ToString();
					}
					result.Merge(AlimenterPremierMouvement(representation, libelleComplementaire, estAssujettiTVA, estCompteAffecter, ecritureInfoBase, elementReconnusEcriture, valeurTrouvee));
				}
			}
			return result;
		}

		/// <summary>
		/// Méthode privée permettant de récupérer le libellé identifié à l'aide des critères
		/// </summary>
		/// <param name="listeLibellesComplementaires">listes des libellés complémentaires existants</param>
		/// <param name="libelleAReconnaitre">libellé décrivant les critères de ce libellé complémentaire</param>
		/// <returns>le libellé à retourner ou null si aucun libellé n'a été trouvé</returns>
		private string ExtraireLibelleIdentifie(List<LibelleReleveBancaire> listeLibellesComplementaires, string libelleAReconnaitre)
		{
			string libelleTraite = null;
			if (listeLibellesComplementaires.IsNotNullOrEmpty())
			{
				LibelleReleveBancaire libelle = listeLibellesComplementaires.FirstOrDefault(l => DonnerChaineNormalisee(l.Libelle).Contains(libelleAReconnaitre));
				if (libelle != null)
				{
					libelleTraite = libelle.Libelle;
				}
			}
			return libelleTraite;
		}

		/// <summary>
		/// Méthode permettant d'alimenter le premier mouvement en fonction d'un libellé complémentaire
		/// </summary>
		/// <param name="representation"></param>
		/// <param name="libelleComplementaire"></param>
		/// <param name="estAssujettiTVA">Indique si l'assujetti est à la TVA</param>
		/// <param name="estCompteAffecter">Indique si il faut enregistre le compte avec le modèle ou juste les informations récupérer (HT, TVA, %)</param>
		/// <param name="ecritureInfoBase"></param>
		/// <param name="elementReconnusEcriture"></param>
		/// <param name="valeur"></param>
		/// <returns>result, résultats du traitement</returns>
		private BusinessResult AlimenterPremierMouvement(IRepresentationEcriture representation, LibelleComplementaire libelleComplementaire, bool estAssujettiTVA, bool estCompteAffecter,
														 IEcritureInfosBase ecritureInfoBase, IEcriInfosReconnaissanceReleveBancaire elementReconnusEcriture, string valeur)
		{
			BusinessResult result = new BusinessResult();
			IRepresentationMouvement  premierMouvement = representation.DonnerListeMouvement().First();
			IMvtInfosReconnaissanceReleveBancaire mvtReco = premierMouvement.DonnerMvtInfosReconnaissanceReleveBancaire();
			if (mvtReco == null)
			{
				mvtReco = new MvtInfosReconnaissanceReleveBancaire();
			}
			switch (libelleComplementaire.Zone)
			{
				case ZoneLibelleCompl.Montant:
					if (estCompteAffecter)
					{
						// Amount zones add movements, so they apply only when accounts are being
						// assigned.
						result.Merge(AlimenterMontantHT(representation, libelleComplementaire, ExtraireValeurMontant(valeur), estAssujettiTVA, estCompteAffecter));
					}
					break;
				case ZoneLibelleCompl.Taux:
					result.Merge(AlimenterMontantTVA(representation, libelleComplementaire, ExtraireValeurMontant(valeur), estAssujettiTVA));
					break;
				case ZoneLibelleCompl.NumeroPiece:
					elementReconnusEcriture.EstNoPieceAlimente = !string.Equals(ecritureInfoBase.NoPiece, valeur, StringComparison.CurrentCulture);
					ecritureInfoBase.NoPiece = valeur;
					break;
				case ZoneLibelleCompl.NumeroMouvement:
                    mvtReco.EstNumeroAlimente = !string.Equals(premierMouvement.DonnerMvtInfosSaisie().Numero, valeur, StringComparison.CurrentCulture);
                    premierMouvement.DonnerMvtInfosSaisie().Numero = valeur;
					break;
				case ZoneLibelleCompl.Quantite1:
                    premierMouvement.DonnerMvtInfosSaisie().Quantite1 = ExtraireValeurQuantite(valeur);
                    mvtReco.EstQuantite1Alimentee = true;
                    break;
                case ZoneLibelleCompl.Quantite2:
                    premierMouvement.DonnerMvtInfosSaisie().Quantite2 = ExtraireValeurQuantite(valeur);
                    mvtReco.EstQuantite2Alimentee = true;
                    break;
                case ZoneLibelleCompl.Libelle:
                    mvtReco.EstLibelleAlimente = !string.Equals(premierMouvement.DonnerMvtInfosSaisie().Libelle, valeur, StringComparison.CurrentCulture);
                    premierMouvement.DonnerMvtInfosSaisie().Libelle = valeur;
					break;
				default:
					// Montant is always handled by its own case above, so the zone check here
					// never fails.
					if (!libelleComplementaire.LibelleMouvement.IsNullOrEmpty() && libelleComplementaire.Zone != ZoneLibelleCompl.Montant)
					{
                        mvtReco.EstLibelleAlimente = !string.Equals(premierMouvement.DonnerMvtInfosSaisie().Libelle, libelleComplementaire.LibelleMouvement, StringComparison.CurrentCulture);
                        premierMouvement.DonnerMvtInfosSaisie().Libelle = libelleComplementaire.LibelleMouvement;
					}
					break;
			}
			return result;
		}

		/// <summary>
		/// Méthode alimentant le montantHT d'une écriture à partir d'un libellé complémentaire
		/// </summary>
		/// <param name="ecriture"></param>
		/// <param name="libCompl"></param>
		/// <param name="valeur"></param>
		/// <param name="estAssujettiTVA">Indique si l'assujetti est à la TVA</param>
		/// <param name="estCompteAffecter">Indique si il faut enregistre le compte avec le modèle ou juste les informations récupérer (HT, TVA, %)</param>
		/// <returns></returns>
		private BusinessResult AlimenterMontantHT(IRepresentationEcriture ecriture, LibelleComplementaire libCompl, decimal? valeur, bool estAssujettiTVA, bool estCompteAffecter)
		{
			BusinessResult result = new BusinessResult();
			// A fixed amount on the supplementary label takes precedence over the extracted value.
			valeur = libCompl.MontantFixe ?? valeur;

			if (valeur != null && valeur != 0 && estCompteAffecter)
			{
				IRepresentationMouvement mouvement = new RepresentationMouvement();
				mouvement.InitialiserRepresentationMvt(new Mouvement { ListeAffectationAnalytique = new List<LigneAffectationAnalytique>(), ListeEcheanceMouvement = new List<EcheanceMouvement>(), ListeTVATiers = new List<TVATiers>(), MvtInfosBase = new MvtInfosBase { ExerciceId = ecriture.DonnerEcritureInfosBase().ExerciceId, EcritureId = ecriture.DonnerEcriture().Id }, MvtInfosComplementaire = new MvtInfosComplementaire(), MvtInfosSaisie = new MvtInfosSaisie(), MvtInfosTVA = new MvtInfosTVA(), DossierId = ecriture.DonnerEcriture().DossierId, Id = Guid.NewGuid(), MvtInfosTVAMontant = new MvtInfosTVAMontant() });

				IMvtInfosBase mvtInfos1 = mouvement.DonnerMvtInfosBase();
				if (mvtInfos1 == null)
				{
					mvtInfos1 = new MvtInfosBase();
				}

				IMvtInfosSaisie mvtInfos2 = mouvement.DonnerMvtInfosSaisie();
				if (mvtInfos2 == null)
				{
					mvtInfos2 = new MvtInfosSaisie();
				}

				Guid? equivalenceCompte = null;
				if (!libCompl.CodeCompte.IsNullOrEmpty())
				{
					BusinessResult<Compte> resultcmtpe = AssignerCompte(libCompl.CodeCompte);
					result.Merge(resultcmtpe);
					if (!result.IsSuccess || resultcmtpe.Value == null)
					{
						return result;
					}

					if (estCompteAffecter)
					{
						mvtInfos1.CompteId = resultcmtpe.Value.Id;
						equivalenceCompte = resultcmtpe.Value.CompteParamSaisie.TVADefautId;
					}
				}


				mvtInfos2.Libelle = !libCompl.LibelleMouvement.IsNullOrEmpty() ? libCompl.LibelleMouvement : ecriture.DonnerEcritureInfosBase().Libelle;
				mvtInfos2.Numero = libCompl.NumeroMouvement;
				// The new movement is numbered after the existing ones before it is added. The
				// final order is set again by the caller.
				mouvement.DonnerMvtInfosBase().NoOrdre = ecriture.DonnerNombreMouvement() + 1;

				decimal? montantHT = valeur;
				decimal montantTVA = 0;

				if (equivalenceCompte != null)
				{
					BusinessResult<TVAs.Parametrages.TVA> resultTVA = fournisseur.DonnerTVAParId(this.dossierId, equivalenceCompte.Value);
					result.Merge(resultTVA);
					if (!result.IsSuccess || resultTVA.Value == null)
					{
						return result;
					}
					if (estAssujettiTVA)
					{
						mouvement.DonnerMvtInfosTVA().TVAId = resultTVA.Value.Id;
					}

					BusinessResult<decimal?> resultTauxTVA = DonnerTauxTVA(resultTVA.Value, ecriture.DonnerEcritureInfosBase().DatePiece);
					result.Merge(resultTauxTVA);
					if (!result.IsSuccess)
					{
						return result;
					}
					mouvement.DonnerMvtInfosTVA().TauxTVA = resultTauxTVA.Value;
					if (estAssujettiTVA)
					{
						// The split into pre-tax and tax is skipped for self-assessment TVA, so
						// the whole value then stays pre-tax with zero tax.
						if (mouvement.DonnerMvtInfosTVA().TauxTVA != null && resultTVA.Value.TVAAutoLiquidationId.IsNullOrEmpty())
						{
							RepartiteurMontant repart = new RepartiteurMontant(valeur.Value, NombreDecimalesArrondi);
							montantHT = valeur / (1 + (mouvement.DonnerMvtInfosTVA().TauxTVA.Value / 100));
							montantHT = repart.DonneMontant(montantHT.Value);
							montantTVA = repart.DonneMontant(valeur.Value - montantHT.Value);
						}
					}
				}

				//Si avec un montant TVA
				if (libCompl.SensMontant == SensMontantLibelleCompl.ImputationTVACreditImputationTVADebit || libCompl.SensMontant == SensMontantLibelleCompl.ImputationTVADebitImputationTVACredit)
				{
					IMvtInfosTVAMontant mvtTvaInfos = mouvement.DonnerMvtInfosTVAMontant();
					if (mvtTvaInfos == null)
					{
						mvtTvaInfos = new MvtInfosTVAMontant();
					}

					// The names give the tax side for a credit entry and then for a debit entry.
					// The new movement takes the side named first when the entry is a credit.
					if (libCompl.SensMontant == SensMontantLibelleCompl.ImputationTVACreditImputationTVADebit)
					{
						if (ecriture.DonnerEcritureInfosBase().MontantCredit != null)
						{
							mvtInfos1.MontantCredit = montantHT;
							mvtInfos1.MontantDebit = null;
							mvtTvaInfos.MontantTVACredit = montantTVA;
							mvtTvaInfos.MontantTVADebit = null;
						}
						else
						{
							mvtInfos1.MontantCredit = null;
							mvtInfos1.MontantDebit = montantHT;
							mvtTvaInfos.MontantTVACredit = null;
							mvtTvaInfos.MontantTVADebit = montantTVA;
						}
					}
					else if (libCompl.SensMontant == SensMontantLibelleCompl.ImputationTVADebitImputationTVACredit)
					{
						if (ecriture.DonnerEcritureInfosBase().MontantCredit != null)
						{
							mvtInfos1.MontantCredit = null;
							mvtInfos1.MontantDebit = montantHT;
							mvtTvaInfos.MontantTVACredit = null;
							mvtTvaInfos.MontantTVADebit = montantTVA;
						}
						else
						{
							mvtInfos1.MontantCredit = montantHT;
							mvtInfos1.MontantDebit = null;
							mvtTvaInfos.MontantTVACredit = montantTVA;
							mvtTvaInfos.MontantTVADebit = null;
						}
					}

					ecriture.AjouterMouvement(mouvement);

					result.Merge(fournisseur.InitialiserMouvement(ecriture, mouvement, tailleNumeroCompte));
					if (!result.IsSuccess)
					{
						return result;
					}

					DefinirReconnuAuto(ecriture);
				}

				//Si on a un libelle de contrepartie
				if (libCompl.SensMontant == SensMontantLibelleCompl.ImputationHTDebitImputationHTCredit)
				{
					// For the counterpart variant, the new movement goes on the opposite side from
					// the first movement. The counterpart movement goes on the same side, so the
					// two balance each other.
					if (ecriture.DonnerListeMouvement().First().DonnerMvtInfosBase().MontantCredit != null)
					{
						mvtInfos1.MontantCredit = null;
						mvtInfos1.MontantDebit = valeur;
					}
					else
					{
						mvtInfos1.MontantCredit = valeur;
						mvtInfos1.MontantDebit = null;
					}

					IRepresentationMouvement mouvement1 = new RepresentationMouvement();
					mouvement1.InitialiserRepresentationMvt(new Mouvement { ListeAffectationAnalytique = new List<LigneAffectationAnalytique>(), ListeEcheanceMouvement = new List<EcheanceMouvement>(), ListeTVATiers = new List<TVATiers>(), MvtInfosBase = new MvtInfosBase { ExerciceId = ecriture.DonnerEcritureInfosBase().ExerciceId, EcritureId = ecriture.DonnerEcriture().Id }, MvtInfosComplementaire = new MvtInfosComplementaire(), MvtInfosSaisie = new MvtInfosSaisie(), MvtInfosTVA = new MvtInfosTVA(), DossierId = ecriture.DonnerEcriture().DossierId, Id = Guid.NewGuid(), MvtInfosTVAMontant = new MvtInfosTVAMontant() });
					IMvtInfosBase mvtInfos3 = mouvement1.DonnerMvtInfosBase();
					if (mvtInfos3 == null)
					{
						mvtInfos3 = new MvtInfosBase();
					}

					IMvtInfosSaisie mvtInfos4 = mouvement1.DonnerMvtInfosSaisie();
					if (mvtInfos4 == null)
					{
						mvtInfos4 = new MvtInfosSaisie();
					}

					IMvtInfosTVAMontant mvtInfos5 = mouvement1.DonnerMvtInfosTVAMontant();
					if (mvtInfos5 == null)
					{
						mvtInfos5 = new MvtInfosTVAMontant();
					}

					if (!libCompl.CodeCptContrePartie.IsNullOrEmpty())
					{
						BusinessResult<Compte> resultCompteContrePartie = AssignerCompte(libCompl.CodeCptContrePartie); 
						result.Merge(resultCompteContrePartie);
						if (!result.IsSuccess || resultCompteContrePartie.Value == null)
						{
							return result;
						}
						if (estCompteAffecter)
						{
							mvtInfos3.CompteId = resultCompteContrePartie.Value.Id;
						}
					}
					mvtInfos4.Libelle = !libCompl.LibelleMouvement.IsNullOrEmpty() ? libCompl.LibelleMouvement : ecriture.DonnerEcritureInfosBase().Libelle;
					mvtInfos4.Numero = libCompl.NumeroMouvement;
					mvtInfos3.NoOrdre = ecriture.DonnerNombreMouvement() + 1;
					mouvement1.DonnerMvtInfosTVA().TVAId = null;
					mouvement1.DonnerMvtInfosTVA().TauxTVA = null;
					mouvement1.DonnerMvtInfosTVA().MontantHT = valeur;
					if (ecriture.DonnerListeMouvement().First().DonnerMvtInfosBase().MontantCredit != null)
					{
						mvtInfos3.MontantCredit = valeur;
						mvtInfos3.MontantDebit = null;
					}
					else
					{
						mvtInfos3.MontantCredit = null;
						mvtInfos3.MontantDebit = valeur;
					}

					mvtInfos5.MontantTVACredit = null;
					mvtInfos5.MontantTVADebit = null;
					ecriture.AjouterMouvement(mouvement);

					result.Merge(fournisseur.InitialiserMouvement(ecriture, mouvement, tailleNumeroCompte));
					if (!result.IsSuccess)
					{
						return result;
					}

					ecriture.AjouterMouvement(mouvement1);

					result.Merge(fournisseur.InitialiserMouvement(ecriture, mouvement1, tailleNumeroCompte));
					if (!result.IsSuccess)
					{
						return result;
					}

					DefinirReconnuAuto(ecriture);
				}
			}

			return result;
		}

		/// <summary>
		/// Méthode permettant d'alimenter le montantTVA d'un premier mouvement à partir d'un libellé complémentaire
		/// </summary>
		/// <param name="ecriture"></param>
		/// <param name="libCompl"></param>
		/// <param name="valeur"></param>
		/// <param name="estAssujettiTVA">Indique si l'assujetti est à la TVA</param>
		/// <returns></returns>
		private BusinessResult AlimenterMontantTVA(IRepresentationEcriture ecriture, LibelleComplementaire libCompl, decimal? valeur, bool estAssujettiTVA)
		{
			BusinessResult result = new BusinessResult();
			if (valeur != null && valeur != 0)
			{
				if (ecriture.DonnerListeMouvement() == null)
				{
					return result;
				}

				IRepresentationMouvement acETalimenter = ecriture.DonnerListeMouvement().FirstOrDefault();
				if (acETalimenter == null)
				{
					return result;
				}

				// The account comes from the first movement, so a tax amount can only be applied
				// after the main rule or an earlier amount label has set that account.
				BusinessResult<Compte> resultcmtpe = fournisseur.DonnerCompteParId(this.dossierId, exerciceId, acETalimenter.DonnerMvtInfosBase().CompteId);
				result.Merge(resultcmtpe);
				if (!result.IsSuccess || resultcmtpe.Value == null)
				{
					return result;
				}
				if (resultcmtpe.Value.CompteParamSaisie != null && resultcmtpe.Value.CompteParamSaisie.TVADefautId.HasValue && estAssujettiTVA)
				{
					IMvtInfosReconnaissanceReleveBancaire mvtReco = acETalimenter.DonnerMvtInfosReconnaissanceReleveBancaire();
					if (mvtReco == null)
					{
						mvtReco = new MvtInfosReconnaissanceReleveBancaire();
					}

					acETalimenter.DonnerMvtInfosTVA().TVAId = resultcmtpe.Value.CompteParamSaisie.TVADefautId.Value;
					mvtReco.EstTvaAlimentee = true;

					BusinessResult<TVAs.Parametrages.TVA> resultTVA =
						this.fournisseur.DonnerTVAParId(this.dossierId, resultcmtpe.Value.CompteParamSaisie.TVADefautId.Value);
					result.Merge(resultTVA);

					if (!result.IsSuccess || resultTVA.Value == null)
					{
						return result;
					}

					BusinessResult<decimal?> resultTauxTVA = DonnerTauxTVA(resultTVA.Value, ecriture.DonnerEcritureInfosBase().DatePiece);
					result.Merge(resultTauxTVA);
					if (!result.IsSuccess)
					{
						return result;
					}

					acETalimenter.DonnerMvtInfosTVA().TauxTVA = resultTauxTVA.Value;

					mvtReco.EstTauxTvaAlimente = resultTauxTVA.Value != null;
					if (libCompl != null)
					{
						switch (libCompl.SensMontant)
						{
							case SensMontantLibelleCompl.ImputationTVADebitImputationTVACredit:
							case SensMontantLibelleCompl.ImputationHTDebitImputationHTCredit:
								// When the entry has neither a credit nor a debit, both tax
								// amounts are cleared.
								if (ecriture.DonnerEcritureInfosBase().MontantCredit != null)
								{
									acETalimenter.DonnerMvtInfosTVAMontant().MontantTVADebit = valeur;
									acETalimenter.DonnerMvtInfosTVAMontant().MontantTVACredit = null;
								}
								else if (ecriture.DonnerEcritureInfosBase().MontantDebit != null)
								{
									acETalimenter.DonnerMvtInfosTVAMontant().MontantTVADebit = null;
									acETalimenter.DonnerMvtInfosTVAMontant().MontantTVACredit = valeur;
								}
								else
								{
									acETalimenter.DonnerMvtInfosTVAMontant().MontantTVADebit = null;
									acETalimenter.DonnerMvtInfosTVAMontant().MontantTVACredit = null;
								}
								break;
							case SensMontantLibelleCompl.ImputationTVACreditImputationTVADebit:
								if (ecriture.DonnerEcritureInfosBase().MontantCredit != null)
								{
									acETalimenter.DonnerMvtInfosTVAMontant().MontantTVACredit = valeur;
									acETalimenter.DonnerMvtInfosTVAMontant().MontantTVADebit = null;
								}
								else if (ecriture.DonnerEcritureInfosBase().MontantDebit != null)
								{
									acETalimenter.DonnerMvtInfosTVAMontant().MontantTVACredit = null;
									acETalimenter.DonnerMvtInfosTVAMontant().MontantTVADebit = valeur;
								}
								else
								{
									acETalimenter.DonnerMvtInfosTVAMontant().MontantTVACredit = null;
									acETalimenter.DonnerMvtInfosTVAMontant().MontantTVADebit = null;
								}
								break;
						}
					}

					if (acETalimenter.DonnerMvtInfosTVAMontant().MontantTVADebit != null || acETalimenter.DonnerMvtInfosTVAMontant().MontantTVACredit != null)
					{
						mvtReco.EstMontantTvaAlimente = true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Identifie une correspondance de catégorie entre le libelles Automatique et le dossier.
		/// </summary>
		/// <param name="critere">Critère de libellé automatique.</param>
		/// <param name="utiliseCategorieDetectee"></param>
		/// <returns>Identifiant de catégorie du dossier.</returns>
		private Guid? DonneEquivalenceCategorie(LibelleAutomatique critere, bool utiliseCategorieDetectee, bool rapatrieCategorieSiNecessaire)
		{
			Guid? equivalenceCategorie = null;

			if (critere != null)
			{
				Guid? categorie = utiliseCategorieDetectee ? critere.CategorieDetecteeId : critere.CategorieAlimenteeId;
				if (!categorie.IsNullOrEmpty())
				{
					// on regarde si on a pas déjà fait la correspondance de catégorie
					if (correspondancesCategorie.ContainsKey(categorie.Value) && (correspondancesCategorie[categorie.Value].HasValue || !rapatrieCategorieSiNecessaire))
					{
						equivalenceCategorie = correspondancesCategorie[categorie.Value];
					}
					else
					{
						BusinessResult<Guid?> resultequivalence = fournisseur.TrouveCorrespondanceCategorie(domaineId, dossierId, critere, utiliseCategorieDetectee, rapatrieCategorieSiNecessaire);
						// on regarde si on a un resultat other on a pas pu faire la correspondance de catégories
						if (resultequivalence.IsSuccess)
						{
							equivalenceCategorie = resultequivalence.Value;
							// Only successful lookups are cached, including a null result, so a
							// failed lookup is tried again on the next rule. The key is only the
							// source category, whichever flags are passed.
							correspondancesCategorie[categorie.Value] = equivalenceCategorie;
						}
					}
				}
			}
			return equivalenceCategorie;
		}

		/// <summary>
		/// Indique si la critère est valide pour le relevé bancaire
		/// </summary>
		/// <param name="representation"></param>
		/// <param name="critere"></param>
		/// <param name="utiliseCategorieDetectee"></param>
		/// <param name="libelleReconnu">Libellé reconnu</param>
		/// <returns></returns>
		private bool CritereValidePourReleve(IRepresentationEcriture representation, LibelleAutomatique critere, bool utiliseCategorieDetectee, out string libelleReconnu)
		{
			bool testOk = true;
			libelleReconnu = string.Empty;
			// This lookup is made with the detected category and without fetching it, only when
			// utiliseCategorieDetectee is set.
			Guid? categorie = utiliseCategorieDetectee ? DonneEquivalenceCategorie(critere, true, false) : null;

			// Si les criteres ne sont pas initialises, le critère n'est pas retenu
			testOk &= !(critere.CodeEtablissement.IsNullOrEmpty() && categorie.IsNullOrEmpty()
				&& critere.CodeOperation.IsNullOrEmpty() && critere.CodeOperationSEPA.IsNullOrEmpty() && critere.CodeJournal.IsNullOrEmpty()
				&& critere.LibelleReconnaissance.IsNullOrEmpty() && critere.NumeroOperation.IsNullOrEmpty()
				&& critere.MontantMaxi == null && critere.MontantMini == null);

			// On enleve les lignes qui n'ont pas le meme code etablissement
			testOk &= compteBancaire == null || (critere.CodeEtablissement.IsNullOrEmpty() || string.Equals(critere.CodeEtablissement, compteBancaire.CodeBanque));

			// Recuperation de la categorie
			if (utiliseCategorieDetectee)
			{
				testOk &= categorie.IsNullOrEmpty() || Equals(categorie, representation.DonnerEcriInfosReleveBancaire().LibelleCategorieId);
			}
			else
			{
				// This mutates the shared rule object, so the detected category is also lost for
				// later lines and later calls.
				critere.CategorieDetecteeId = null;
			}

			// Verification des codes opérations
			testOk &= CodeOperationValidePourRevele(critere, representation);

			// Verification du journal
			testOk &= critere.CodeJournal.IsNullOrEmpty() || string.Equals(critere.CodeJournal, journal.Code);

			// Verification du libelle avec le libellé libelle contenu dans la representation de l'ecriture
			testOk &= critere.LibelleReconnaissance.IsNullOrEmpty() || TexteValidePourOperation(representation, critere, out libelleReconnu);
													
			// Verification du sens de l'ecriture
			testOk &= (!critere.SensSaisie.HasValue || critere.SensSaisie.Value == TypeSoldeLibAuto.Neutre || critere.SensSaisie.Value == DonnerSensSaisie(representation));

			decimal valeur;

			// Verification du montant
			if (representation.DonnerEcritureInfosBase().MontantCredit != null || representation.DonnerEcritureInfosBase().MontantDebit != null)
			{
				// When both credit and debit are set, the credit is the one compared with the
				// minimum and maximum.
				valeur = representation.DonnerEcritureInfosBase().MontantCredit != null ? representation.DonnerEcritureInfosBase().MontantCredit.Value : representation.DonnerEcritureInfosBase().MontantDebit.Value;
				testOk &= critere.MontantMini != null ? critere.MontantMini.Value <= valeur : true;
				testOk &= critere.MontantMaxi != null ? critere.MontantMaxi.Value >= valeur : true;
			}

				// Verification du numero operation
			testOk &= critere.NumeroOperation.IsNullOrEmpty() || string.Equals(critere.NumeroOperation, representation.DonnerListeMouvement().First().DonnerMvtInfosSaisie().Numero);

			return testOk;
		}

		/// <summary>
		/// Méthode privée permettant de savoir si le code opération contenu dans le critère est le même que celui de l'écriture
		/// Prend en compte les code opérations et les code opérations SEPA
		/// </summary>
		/// <param name="critereATester">critère de libellé automatique</param>
		/// <param name="representation">représentation de l'écriture à comparer</param>
		/// <returns>true si les code opérations sont les mêmes</returns>
		private static bool CodeOperationValidePourRevele(LibelleAutomatique critereATester, IRepresentationEcriture representation)
		{
			if (!string.IsNullOrEmpty(critereATester.CodeOperation) || !string.IsNullOrEmpty(critereATester.CodeOperationSEPA))
			{
				return (!string.IsNullOrEmpty(critereATester.CodeOperation) && string.Equals(critereATester.CodeOperation, representation.DonnerEcriInfosReleveBancaire().TypeOperationBancaireCode))
					   || (!string.IsNullOrEmpty(critereATester.CodeOperationSEPA) && string.Equals(critereATester.CodeOperationSEPA, representation.DonnerEcriInfosReleveBancaire().TypeOperationBancaireCode));
			}

			return true;
		}
		
		/// <summary>
		/// Méthode permettant de savoir si l'écriture possède le libellé en référence
		/// </summary>
		/// <param name="representation">représentation de l'écriture à comparer</param>
		/// <param name="critere">critère de libellé automatique</param>
		/// <param name="libelleReconnu">Libellé reconnu</param>
		/// <returns>true si le libellé en libreference est dans l'écriture (libelle principal/libelle mouvement/libelle complémentaire)</returns>
		private bool TexteValidePourOperation(IRepresentationEcriture representation, LibelleAutomatique critere, out string libelleReconnu)
		{
			bool testOK = true;
			bool faireRechercheSurMotComplet = false;
			libelleReconnu = string.Empty;

			// A label written as "[WORD]" means a whole-word search. A label with "+" means every
			// part must be found. The two forms are exclusive: brackets win.
			if (critere.LibelleReconnaissance.Length > 2 && critere.LibelleReconnaissance.Substring(0, 1) == "[" && critere.LibelleReconnaissance.Substring(critere.LibelleReconnaissance.Length - 1, 1) == "]")
			{
				faireRechercheSurMotComplet = true;
			}

			if (!faireRechercheSurMotComplet && critere.LibelleReconnaissance.Contains("+"))
			{
				string[] libellesAReconnaitre = critere.LibelleReconnaissance.Split('+');
				foreach (string libelleAReconnaitre in libellesAReconnaitre)
				{
					LibelleAutomatique critereUtilise = critere.DeepCopy();
					critereUtilise.LibelleReconnaissance = libelleAReconnaitre;
					// All parts must match, but libelleReconnu keeps only the text found for the
					// last part.
					testOK &= TexteValidePourOperation(representation, critereUtilise, out libelleReconnu);
				}
			}
			else
			{
				Tuple<bool, string> resultatTexte = RechercherLibelleReconnu(representation, critere, faireRechercheSurMotComplet);
				testOK = resultatTexte.Item1;
				libelleReconnu = resultatTexte.Item2;
			}

			return testOK;
		}

		/// <summary>
		/// Méthode utilisée dans la fonction TexteValidePourOperation
		/// </summary>
		/// <param name="representation">écriture dans laquelle on fait la recherche de libelle</param>
		/// <param name="critere">critère de recherche</param>
		/// <param name="faireRechercheSurMotComplet">indique s'il faut faire une recherche exacte sur un mot complet</param>
		/// <returns>resultat de la recherche sous forme booleen, string (true, libellé)</returns>
		private Tuple<bool, string> RechercherLibelleReconnu(IRepresentationEcriture representation, LibelleAutomatique critere, bool faireRechercheSurMotComplet)
		{
			Tuple<bool, string> resultat = new Tuple<bool, string>(false, string.Empty);
			string libelleReco = DonnerLibelleReconnaissance(critere, faireRechercheSurMotComplet);
			string libellePrincipalPiece = DonnerChaineNormalisee(representation.DonnerEcritureInfosBase().Libelle);
			string libellePrincipalMvt = DonnerLibellePrincipalMouvement(representation);
			bool libellePrincipalMvtRenseigne = !string.IsNullOrEmpty(libellePrincipalMvt);

			// Without a label type, nothing matches and the rule is rejected.
			if (critere.TypeLibelle != null)
			{
				IEcriInfosReleveBancaire elementReconnusEcri = representation.DonnerEcriInfosReleveBancaire();
				if (elementReconnusEcri == null)
				{
					elementReconnusEcri = new EcriInfosReleveBancaire();
				}

				//Recherche sur le libellé principal en fonction du test
				switch (critere.TypeLibelle.Value)
				{
					case TypeLibelleAuto.PrioriteLibellePrincipal:
					{
						resultat = RechercherLibelleReconnuDansLibellePrincipal(faireRechercheSurMotComplet, libelleReco, libellePrincipalPiece, libellePrincipalMvt, libellePrincipalMvtRenseigne);
					}
					break;

					case TypeLibelleAuto.ToutLesLibelles:
					{
						resultat = RechercherLibelleReconnuDansTousLesLibelles(faireRechercheSurMotComplet, libelleReco, libellePrincipalPiece, libellePrincipalMvt, libellePrincipalMvtRenseigne, elementReconnusEcri.LibellesComplementaires);
					}
					break;

					case TypeLibelleAuto.PrioriteLibellesComplementaires:
					{
						resultat = RechercherLibelleReconnuDansLibellesComplementaires(faireRechercheSurMotComplet, libelleReco, libellePrincipalPiece, libellePrincipalMvt, elementReconnusEcri.LibellesComplementaires);
					}
					break;
				}
			}

			return resultat;
		}

		/// <summary>
		/// Méthode permettant de récupérer le libelle de reconnaissance en fonction du paramétrage du critère de reconnaissance
		/// </summary>
		/// <param name="critere">critère de reconnaissance</param>
		/// <param name="faireRechercheSurMotComplet">indique s'il faut faire une recherche exacte sur un mot complet</param>
		/// <returns>libelle de reconnaissance</returns>
		private string DonnerLibelleReconnaissance(LibelleAutomatique critere, bool faireRechercheSurMotComplet)
		{
			string libelleReconnaissance = string.Empty;

			if (faireRechercheSurMotComplet)
			{
				libelleReconnaissance = DonnerChaineNormalisee(critere.LibelleReconnaissance.Substring(1, critere.LibelleReconnaissance.Length - 2));
			}
			else
			{
				libelleReconnaissance = DonnerChaineNormalisee(critere.LibelleReconnaissance);
			}

			return libelleReconnaissance;
		}

		/// <summary>
		/// Methode permettant de récupérer la première ligne de libellé du mouvement la plus haute (pour connaître le libellé principal majoritaire des mouvement)
		/// </summary>
		/// <param name="representation">écriture</param>
		/// <returns>premier libelle</returns>
		private string DonnerLibellePrincipalMouvement(IRepresentationEcriture representation)
		{
			string libellePrincipalMvt = string.Empty;

			// The movement label counts only while the first movement has no account yet, meaning
			// it still holds raw statement text.
			if (!representation.DonnerListeMouvement().IsNullOrEmpty() && representation.DonnerListeMouvement().First().DonnerMvtInfosBase().CompteId.IsNullOrEmpty()
				&& !representation.DonnerListeMouvement().First().DonnerMvtInfosSaisie().Libelle.IsNullOrEmpty())
			{
				libellePrincipalMvt = DonnerChaineNormalisee(representation.DonnerListeMouvement().First().DonnerMvtInfosSaisie().Libelle);
			}

			return libellePrincipalMvt;
		}

		/// <summary>
		/// Méthode permettant de réaliser une recherche sur le libellé principal
		/// </summary>
		/// <param name="faireRechercheSurMotComplet">indique s'il faut faire une recherche exacte sur un mot complet</param>
		/// <param name="libelleReco">libellé sur lequel on fait la recherche</param>
		/// <param name="libellePrincipalPiece">libellé de la pièce</param>
		/// <param name="libellePrincipalMvt">libellé du premier mouvement</param>
		/// <param name="libellePrincipalMvtRenseigne">indique si le libellé du premier mouvement est renseigné</param>
		private static Tuple<bool, string> RechercherLibelleReconnuDansLibellePrincipal(bool faireRechercheSurMotComplet, string libelleReco, string libellePrincipalPiece,
			string libellePrincipalMvt, bool libellePrincipalMvtRenseigne)
		{
			bool resultat = false;
			string libelleReconnu = null;

			if (EstLibelleRecoDansLibelle(libellePrincipalPiece, libelleReco, faireRechercheSurMotComplet))
			{
				resultat = true;
				libelleReconnu = libellePrincipalPiece;
			}
			else if (libellePrincipalMvtRenseigne && EstLibelleRecoDansLibelle(libellePrincipalMvt, libelleReco, faireRechercheSurMotComplet))
			{
				resultat = true;
				libelleReconnu = libellePrincipalMvt;
			}

			return new Tuple<bool, string>(resultat, libelleReconnu);
		}

		/// <summary>
		/// Méthode permettant de réaliser une recherche sur tous les libellés
		/// </summary>
		/// <param name="faireRechercheSurMotComplet">indique s'il faut faire une recherche exacte sur un mot complet</param>
		/// <param name="libelleReco">libellé sur lequel on fait la recherche</param>
		/// <param name="libellePrincipalPiece">libellé de la pièce</param>
		/// <param name="libellePrincipalMvt">libellé du premier mouvement</param>
		/// <param name="libellePrincipalMvtRenseigne">indique si le libellé du premier mouvement est renseigné</param>
		/// <param name="listeLibellesComplementaires">listes des libellés complémentaires de l'écriture</param>
		private Tuple<bool, string> RechercherLibelleReconnuDansTousLesLibelles(bool faireRechercheSurMotComplet, string libelleReco, string libellePrincipalPiece, string libellePrincipalMvt, 
			bool libellePrincipalMvtRenseigne, List<LibelleReleveBancaire> listeLibellesComplementaires)
		{
			bool resultat = false;
			string libelleReconnu = null;

			//1er passe on regarde sur le libellé principal
			if (EstLibelleRecoDansLibelle(libellePrincipalPiece, libelleReco, faireRechercheSurMotComplet))
			{
				resultat = true;
				libelleReconnu= libellePrincipalPiece;
			}
			else if (libellePrincipalMvtRenseigne && EstLibelleRecoDansLibelle(libellePrincipalMvt, libelleReco, faireRechercheSurMotComplet))
			{
				resultat = true;
				libelleReconnu = libellePrincipalMvt;
			}
			//si pas touvé on va voir dans les libellés complementaires
			else if (listeLibellesComplementaires.IsNotNullOrEmpty())
			{
				LibelleReleveBancaire libelleReconnaissance = listeLibellesComplementaires.FirstOrDefault(l => EstLibelleRecoDansLibelle(DonnerChaineNormalisee(l.Libelle), libelleReco, faireRechercheSurMotComplet));
				if (libelleReconnaissance != null && !string.IsNullOrWhiteSpace(libelleReconnaissance.Libelle))
				{
					resultat = true;
					libelleReconnu = libelleReconnaissance.Libelle;
				}
			}

			return new Tuple<bool, string>(resultat, libelleReconnu);
		}

		/// <summary>
		/// Méthode permettant de réaliser une recherche sur les libellés complémentaires
		/// </summary>
		/// <param name="faireRechercheSurMotComplet">indique s'il faut faire une recherche exacte sur un mot complet</param>
		/// <param name="libelleReco">libellé sur lequel on fait la recherche</param>
		/// <param name="libellePrincipalPiece">libellé de la pièce</param>
		/// <param name="libellePrincipalMvt">libellé du premier mouvement</param>
		/// <param name="listeLibellesComplementaires">listes des libellés complémentaires de l'écriture</param>
		private Tuple<bool, string> RechercherLibelleReconnuDansLibellesComplementaires(bool faireRechercheSurMotComplet, string libelleReco, string libellePrincipalPiece, string libellePrincipalMvt, List<LibelleReleveBancaire> listeLibellesComplementaires)
		{
			bool resultat = false;
			string libelleReconnu = null;

			if (listeLibellesComplementaires.IsNotNullOrEmpty())
			{
				// Labels with Ordre 1 and labels equal to the piece label are skipped, because
				// those repeat the main label. A second pass then uses the movement label instead.
				LibelleReleveBancaire libelleTrouve = listeLibellesComplementaires.FirstOrDefault(l =>
					!DonnerChaineNormalisee(l.Libelle).Equals(libellePrincipalPiece)
					&& l.Ordre != 1
					&& EstLibelleRecoDansLibelle(DonnerChaineNormalisee(l.Libelle), libelleReco, faireRechercheSurMotComplet)
					&& !string.Equals(DonnerChaineNormalisee(l.Libelle), libellePrincipalPiece));

				if (libelleTrouve != null && !string.IsNullOrWhiteSpace(libelleTrouve.Libelle))
				{
					resultat = true;
					libelleReconnu = libelleTrouve.Libelle;
				}
				else
				{
					libelleTrouve = listeLibellesComplementaires.FirstOrDefault(l =>
						!DonnerChaineNormalisee(l.Libelle).Equals(libellePrincipalMvt)
						&& l.Ordre != 1
						&& EstLibelleRecoDansLibelle(DonnerChaineNormalisee(l.Libelle), libelleReco, faireRechercheSurMotComplet)
						&& !string.Equals(DonnerChaineNormalisee(l.Libelle), libellePrincipalMvt));
					if (libelleTrouve != null && !string.IsNullOrWhiteSpace(libelleTrouve.Libelle))
					{
						resultat = true;
						libelleReconnu = libelleTrouve.Libelle;
					}
				}
			}

			return new Tuple<bool, string>(resultat, libelleReconnu);
		}

		/// <summary>
		/// méthode permettant de savoir si un libellé d'origine contient un libellé de reconnaissance
		/// </summary>
		/// <param name="libelle">libellé d'origine</param>
		/// <param name="libelleReco">libellé de reconnaissance</param>
		/// <param name="rechercheSurMotComplet">indique s'il faut faire une recherche exacte sur un mot complet</param>
		/// <returns>true si libellé contenu</returns>
		public static bool EstLibelleRecoDansLibelle(string libelle, string libelleReco, bool rechercheSurMotComplet)
		{
			if (rechercheSurMotComplet)
			{
				// The word must be bounded by the start or end of the text or by a character that
				// is not ASCII alphanumeric, so accented letters count as boundaries. The search
				// here ignores case, while the plain Contains branch relies on both strings
				// already being normalised.
				string motif = string.Format(CultureInfo.CurrentUICulture, "(^|[^a-zA-Z0-9]){0}($|[^a-zA-Z0-9])", Regex.Escape(libelleReco));
				return Regex.Match(libelle, motif, RegexOptions.IgnoreCase, Lanlavik.Constants.RegexDefaultMatchTimeout).Success;
			}
			else
			{
				return libelle.Contains(libelleReco);
			}
		}

		/// <summary>
		/// Met à jour l'indicateur EstReconnuAuto sur la représentation d'écriture et ajoute la représentation à la liste des écritures reconnue si ce n'est pas déjà fait
		/// </summary>
		/// <param name="ecriture">écriture en cours de traitement</param>
		private void DefinirReconnuAuto(IRepresentationEcriture ecriture)
		{
			// The entry is added at most once, compared by Id, so calling this several times for
			// one entry is harmless.
			if (listeRelevesReconnusAuto.FindAll(r => r.DonnerEcriture().Id.IsEqual(ecriture.DonnerEcriture().Id)).IsNullOrEmpty())
			{
				ecriture.DonnerEcriInfosReleveBancaire().EstReconnuAuto = true;
				listeRelevesReconnusAuto.Add(ecriture);
			}
		}

		/// <summary>
		/// Retourne un compte à partir de son code.
		/// </summary>
		/// <param name="codeCompte">Code du compte.</param>
		/// <returns>Compte correspondant.</returns>
		private BusinessResult<Compte> AssignerCompte(string codeCompte)
		{
			return fournisseur.DonnerCompteParCode(dossierId, exerciceId, codeCompte, tailleNumeroCompte);
		}

		
		/// <summary>
		/// Donne le taux de TVA d'une TVA pour un exercice et une date.
		/// </summary>
		/// <param name="tva">TVA.</param>
		/// <param name="dateEcriture">Date d'écriture (Obligatoire.)</param>
		/// <returns>Taux de TVA.</returns>
		private BusinessResult<decimal?> DonnerTauxTVA(TVAs.Parametrages.TVA tva, DateTime? dateEcriture)
		{
			BusinessResult<decimal?> result = new BusinessResult<decimal?>();
			result.Value = null;

			if (dateEcriture.HasValue  && tva != null)
			{
				// A free rate set for the financial year takes precedence. Otherwise the rate type
				// is used only when the piece date is inside the TVA's validity range. Without a
				// date the result is null.
				decimal? tauxTVA = TypeTauxTVARules.ProposerTauxLibre(tva, exerciceId);

				if (tauxTVA.HasValue)
				{
					result.Value = tauxTVA.Value;
				}
				else if (dateEcriture.IsBetweenDateNullable(tva.DateDebut, tva.DateFin) && tva.TypeTauxTVA != null)
				{
					result.Value = TypeTauxTVARules.ProposerValeurTauxTVA(tva.TypeTauxTVA, dateEcriture);
				}
			}

			return result;
		}

		/// <summary>
		/// Méthode permettant de récupérer le sens de l'écriture passée en paramètre
		/// </summary>
		/// <param name="representationEcriture"></param>
		/// <returns></returns>
		private static TypeSoldeLibAuto DonnerSensSaisie(IRepresentationEcriture representationEcriture)
		{
			if (representationEcriture.DonnerEcritureInfosBase().MontantCredit != null)
			{
				if (representationEcriture.DonnerEcritureInfosBase().MontantDebit != null)
				{
					// When both sides are set, equal amounts count as debit.
					return representationEcriture.DonnerEcritureInfosBase().MontantCredit.Value > representationEcriture.DonnerEcritureInfosBase().MontantDebit.Value
						   ? TypeSoldeLibAuto.Crediteur : TypeSoldeLibAuto.Debiteur;
				}
				else
				{
					return TypeSoldeLibAuto.Crediteur;
				}
			}
			else
			{
				return TypeSoldeLibAuto.Debiteur;
			}
		}

		/// <summary>
		/// Permet de renvoyer une chaine normalisée (déterminer si les caractères spéciaux sont internationaux)
		/// </summary>
		/// <param name="chaine">chaine à normaliser</param>
		/// <returns>chaine normalisée</returns>
		public string DonnerChaineNormalisee(string chaine)
		{
			if (string.IsNullOrEmpty(chaine))
			{
				return string.Empty;
			}

			// Decomposing to FormD and removing the combining marks strips accents, so "é"
			// compares as "E" after upper-casing.
			var normalizedString = chaine.Normalize(NormalizationForm.FormD);
			var stringBuilder = new StringBuilder();

			foreach (var c in normalizedString)
			{
				if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
				{
					stringBuilder.Append(c);
				}
			}

			return stringBuilder.ToString().Normalize(NormalizationForm.FormC).Trim().ToUpper(CultureInfo.CurrentCulture);
		}
		/// <summary>
		/// Méthode permettant d'extraire une valeur numerique (montant ou quantité) contenue dans un texte.
		/// </summary>
		/// <param name="texte"></param>
		public static decimal? ExtraireValeurNumerique(string texte)
		{
			if (texte.IsNullOrEmpty())
			{
				return null;
			}
			// Finds the first run of digits, which may contain commas, dots or spaces between
			// digit groups. Only that first run is parsed and any later number in the text is
			// ignored.
			Regex regex = new Regex(@"([0-9][0-9]*([,\.\ ]*[0-9]+" + "|" + @"[0-9]+)*)", RegexOptions.None, Lanlavik.Constants.RegexDefaultMatchTimeout);
			Match match = regex.Match(texte);
			if (match.Success)
			{
				string reste = match.Value;
				// Separators are decided by which ones appear. With a dot present, commas are
				// treated as thousands separators, so "1,234.50" becomes 1234.50. With no dot, a
				// comma becomes the decimal point, so "12,50" becomes 12.50. With neither, the
				// last space becomes the decimal point, so "12 50" becomes 12.50.
				if (!reste.Contains("."))
				{
					if (reste.Contains(","))
					{
						reste = reste.Replace(",", ".");
					}
					else
					{
						// Only the last space is turned into the decimal point; the remaining
						// spaces are removed below. "1 234 56" therefore parses as 1234.56.
						int pos = reste.LastIndexOf(" ", StringComparison.OrdinalIgnoreCase);
						if (pos >= 0)
						{
							StringBuilder modifiee = new StringBuilder(reste);
							modifiee.Remove(pos, 1);
							modifiee.Insert(pos, ".");
							reste = modifiee.ToString();
						}
					}
				}
				else
				{
					reste = reste.Replace(",", "");
				}
				reste = reste.Replace(" ", "");
				try
				{ 
					// The invariant culture is used because the text has already been rewritten
					// with a dot as the decimal separator, so the current culture must not change
					// how it is read.
					return Convert.ToDecimal(reste, CultureInfo.InvariantCulture); 
				}
				catch (FormatException)
				{
					// Reste est mal formé.
					return null;
				}
				catch (OverflowException)
				{
					// Reste est plus grand qu'un nombre décimal.
					return null;
				}
			}

			return null;
		}
		/// <summary>
		/// Méthode permettant d'extraire les quantités contenues dans un texte
		/// - Métode identique à ExtraireValeurMontant, mais permet des montants plus petits
		/// </summary>
		/// <param name="texte">texte contenant une quantité</param>
		private static decimal? ExtraireValeurQuantite(string texte)
		{
			decimal? valeur = ExtraireValeurNumerique(texte);

			if (valeur.HasValue)
			{
				valeur = VerifieQuantitePourSql(valeur.Value);
			}

			return valeur;
		}
		/// <summary>
		/// Méthode permettant d'extraire une valeurMontant contenu dans un texte.
		/// </summary>
		/// <param name="texte"></param>
		private static decimal? ExtraireValeurMontant(string texte)
		{
			decimal? valeur = ExtraireValeurNumerique(texte);

			if (valeur.HasValue)
			{
				valeur = VerifieMontantPourSql(valeur.Value);
			}

			return valeur;
		}

		/// <summary>
		/// Méthode permettant de vérifier la taille de la quantitée
		/// </summary>
		/// <param name="valeur">valeur à tester</param>
		public static decimal? VerifieQuantitePourSql(decimal valeur)
		{
			try
			{
				// The conversion is used only to check the value. A value that cannot be held at
				// precision 19 and scale 7 makes it throw, and the quantity is then dropped as
				// null.
				System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(valeur, 19, 7);
			}
			catch (System.Data.SqlTypes.SqlTruncateException)
			{
				return null;
			}

			return valeur;
		}

		/// <summary>
		/// méthode permettant de vérifier la taille du montant
		/// </summary>
		/// <param name="valeur">valeur à tester</param>
		public static decimal? VerifieMontantPourSql(decimal valeur)
		{
			try
			{
			    // Amounts are checked against precision 19 and scale 4, which leaves fewer
			    // decimals than quantities get. A value that does not fit is returned as null
			    // rather than being truncated.
			    System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(valeur, 19, 4);
			}
			catch (System.Data.SqlTypes.SqlTruncateException)
			{
				return null;
			}

			return valeur;
		}

		/// <summary>
		/// Méthode permettant de mettre à jour les propriétés dépendantes des montants de débit et crédit 
		/// </summary>
		/// <param name="mouvement">mouvement à traiter</param>
		private static BusinessResult MajSuiteChangementMontantDebitCredit(IRepresentationMouvement mouvement)
		{
			BusinessResult result = new BusinessResult();

			if (mouvement != null && mouvement.DonnerMvtInfosReleveBancaire() != null)
			{
				mouvement.DonnerMvtInfosReleveBancaire().MontantHT = mouvement.DonnerMvtInfosBase().MontantDebit ?? mouvement.DonnerMvtInfosBase().MontantCredit;
			}

			return result;

		}

		/// <summary>
		/// Méthode permettant de mettre à jour les propriétés dépendantes des montants de TVA débit et crédit 
		/// </summary>
		/// <param name="mouvement">mouvement à traiter</param>
		private static BusinessResult MajSuiteChangementMontantTva(IRepresentationMouvement mouvement)
		{
			BusinessResult result = new BusinessResult();

			if (mouvement != null && mouvement.DonnerMvtInfosReleveBancaire() != null)
			{

				mouvement.DonnerMvtInfosReleveBancaire().MontantTVA = mouvement.DonnerMvtInfosTVAMontant().MontantTVADebit ?? mouvement.DonnerMvtInfosTVAMontant().MontantTVACredit;
			}

			return result;

		}

		/// <summary>
		/// Méthode permettant de savoir si on exploite la catégorie détectée en fonction du paramétrage du dossier étalon
		/// </summary>
		/// <param name="entreprise">entreprise en cours</param>
		/// <param name="fournisseurDonneesReleveBancaireReconnaissance">fournisseur de données</param>
		public static BusinessResult<bool> UtiliserCategorieDetectee(Lanlavik.CFGIP.General.Tiers.Entreprise entreprise, IFournisseurDonneesReleveBancaireReconnaissance fournisseurDonneesReleveBancaireReconnaissance)
		{
			BusinessResult<bool> resultat = new BusinessResult<bool>();
			resultat.Value = false;

			if (entreprise != null && entreprise.Description != null && entreprise.Description.InformationsComptables != null 
				&& entreprise.Description.InformationsComptables.TypeComptaClientId == Lanlavik.CFGIP.General.Parametres.Tiers.TypeComptaClient.TortaliaCollaboratif)
			{
				bool moduleCollaboratifActif = DroitsRules.EstModuleActifSurEntreprise(entreprise, Lanlavik.CFGIP.General.Parametres.Tiers.TypeModuleComptaCollaboratif.Collaboratif, null);
				resultat.Value = true;

				if (moduleCollaboratifActif)
				{
					BusinessResult<CO_PrefComptaCollaboratif> resultatComptaCollab = fournisseurDonneesReleveBancaireReconnaissance.ChargerSynthesePreferenceValeur(entreprise.Id);
					resultat.Merge(resultatComptaCollab);
					if (resultat.IsSuccess && resultatComptaCollab.Value != null)
					{
						if (resultatComptaCollab.Value.ModeQualificationId.HasValue)
						{
							if (Equals(resultatComptaCollab.Value.ModeQualificationId.Value, Administrations.Collaboratif.ComptaCollaboratif.Enumerations.TypeModeDeQualification.SansControle))
							{
								resultat.Value = false;
							}
						}
					}
					if (!resultat.IsSuccess)
					{
						resultat.Value = false;
					}
				}
			}

			return resultat;
		}

		/// <summary>
		/// méthode permettant de réinitialiser les correspondances de catégories
		/// </summary>
		public void ReinitialiserCorrespondanceCategorie()
		{
			correspondancesCategorie.Clear();
		}

	}
}
