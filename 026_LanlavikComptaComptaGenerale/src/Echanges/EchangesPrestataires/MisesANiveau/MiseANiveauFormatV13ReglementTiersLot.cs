using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using System;
using System.Collections.Generic;
using System.Linq;
using Decimal = System.Decimal;
using EnumReglementTiersTypeTiers = Lanlavik.CFGIP.General.Reglements.TypeReglement;
using EnumStatReglementEcheance = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.StatutReglementEcheance;
using EnumTypeReglementTypeTiers = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations.ReglementTypeTiers;
using IFournisseurDonneesEchChangeGen = Lanlavik.Compta.ComptaGenerale.Echanges.IFournisseurDonneesEchanges;
using ModeReglementCO = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements.ModeReglementCO;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
	/// <summary>
	/// Classe chargée d'effectuer la mise à niveau du conteneur obtenu à la désérialisation
	/// pour le traitement des règlements à l'échéance pour les tiers
	/// </summary>
	public class MiseANiveauFormatV13ReglementTiersLot : MiseANiveauFormatV13EchangePrestBase
	{
		#region Variables Non Partageables SAUF par les threads appelés localement
		/// <summary>
		/// Correspond à la description de la table échéance
		/// </summary>
		private readonly EchangeEcheanceLotReglement _echangeEcheanceLotRglt = null;

		/// <summary>
		/// Correspond au Hashset contenant tous les noOrdres de la table Echéance
		/// </summary>
		private HashSet<int> _setNoOrdre = null;

		/// <summary>
		/// Permet de stocker les modes de règlement du dossier
		/// </summary>
		private List<ModeReglementCO> _modesReglementDossier = null;

		/// <summary>
		/// Stocke dans un dictionnaire la liste des règlement chargés, la clé étant l'id du règlement
		/// </summary>
		private Dictionary<Guid, ReglementTiersLot> _dicoIdRgltTiersLot = null;

		/// <summary>
		/// Stocke dans un dictionnaire la liste des écritures préchargées, la clé étant l'id de l'ecriture
		/// </summary>
		private Dictionary<Guid, Ecriture> _dicoEcritures = null;

		/// <summary>
		/// Concerve les rgltTiersLot qu'il faut enregistrer en base
		/// </summary>
		private List<ReglementTiersLotAEnregistrer> _listeIntegrable = null;

		/// <summary>
		/// Concerve les rgltTiersLot existants en base mais qui ne sont pas identiques
		/// à ceux du Vfac est qui par conséquent sont non intégrables
		/// </summary>
		private List<ReglementTiersLot> _listeNonIntegrable = null;

		#endregion Variables Non Partageables SAUF par les threads appelés localement

		#region Constructeurs
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="fournisseur">fournisseur de données</param>
		/// <param name="definition">definition du format</param>
		public MiseANiveauFormatV13ReglementTiersLot(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatV13EchangePrest definition) : base(fournisseur, definition)
		{
			// Describes the échéance table of the exchange; its column names are used to read
			// every échéance row.
			_echangeEcheanceLotRglt = new EchangeEcheanceLotReglement();
		}
		#endregion

		#region Methodes
		/// <summary>
		/// Permet de mettre à niveau le conteneur de données, pour intégrer les données des règlements des tiers
		/// </summary>
		/// <param name="conteneur">Le conteneur</param>
		/// <returns>Resultat de l'opération</returns>
		/// <remarks>
		/// La liste des écritures est supposée avoir déjà été mise à niveau par la classe <see cref="MiseANiveauFormatV13Ecriture"/>
		/// (avec notamment le traitement des codes OverridePossible=false, specifiques aux règlement de lots de tiers)
		/// </remarks>
		protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
		{
			BusinessResult retour = new BusinessResult();
			var dataTable = conteneur[EchangeReglementTiersLot.NomTable];
			// An empty or missing table skips initialisation entirely; the lists stay null, which
			// is why later steps test them with IsNullOrEmpty.
			if (!dataTable.IsNullOrEmpty<IDataTransferContainerRow>()) // si table vide pas de dico ! ( comme ligne vide). Facilitera les traitements Ligne par Ligne par la suite
			{
				retour.Merge(InitialiserContexte(conteneur));
				if (retour.IsSuccess)
				{
					retour.Merge(ConteneurRgltTiersLotVersEntiteRgltTiersLot(conteneur));
				}
			}
			// Runs on every path, including failures, so the lot and échéance tables are always
			// cleared once this step has read them.
			ViderTables(conteneur);
			return retour;
		}

		/// <summary>
		/// Construit le détail de chaque règlement tiers et l'enregistre dans le conteneur
		/// </summary>
		/// <param name="conteneur">Conteneur avec les données du format V13</param>
		/// <returns>Resultat de l'opération</returns>
		private BusinessResult ConteneurRgltTiersLotVersEntiteRgltTiersLot(IDataTransferContainer conteneur)
		{
			var retour = new BusinessResult();
			retour.Merge(TransformerLignesRgltTiersLotVersEntitesRgltTiersLot(conteneur));
			// Saving runs even when some lines failed: integrable lots are stored whatever the
			// merged result.
			EnregistrerEntitesRgltTiersLotDansConteneur(conteneur);
			retour.Merge(NotifierConflitReglementTiersLot());
			return retour;
		}

		/// <summary>
		/// Enregistre la liste des règlement tiers lot à intégrer dans le conteneur
		/// </summary>
		/// <param name="conteneur">Conteneur avec les données du format V13</param>
		private void EnregistrerEntitesRgltTiersLotDansConteneur(IDataTransferContainer conteneur)
		{
			if (!_listeIntegrable.IsNullOrEmpty())
			{
				conteneur.AddRow(EchangeReglementTiersLot.NomEntite, _listeIntegrable);
			}
		}

		/// <summary>
		/// Ajoute un message d'erreur si la liste des règlement tiers lot non enregistrables n'est pas vide
		/// </summary>
		/// <returns>Resultat de l'opération</returns>
		private BusinessResult NotifierConflitReglementTiersLot()
		{
			var retour = new BusinessResult();
			if (!_listeNonIntegrable.IsNullOrEmpty())
			{
				// A conflict is a warning, not an error, so the result stays a success and the
				// integrable lots are still stored.
				retour.AddWarning(COBusinessErrorKinds.DonneeIncorrecte, ObtenirMessageIdConflitReglementTiersLot());
			}
			return retour;
		}

		/// <summary>
		/// Obtient l'id du message associé au conflit lié aux règlement de lot de tiers
		/// </summary>
		/// <returns>Id du message d'erreur</returns>
		protected virtual string ObtenirMessageIdConflitReglementTiersLot()
		{
			return ReceptionEchangePrestErrors.ConflitLotReglementEchPrest;
		}

		/// <summary>
		/// Parcourt les lignes du conteneur contenant les données des tables règlement tiers lot et échéance pour construire les entités règlement tiers lot
		/// </summary>
		/// <param name="conteneur">Conteneur avec les données du format V13</param>
		/// <returns>Resultat de l'opération </returns>
		private BusinessResult TransformerLignesRgltTiersLotVersEntitesRgltTiersLot(IDataTransferContainer conteneur)
		{
			var retour = new BusinessResult();
			foreach (var rgltTiersLot in conteneur[EchangeReglementTiersLot.NomTable])
			{
				retour.Merge(LigneRgltTiersLotVersEntiteRgltTiersLot(conteneur, rgltTiersLot));
			}
			return retour;
		}

		/// <summary>
		/// Construit le RgltTiersLot sous forme d'entité
		/// </summary>
		/// <param name="conteneur">Conteneur contenant les données VFAC</param>
		/// <param name="ligneRgltTiersLot">Ligne de la table règlement tiers lot</param>
		/// <returns>Embarque une entité ReglementTiersLot</returns>
		private BusinessResult LigneRgltTiersLotVersEntiteRgltTiersLot(IDataTransferContainer conteneur, IDataTransferContainerRow ligneRgltTiersLot)
		{
			var retour = new BusinessResult();
			var reglementTiersLot = ConstruireReglementTiersLot(conteneur, ligneRgltTiersLot);
			retour.Merge(reglementTiersLot);
			if (reglementTiersLot.IsSuccess && reglementTiersLot.Value != null)
			{
				var typeMiseAJour = DeterminerTypeModification(reglementTiersLot.Value.ListeEcheances);
				switch (typeMiseAJour)
				{
					case TypeModification.Creation:
						TraiterReglementTiersLotEnAjout(reglementTiersLot.Value);
						break;
					case TypeModification.Modification:
						TraiterReglementTiersLotEnModification(reglementTiersLot.Value);
						break;
					case TypeModification.EnConflit:
						TraiterReglementTiersLotEnConflit(reglementTiersLot.Value);
						break;
				}
			}
			return retour;
		}

		#region Modification
		/// <summary>
		/// Traite un règlement tiers lot à modifier
		/// Dans ce cas le règlement est identifié par son Id
		/// </summary>
		/// <param name="rgltTiersLot">règlement tiers lot à modifier</param>
		/// <remarks>
		/// Soit les rgltTiersLot sont identiques, il faudra en fonction du statut mettre à jour ou pas un règlement en base
		/// Soit ils sont différents et dans ce cas remonter une erreur de conflit
		/// </remarks>
		private void TraiterReglementTiersLotEnModification(ReglementTiersLot rgltTiersLot)
		{
			// DeterminerTypeModification returned EnModification only when every échéance shares
			// one lot id, so the first échéance is enough to find the lot. If that id is not among
			// the lots loaded for the dossier, nothing is recorded, neither as integrable nor as
			// conflict.
			if (_dicoIdRgltTiersLot.TryGetValue(rgltTiersLot.ListeEcheances.First().ReglementTiersLotId.Value, out ReglementTiersLot rgltTiersLotExistant))
			{
				if (EstReglementTiersLotIdentique(rgltTiersLot, rgltTiersLotExistant))
				{
					// An identical lot is saved only when the incoming status is Lettre and the
					// stored one is not; an identical lot in any other case is skipped without a
					// warning.
					if (EstReglementTiersLotAModifier(rgltTiersLot.StatutReglement, rgltTiersLotExistant.StatutReglement))
					{
						// The existing Id is reused so the save updates the stored lot instead of
						// inserting a second one.
						rgltTiersLot.Id = rgltTiersLotExistant.Id;
						_listeIntegrable.Add(new ReglementTiersLotAEnregistrer()
						{
							Reglement = rgltTiersLot,
							Parametres = new ParametresReglementTiersCptTypeRglt()
						});
					}
				}
				else
				{
					// A lot that exists with the same id but different data is never integrated;
					// it only feeds the warning raised at the end.
					TraiterReglementTiersLotEnConflit(rgltTiersLot);
				}
			}
		}

		/// <summary>
		/// Détermine si l'on doit modifier un règlement tiers lot
		/// Càd que les rgltTiersLot sont identiques et que le statut du rgltTiersLot courant = lettré et de l'autre non
		/// </summary>
		/// <param name="statutRgltTiersLotCourant">Statut du rgltTiersLot courant</param>
		/// <param name="statutRgltTiersLotExistant">Statut du rgltTiersLot existant</param>
		/// <returns>indique si l'on doit modifier un règlement tiers lot</returns>
		private static bool EstReglementTiersLotAModifier(EnumStatReglementEcheance statutRgltTiersLotCourant, EnumStatReglementEcheance statutRgltTiersLotExistant)
		{
			// Only the move to Lettre triggers an update. Incoming Lettre over stored Lettre, or
			// any non-Lettre incoming status, leaves the stored lot untouched.
			return statutRgltTiersLotCourant == EnumStatReglementEcheance.Lettre && statutRgltTiersLotExistant != EnumStatReglementEcheance.Lettre;
		}
		#endregion Modification

		#region Ajout
		/// <summary>
		/// Détermine si le règlement tiers lot est identique à celui qui est en base
		/// </summary>
		/// <param name="rgltTiersLotCourant">Règlement tiers lot en cours d'analyse</param>
		/// <param name="rgltTiersLotExistant">Règlement tiers lot éxistant en base</param>
		/// <returns>Indique si le règlement tiers lot est identique à celui qui est en base</returns>
		private static bool EstReglementTiersLotIdentique(ReglementTiersLot rgltTiersLotCourant, ReglementTiersLot rgltTiersLotExistant)
		{
			// Identity covers account, dates, types, amount and échéance count, but not status;
			// status is checked separately to decide whether to update.
			return EstReglementTiersLotIdentiqueInfosPrincipales(rgltTiersLotCourant, rgltTiersLotExistant)
				&& EstReglementTiersLotIdentiqueInfosEcheances(rgltTiersLotCourant, rgltTiersLotExistant);
		}

		/// <summary>
		/// Détermine si les infos principales du règlement tiers chargé sont les mêmes que celui à intégrer
		/// </summary>
		/// <param name="rgltTiersLotCourant">Règlement tiers lot en cours d'analyse</param>
		/// <param name="rgltTiersLotExistant">Règlement tiers lot éxistant en base</param>
		/// <returns>Résultat de l'opération</returns>
		private static bool EstReglementTiersLotIdentiqueInfosPrincipales(ReglementTiersLot rgltTiersLotCourant, ReglementTiersLot rgltTiersLotExistant)
		{
			return rgltTiersLotCourant.CompteReglementId.IsEqual(rgltTiersLotExistant.CompteReglementId)
				&& rgltTiersLotCourant.DateGeneration.Equals(rgltTiersLotExistant.DateGeneration)
			    && rgltTiersLotCourant.TypeReglement.Equals(rgltTiersLotExistant.TypeReglement)
			    && rgltTiersLotCourant.TypeTiers.Equals(rgltTiersLotExistant.TypeTiers);
		}

		/// <summary>
		/// Détermine si les infos d'échéances du règlement tiers chargé sont les mêmes que celui à intégrer
		/// </summary>
		/// <param name="rgltTiersLotCourant">Règlement tiers lot en cours d'analyse</param>
		/// <param name="rgltTiersLotExistant">Règlement tiers lot éxistant en base</param>
		/// <returns>Résultat de l'opération</returns>
		private static bool EstReglementTiersLotIdentiqueInfosEcheances(ReglementTiersLot rgltTiersLotCourant, ReglementTiersLot rgltTiersLotExistant)
		{
			return rgltTiersLotCourant.DateDebutEcheance.Equals(rgltTiersLotExistant.DateDebutEcheance)
			     && rgltTiersLotCourant.DateFinEcheance.Equals(rgltTiersLotExistant.DateFinEcheance)
			     && rgltTiersLotCourant.Montant.Equals(rgltTiersLotExistant.Montant)
			     && rgltTiersLotCourant.NbEcheances.Equals(rgltTiersLotExistant.NbEcheances);
		}

		/// <summary>
		/// Ajoute un règlement tiers lot dans la liste des reglements en erreur
		/// </summary>
		/// <param name="rgltTiersLot">règlement tiers lot à tester</param>
		private void TraiterReglementTiersLotEnConflit(ReglementTiersLot rgltTiersLot)
		{
			_listeNonIntegrable.Add(rgltTiersLot);
		}

		/// <summary>
		/// Traite un règlement tiers lot à ajouter.
		/// </summary>
		/// <param name="rgltTiersLot">règlement tiers lot à ajouter</param>
		private void TraiterReglementTiersLotEnAjout(ReglementTiersLot rgltTiersLot)
		{
			// A new Id is given to the lot and copied into each échéance so that both are saved as
			// linked. This must be done before the lot is added to the integrable list.
			rgltTiersLot.Id = Guid.NewGuid();
			foreach (var echeance in rgltTiersLot.ListeEcheances)
			{
				echeance.ReglementTiersLotId = rgltTiersLot.Id;
			}
			_listeIntegrable.Add(new ReglementTiersLotAEnregistrer()
			{
				Reglement = rgltTiersLot,
				Parametres = new ParametresReglementTiersCptTypeRglt()
			});
		}

		/// <summary>
		/// Permet de transformer les données d'une ligne du conteneur contenant les données relative à l'échéance du règlement tiers lot vers une entité échéance
		/// La notion de liste est nécessaire pour l'intégration en base
		/// </summary>
		/// <param name="conteneur">conteneur avec les données du format V13</param>
		/// <param name="ligneRgltTiersLot">Ligne de la table règlement tiers lot</param>
		/// <returns>Renvoie un résultat contenant soit le règlement tiers lot</returns>
		private BusinessResult<ReglementTiersLot> ConstruireReglementTiersLot(IDataTransferContainer conteneur, IDataTransferContainerRow ligneRgltTiersLot)
		{
			var retour = new BusinessResult<ReglementTiersLot>();
			var retourReglementTiersLot = RenseignerInfosPrincipalesRgltTiersLot(ligneRgltTiersLot);
			retour.Merge(retourReglementTiersLot);
			if (retourReglementTiersLot.IsSuccess && retourReglementTiersLot.Value != null)
			{
				var retourListeEcheance = ConstruireListeEcheanceReglement(conteneur, ligneRgltTiersLot);
				retour.Merge(retourListeEcheance);
				// The lot is kept only when it has at least one échéance and their count equals
				// NbEcheances. Otherwise Value stays null and the caller skips the lot without
				// adding it to either list, so a lot with 3 declared échéances but only 2 resolved
				// ones is dropped.
				if (retourListeEcheance.IsSuccess && !retourListeEcheance.Value.IsNullOrEmpty() && retourReglementTiersLot.Value.NbEcheances == retourListeEcheance.Value.Count)
				{
					retourReglementTiersLot.Value.ListeEcheances.AddRange(retourListeEcheance.Value);
					retour.Value = retourReglementTiersLot.Value;
				}
			}
			return retour;
		}

		/// <summary>
		/// Détermine s'il faut traiter le règlement tiers lot en ajout, en modification ou conflit
		/// </summary>
		/// <param name="listeEcheance">Enemble des échéances du reglement tiers lot</param>
		/// <returns>Etat de la modification</returns>
		/// <remarks>
		/// Cela traduit qu'il faut savoir ce qu'il faut faire du règlement tiers lot, soit on peut l'ajouter tel quel, soit le modifier ou le mettre en conflit.
		/// </remarks>
		private static TypeModification DeterminerTypeModification(List<EcheanceMouvement> listeEcheance)
		{
			var typeModification = TypeModification.Creation;
			var listeReglementTiersLotId = new HashSet<Guid>();
			int nbEcheance = 0;
			// Only échéances that already carry a ReglementTiersLotId are counted, so an échéance
			// with a null or empty id leaves the count below the list size.
			foreach (var echeance in listeEcheance.Where(ech => !ech.ReglementTiersLotId.IsNullOrEmpty()))
			{
				nbEcheance++;
				listeReglementTiersLotId.Add(echeance.ReglementTiersLotId.Value);
			}
			// No échéance is linked to a lot yet, so the whole lot is new; this also holds for an
			// empty échéance list.
			if( listeReglementTiersLotId.IsNullOrEmpty() )
			{
				typeModification = TypeModification.Creation;
			}
			else if ( listeReglementTiersLotId.HasOnlyOneElement() && nbEcheance == listeEcheance.Count)
			{
				typeModification = TypeModification.Modification;
			}
			else
			{
				typeModification = TypeModification.EnConflit;
			}
			return typeModification;
		}

		/// <summary>
		/// Construit la liste des échéances d'un règlement tiers lot
		/// </summary>
		/// <param name="conteneur">Conteneur des données V13</param>
		/// <param name="ligneRgltTiersLot">Ligne du règlement tiers lot</param>
		/// <returns>Renvoie uen liste d'échéance embarquée dans un résultat</returns>
		private BusinessResult<List<EcheanceMouvement>> ConstruireListeEcheanceReglement(IDataTransferContainer conteneur,IDataTransferContainerRow ligneRgltTiersLot)
		{
			var retour = new BusinessResult<List<EcheanceMouvement>> { Value = new List<EcheanceMouvement>() };
			foreach (var ligneEcheance in conteneur.GetChildRows(ligneRgltTiersLot, _echangeEcheanceLotRglt.NomTable))
			{
				var retourConteneurEcheance =ConteneurEcheanceVersEntiteEcheance(ligneEcheance);
				retour.Merge(retourConteneurEcheance);
				// Stops at the first échéance that cannot be resolved. The shorter list then fails
				// the NbEcheances check in ConstruireReglementTiersLot, which drops the whole lot.
				if (!retourConteneurEcheance.IsSuccess || retourConteneurEcheance.Value == null)
				{
					break;
				}
				retour.Value.Add(retourConteneurEcheance.Value);
			}
			return retour;
		}

		/// <summary>
		/// Permet de transformer les données d'une ligne du conteneur contenant les données relative à l'échéance du règlement tiers lot vers une entité échéance
		/// </summary>
		/// <param name="ligneEcheance">Ligne de la table échéance</param>
		/// <returns>Renvoie une écheance embarquée dans un résultat</returns>
		private BusinessResult<EcheanceMouvement> ConteneurEcheanceVersEntiteEcheance(IDataTransferContainerRow ligneEcheance)
		{
			var retour = new BusinessResult<EcheanceMouvement>();
			var mouvementExistant = RechercherMouvementExistant(ligneEcheance);
			// An échéance whose écriture or mouvement cannot be found yields a null value and so
			// stops the build of its lot.
			if( mouvementExistant != null )
			{
				var echeance = RechercherEcheanceExistante(ligneEcheance, mouvementExistant);
				if (echeance != null)
				{
					var retourCompteReglementId = DeterminerCompteReglementId(ligneEcheance, echeance.ExerciceId);
					retour.Merge(retourCompteReglementId);
					// An empty or unknown account number leaves the échéance's existing
					// CompteReglementId as it was.
					if(retourCompteReglementId.IsSuccess && !retourCompteReglementId.Value.IsNullOrEmpty())
					{
						echeance.CompteReglementId = retourCompteReglementId.Value.Value;
					}
					// retour merges the account lookup, so a failed lookup leaves the échéance
					// unset and null is returned.
					if (retour.IsSuccess)
					{
						echeance.DateEcheance = ligneEcheance.Field<DateTime?>(_echangeEcheanceLotRglt.Dt.ColumnName);
						echeance.DeviseId = ligneEcheance.Field<string>(_echangeEcheanceLotRglt.DeviseId.ColumnName);
						echeance.EstBloquee = ligneEcheance.Field<bool>(_echangeEcheanceLotRglt.EstBloque.ColumnName);
						var valeurModeReglementTiersLot = ligneEcheance.Field<string>(_echangeEcheanceLotRglt.CodeModeReglement.ColumnName);
						var typeReglement = DonnerTypeReglement(valeurModeReglementTiersLot, _modesReglementDossier);
						// An unknown payment mode code leaves ModeReglementId as it was on the
						// échéance.
						if (typeReglement != null)
						{
							echeance.ModeReglementId = typeReglement.Id;
						}
						echeance.Montant = ligneEcheance.Field<decimal>(_echangeEcheanceLotRglt.Montant.ColumnName);
						echeance.MontantDevise = ligneEcheance.Field<decimal?>(_echangeEcheanceLotRglt.MontantDevise.ColumnName);
						echeance.MontantReglement = ligneEcheance.Field<Decimal?>(EchangeEcheanceLotReglement.MontantReglement.ColumnName);
						echeance.NumeroReglement = ligneEcheance.Field<string>(EchangeEcheanceLotReglement.NumeroReglement.ColumnName);
						echeance.StatutReglement = EnumHelper.GetValueOfEnum<EnumStatReglementEcheance>(ligneEcheance.Field<int>(_echangeEcheanceLotRglt.StatutReglementId.ColumnName));
						// The rate is taken from the mouvement amount: the credit amount when
						// present, otherwise the debit amount, otherwise 0.
						echeance.Taux = MouvementRules.CalculerTauxEcheanceMvt(DeterminerMontantMouvement(mouvementExistant), echeance.Montant);
						retour.Value = echeance;
					}
				}
			}
			return retour;
		}

		/// <summary>
		/// Détermine et renseigne l'id du compte règlement
		/// </summary>
		/// <param name="ligneEcheance">Ligne de la table échéance du conteneur</param>
		/// <param name="exerciceId">Id de l'exercice</param>
		/// <returns>Compte détérminé</returns>
		private BusinessResult<Guid?> DeterminerCompteReglementId(IDataTransferContainerRow ligneEcheance, Guid exerciceId)
		{
			var retour = new BusinessResult<Guid?>();
			var numeroCompte = ligneEcheance.Field<string>(_echangeEcheanceLotRglt.Compte.ColumnName);
			if (!string.IsNullOrEmpty(numeroCompte))
			{
				var resultCompte = Fournisseur.DonnerCompte(Definition.DossierId, exerciceId, numeroCompte, (int)Definition.TailleNumeroCompte, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.SANS_DONNEES_COMPLEMENTAIRES);
				retour.Merge(resultCompte);
				if (resultCompte.IsSuccessAndNotNull)
				{
					retour.Value = resultCompte.Value.Id;
				}
			}
			return retour;
		}

		/// <summary>
		/// Returns the credit amount if set, else the debit amount, else 0; a null mouvement or
		/// null MvtInfosBase also gives 0.
		/// </summary>
		private static decimal DeterminerMontantMouvement(Mouvement mvt)
		{
			decimal signeMontant = 0;
			if (mvt != null && mvt.MvtInfosBase != null)
				if (mvt.MvtInfosBase.MontantCredit.HasValue)
				{
					signeMontant = mvt.MvtInfosBase.MontantCredit.Value;
				}
				else if (mvt.MvtInfosBase.MontantDebit.HasValue)
				{
					signeMontant = mvt.MvtInfosBase.MontantDebit.Value;
				}
			return signeMontant;
		}

		/// <summary>
		/// Recherche l'éventuel mouvement existant pour l'échéance dont la ligne du conteneur est fourni en paramètre
		/// </summary>
		/// <param name="ligneEcheance">Ligne de l'échéance</param>
		/// <returns>Le mouvement existant (ou null)</returns>
		/// <remarks>
		/// Le mouvement ou les écritures sont obligatoirement présent dans le conteneur :
		/// ils ont été soit ajouté par un format précédent, soit déclaré déjà existant en base par MiseANiveauFormatV13Ecriture
		/// soit ils ont été ajouté/déclaré existant en base par la présente classe (MiseANiveauFormatV13ReglementTiersLot) auquel cas ils ont été ajouté à _dicoEcritures
		/// </remarks>
		private Mouvement RechercherMouvementExistant(IDataTransferContainerRow ligneEcheance)
		{
			Mouvement mvt = null;
			var ecritureId = ligneEcheance.Field<Guid?>(EchangeEcheanceLotReglement.EcritureId.ColumnName);
			// Écritures come only from the preloaded dictionary, so an écriture outside the
			// preloaded set is treated as not found.
			if (!ecritureId.IsNullOrEmpty() && _dicoEcritures.TryGetValue(ecritureId.Value, out var ecriture) && !ecriture.ListeMouvement.IsNullOrEmpty())
			{
				var noOrdreMvt = ligneEcheance.Field<int>(_echangeEcheanceLotRglt.NoOrdreMouvement.ColumnName);
				// Matches on NoOrdre inside the écriture; null is returned when no mouvement has
				// that NoOrdre.
				mvt = ecriture.ListeMouvement.FirstOrDefault(m => m.MvtInfosBase.NoOrdre == noOrdreMvt);
			}
			return mvt;
		}

		/// <summary>
		/// Recherche l'éventuelle échéance existante pour l'échéance dont la ligne du conteneur est fourni en paramètre
		/// </summary>
		/// <param name="ligneEcheance">Ligne de l'échéance</param>
		/// <param name="mvt">Mouvement à jour</param>
		/// <returns>Nouvelle échéance si l'échéance n'existait pas dans le Mouvement fourni</returns>
		private EcheanceMouvement RechercherEcheanceExistante(IDataTransferContainerRow ligneEcheance, Mouvement mvt)
		{
			// La nouvelle échéance peut déjà exister en base mais il faut être sûr qu'elle soient bien présente dans le mouvement (sinon risque de se retrouver avec des échéances
			// en double non désirable ou des échéances non réimputées ...)
			return MiseANiveauEcheanceRules.RecupererEcheanceMouvementBase(mvt, mvt.Id, ligneEcheance.Field<decimal>(_echangeEcheanceLotRglt.Montant.ColumnName),
				ligneEcheance.Field<int>(_echangeEcheanceLotRglt.Ordre.ColumnName), ligneEcheance.Field<Guid?>(_echangeEcheanceLotRglt.EcheancePieceId.ColumnName));
		}

		private BusinessResult<ReglementTiersLot> RenseignerInfosPrincipalesRgltTiersLot(IDataTransferContainerRow ligneRgltTiersLot)
		{
			var retour =new BusinessResult<ReglementTiersLot>();
			var reglementTiersLot = new ReglementTiersLot
			{
				DossierId = Definition.DossierId,
				ListeEcheances = new List<EcheanceMouvement>()
			};
			var compteReglement = ligneRgltTiersLot.Field<String>(EchangeReglementTiersLot.NoCompteReglement.ColumnName);
			if (!string.IsNullOrEmpty(compteReglement))
			{
				// An empty or unknown account number leaves CompteReglementId at its default, and
				// that value then takes part in the identity comparison.
				var retourCptRglt = Fournisseur.DonnerCompteId(reglementTiersLot.DossierId, compteReglement, (int)Definition.TailleNumeroCompte);
				retour.Merge(retourCptRglt);
				if (retourCptRglt.IsSuccess && !retourCptRglt.Value.IsNullOrEmpty())
				{
					reglementTiersLot.CompteReglementId = retourCptRglt.Value.Value;
				}
			}
			reglementTiersLot.DateDebutEcheance = ligneRgltTiersLot.Field<DateTime?>(EchangeReglementTiersLot.DateDebutEcheance.ColumnName);
			reglementTiersLot.DateEcheanceTraite = ligneRgltTiersLot.Field<DateTime?>(EchangeReglementTiersLot.DateEcheanceTraite.ColumnName);
			reglementTiersLot.DateExecutionVirement = ligneRgltTiersLot.Field<DateTime?>(EchangeReglementTiersLot.DateExecutionVirement.ColumnName);
			reglementTiersLot.DateFinEcheance = ligneRgltTiersLot.Field<DateTime?>(EchangeReglementTiersLot.DateFinEcheance.ColumnName);
			reglementTiersLot.DateGeneration = ligneRgltTiersLot.Field<DateTime?>(EchangeReglementTiersLot.DateGeneration.ColumnName);
			reglementTiersLot.DateVirement = ligneRgltTiersLot.Field<DateTime?>(EchangeReglementTiersLot.DateVirement.ColumnName);
			reglementTiersLot.EstDetailMvtsTiers = ligneRgltTiersLot.Field<bool>(EchangeReglementTiersLot.EstDetailMvtsTiers.ColumnName);
			reglementTiersLot.EstGenererUnRrgltParTiers = ligneRgltTiersLot.Field<bool>(EchangeReglementTiersLot.EstGenererUnRrgltParTiers.ColumnName);
			reglementTiersLot.Montant = ligneRgltTiersLot.Field<decimal>(EchangeReglementTiersLot.Montant.ColumnName);
			reglementTiersLot.NbEcheances = ligneRgltTiersLot.Field<int>(EchangeReglementTiersLot.NbEcheances.ColumnName);
			reglementTiersLot.StatutReglement = EnumHelper.GetValueOfEnum<EnumStatReglementEcheance>(ligneRgltTiersLot.Field<int>(EchangeReglementTiersLot.StatutReglementId.ColumnName));
			reglementTiersLot.TypeReglement = EnumHelper.GetValueOfEnum<EnumReglementTiersTypeTiers>(ligneRgltTiersLot.Field<int>(EchangeReglementTiersLot.TypeReglementId.ColumnName));
			reglementTiersLot.TypeTiers = EnumHelper.GetValueOfEnum<EnumTypeReglementTypeTiers>(ligneRgltTiersLot.Field<int>(EchangeReglementTiersLot.TypeTiersId.ColumnName));
			retour.Value = reglementTiersLot;
			return retour;
		}

		/// <summary>
		/// Initialise le conteneur avec les dictionnaires et listes
		/// </summary>
		/// <param name="conteneur">Le conteneur</param>
		/// <returns>Resultat de l'opération</returns>
		private BusinessResult InitialiserContexte(IDataTransferContainer conteneur)
		{
			var retour = new BusinessResult();
			// The lists are created first so they exist even if a later loading step fails.
			InitialiserListesReglementTiersLot();
			retour.Merge(InitialiserListeModeReglement());
			// Each loading step runs only if the previous one succeeded; on failure the conversion
			// is skipped and only the tables are cleared.
			if (retour.IsSuccess)
			{
				retour.Merge(InitialiserDictionnaireReglementTiersLot());
				if (retour.IsSuccess)
				{
					retour.Merge(InitialiserDictionnaireEcrituresPrechargees(conteneur));
				}
			}
			return retour;
		}

		/// <summary>
		/// Initialise les listes necessaires au traitement des règlements tiers lot
		/// </summary>
		private void InitialiserListesReglementTiersLot()
		{
			_listeIntegrable = new List<ReglementTiersLotAEnregistrer>();
			_listeNonIntegrable = new List<ReglementTiersLot>();
		}

		/// <summary>
		/// Init un dictionnaire contenant la liste des écritures qui seront chargées
		/// La clé étant l'id de l'écriture
		/// </summary>
		/// <param name="conteneur">Le conteneur</param>
		/// <returns>Resultat de l'opération</returns>
		private BusinessResult InitialiserDictionnaireEcrituresPrechargees(IDataTransferContainer conteneur)
		{
			var retour = new BusinessResult();
			var retourListeEcritures = ObtenirDictionnaireEcrituresPreChargees(conteneur);
			retour.Merge(retourListeEcritures);
			if (retourListeEcritures.IsSuccess && retourListeEcritures.Value != null)
			{
				_dicoEcritures = retourListeEcritures.Value;
			}
			else
			{
				// On failure an empty dictionary is kept, so later lookups find no écriture rather
				// than hitting null.
				_dicoEcritures = new Dictionary<Guid, Ecriture>();
			}
			return retour;
		}

		/// <summary>
		/// Initialise le dictionaire de Règlement tiers lot
		/// </summary>
		private BusinessResult InitialiserDictionnaireReglementTiersLot()
		{
			var retour = new BusinessResult();
			_dicoIdRgltTiersLot = new Dictionary<Guid, ReglementTiersLot>();
			var listeRgltTiersLot = Fournisseur.ChargerListeReglementTiersLot(new FiltreReglementTiersLot{ DossierId = Definition.DossierId});
			retour.Merge(listeRgltTiersLot);
			if (listeRgltTiersLot.IsSuccess && !listeRgltTiersLot.Value.IsNullOrEmpty())
			{
				foreach (var rgltTiersLot in listeRgltTiersLot.Value)
				{
					// Dictionary.Add throws if the provider returns two lots with the same Id.
					_dicoIdRgltTiersLot.Add(rgltTiersLot.Id, rgltTiersLot);
				}
			}
			return retour;
		}

		/// <summary>
		/// Init la liste des règlements
		/// </summary>
		/// <returns>Resultat de l'opération</returns>
		private BusinessResult InitialiserListeModeReglement()
		{
			BusinessResult retour = new BusinessResult();
			var result = Fournisseur.DonnerListeModeReglement(Definition.DossierId, Definition.EstVersionPrestataire);
			retour.Merge(result);
			// Falls back to an empty list, so every mode lookup then fails and ModeReglementId is
			// left unset.
			_modesReglementDossier = result.IsSuccess && result.Value != null ? result.Value : new List<ModeReglementCO>();
			return retour;
		}

		/// <summary>
		/// Permet de charger toutes les écritures du conteneur, en
		/// allant les chercher par un appel donneesParamInt à la base.
		/// </summary>
		/// <param name="conteneur">Le conteneur</param>
		/// <returns>Un dictionnaire où la clé est l'id de l'écriture</returns>
		private BusinessResult<Dictionary<Guid, Ecriture>> ObtenirDictionnaireEcrituresPreChargees(IDataTransferContainer conteneur)
		{
			var retour = new BusinessResult<Dictionary<Guid, Ecriture>>();
			// determination des nosOrdre à charger
			AlimenterSetNoOrdreEcriture(conteneur);
			//Pour charger les ecritures, on a besoin de ces infos
			var descriptionTableIdFonctionnelEcriture = new DescriptionTableIdFonctionnelEcriture()
			{
				NomTable = _echangeEcheanceLotRglt.NomTable,
				NomColonneCollaCreation = _echangeEcheanceLotRglt.CollaCreation.ColumnName,
				NomColonneSiteCreation = _echangeEcheanceLotRglt.SiteCreation.ColumnName,
				NomColonneNoOrdre = _echangeEcheanceLotRglt.NoOrdreEcriture.ColumnName,
				NomColonneDateCreation = _echangeEcheanceLotRglt.DtCreation.ColumnName,
				NomColonneProvenance = _echangeEcheanceLotRglt.ProvenanceEcriId.ColumnName
			};
			BusinessResult<List<Exercice>> retourListeExercice = Fournisseur.DonnerListeExerciceOuvert(Definition.DossierId);
			retour.Merge(retourListeExercice);
			// With no open exercice, no écriture is preloaded and Value stays null, so the caller
			// uses an empty dictionary.
			if (retourListeExercice.IsSuccess && !retourListeExercice.Value.IsNullOrEmpty())
			{
				// The first and last open exercices bound the search. With a single open exercice
				// the end bound is null.
				var exerciceIdDebut = retourListeExercice.Value.First().Id;
				Guid? exerciceIdFin = retourListeExercice.Value.HasMoreOneElement() ? retourListeExercice.Value.Last().Id : (Guid?)null;
				var retourDicoEcriture = RechercheEcritureRules.PrechargerListeEcritureAvecCache(conteneur, Fournisseur, exerciceIdDebut, exerciceIdFin, descriptionTableIdFonctionnelEcriture, EchangeEcheanceLotReglement.EcritureId.ColumnName, Definition,
					 NiveauContenuEcritureParIdFonctionnel.Tout, _setNoOrdre);
				retour.Merge(retourDicoEcriture);
				if (retourDicoEcriture.IsSuccess)
				{
					retour.Value = retourDicoEcriture.Value;
				}
			}
			return retour;
		}

		/// <summary>
		/// Alimente la variable _setNoOrdre avec les noOrdres de la table echances
		/// </summary>
		/// <param name="conteneur">Le conteneur</param>
		private void AlimenterSetNoOrdreEcriture(IDataTransferContainer conteneur)
		{
			_setNoOrdre = new HashSet<int>();
			foreach (var dataRow in conteneur[_echangeEcheanceLotRglt.NomTable])
			{
				// NoOrdre values repeated across several échéances are stored once, since the
				// HashSet ignores duplicates.
				_setNoOrdre.Add(RechercheEcritureRules.DonnerNoOrdre(dataRow.Field<int?>(_echangeEcheanceLotRglt.NoOrdreEcriture.ColumnName)));
			}
		}

		/// <summary>
		/// Vide les tables du conteneur (qui ne seront plus requaries)
		/// </summary>
		/// <param name="conteneur">Conteneur du format V13</param>
		private void ViderTables(IDataTransferContainer conteneur)
		{
			conteneur.ClearTable(_echangeEcheanceLotRglt.NomTable);
			conteneur.ClearTable(EchangeReglementTiersLot.NomTable);
		}
		#endregion Ajout
		#endregion Methodes

	}
}
