using System;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.MoteurComptable.Contrat;
using Lanlavik.Compta.MoteurComptable.Immobilisation;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Data.Totalization;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat
{
	/// <summary>Vue d'une entité <see cref="ContratSaisieVisuel" /></summary>
	/// <remarks>Utilisez cette classe pour toutes les propriétés de l'entité <see cref="ContratSaisieVisuel" /> dont vous avez besoin côté interface utilisateur.</remarks>
	public partial class ContratSaisieVisuelView : EntityViewBase<EntitiesVisuel.ContratSaisieVisuel>, IGedInterop
	{
		#region Exercice
		/// <summary>Exercice de création du contrat</summary>
		/// <remarks>Cette valeur ne prend part au lot d'attributs de l'entité <see cref="ContratSaisieVisuel" /> transmis à la logique métier</remarks>
		public Exercice ExerciceCreation
		{
			get => _exerciceCreation;
			set
			{
				// The setter does nothing when the same instance is assigned again, so no change
				// notification is raised and the dependent fields are left alone.
				if (_exerciceCreation != value)
				{
					_exerciceCreation = value;
					RaisePropertyChanged("ExerciceCreation");
					// Clearing the creation year also clears both the code and the identifier. The
					// getters below then fall back to the current dossier defaults.
					if (_exerciceCreation == null)
					{
						ExerciceId   = null;
						Exercice     = null;
					}
					else if ((Exercice is null || Exercice.Value != _exerciceCreation.Code))
					{
						Exercice = _exerciceCreation.Code;
						ExerciceId = _exerciceCreation.Id;
					}
				}
			}
		}

		/// <summary>
		/// Getter du code de l'exercice de création du contrat
		/// (pour l'initialisation d'une saisie)
		/// </summary>
		[DependOn(nameof(ExerciceId))]
		public int CodeExerciceCreation
		{
			get
			{
				// With no creation year chosen, this returns the current dossier's default year
				// code, so a new entry always starts from a usable year.
				if (ExerciceCreation != null)
					return ExerciceCreation.Code;
				return Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).CodeExerciceParDefaut;
			}
		}

		/// <summary>
		/// Getter de la date de début de l'exercice de création du contrat
		/// (pour l'initialisation d'une saisie)
		/// </summary>
		[DependOn(nameof(ExerciceId))]
		public DateTime? DateDebutExerciceCreation
		{
			get
			{
				// Falls back to the dossier's default start date when no creation year is set. The
				// result can still be null if the dossier gives none.
				if (ExerciceCreation != null)
					return ExerciceCreation.DtDeb;
				return Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DateDebutExerciceParDefaut;
			}
		}

		/// <summary>
		/// Getter de la date de fin de l'exercice de création du contrat
		/// (pour l'initialisation d'une saisie)
		/// </summary>
		[DependOn(nameof(ExerciceId))]
		public DateTime? DateFinExerciceCreation
		{
			get
			{
				// Falls back to the dossier's default end date when no creation year is set.
				if (ExerciceCreation != null)
					return ExerciceCreation.DtFin;
				return Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DateFinExerciceParDefaut;
			}
		}
		#endregion

		#region Exercice ouvert
		/// <summary>
		/// Permet de savoir si l'exercice de création du contrat est un exercice clos
		/// (voir description de la méthode <see cref="ContratRules.EstOuvertExercice" />)
		/// </summary>
		[DependOn(nameof(ExerciceCreationOuvert))]
		public bool EstClosExercice => !ContratRules.EstOuvertExercice(ExerciceCreationOuvert);

		/// <summary>
		/// Permet de savoir si l'exercice de création du contrat ouvert
		/// </summary>
		/// <remarks>Par défaut le champ Exercice est vide et l'exercice dossier courant est sélectionné => Retourne vrai</remarks>
		[DependOn(nameof(ExerciceId))]
		public bool ExerciceCreationOuvert
		{
			// An empty creation year counts as open. Only a year that ExerciceRules reports as
			// closed or archived makes this false.
			get { return ExerciceCreation == null || !ExerciceRules.EstExerciceClosOuArchive(ExerciceCreation); }
		}
		#endregion

		#region Calculer montant TVA
		/// <summary>
		/// Rafraichir le montant TVA 
		/// </summary>
		private void RafraichirMontantTVA()
		{
			// The VAT amount is computed only when there is a VAT entity, a creation year, and the
			// dossier's VAT setting allows VAT entry. In every other case it is cleared to null.
			if (EntiteTVA != null && ExerciceCreation != null && ContratRules.SaisirTVA(Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).GereTVA) != Lanlavik.Rights.RightType.None)
			{
				// The amount is rounded to the dossier's configured number of decimals for
				// amounts.
				decimal? montantTVA = CalculTVARules.CalculerMontantTVA(MontantOrigine, TauxTVA, Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);
				// Assigning only on a real change avoids raising a change notification on every
				// refresh.
				if (montantTVA != MontantTVA)
					MontantTVA = montantTVA;
			}
			else if (MontantTVA != null)
				MontantTVA = null;
		}
		#endregion

		#region Valeurs par défaut Immo

		/// <summary>
		/// Valeurs par défaut des champs du contrat si le contrat est en courbe de financement et de type bien NouveauBienEligibleImmo  
		/// </summary>
		private void RafraichirValeursParDefautImmo()
		{
			// Defaults apply only when an asset is being created and it is depreciable. Otherwise
			// every depreciation field and the asset account are cleared in the else branch.
			if (CreationImmo && !EstNonAmortissable)
			{
				// The duration defaults need a periodicity, a number of periods and an asset
				// account. They are filled only when both the years and months are still empty, so
				// a value the user typed is never overwritten.
				if (Periodicite != null && NombrePeriodes != null && !string.IsNullOrEmpty(CompteImmobilisation))
				{
					if (NombreAnneeAmortissement == null && NombreMoisAmortissement == null)
					{
						int nbAnnee = 0;
						int nbMois = 0;

						ContratRules.ObtenirNombreMoisAnneesFinancement(NombrePeriodes.Value, Periodicite.Value, out nbAnnee, out nbMois);

						// If the financing converts to less than one whole year, the depreciation
						// defaults to one year and zero months. A zero-length duration is never
						// proposed.
						if (nbAnnee <= 0)
						{
							NombreAnneeAmortissement = 1;
							NombreMoisAmortissement = 0;
						}
						else
						{
							NombreAnneeAmortissement = nbAnnee;
							NombreMoisAmortissement = nbMois;
						}
					}
				}
				// The acquisition date defaults from the realisation date. It must be set before
				// the next step, because the depreciation start date is derived from it.
				if (DateAcquisition == null)
					ValoriserDateAcquisition(DateRealisation);

				if (DateDebutAmortissement == null)
					ValoriserDateDebutAmortissement(DateAcquisition);

				// The depreciable amount defaults to the original amount only when it is still
				// empty.
				if (MontantAmortissement == null)
					MontantAmortissement = MontantOrigine;
			}
			else
			{
				MontantAmortissement            = null;
				DateDebutAmortissement          = null;
				NombreAnneeAmortissement        = null;
				NombreMoisAmortissement         = null;
				// The asset account is cleared together with the depreciation fields whenever the
				// contract stops creating a depreciable asset.
				CompteImmobilisation            = null;
			}
		}

		/// <summary>
		/// Valeurs par défaut des champs du contrat si le contrat est en courbe de financement et de type bien vehicule
		/// </summary>
		private void RafraichirValeursParDefautVehicule()
		{
			// Vehicle defaults apply only to goods for which the TVTS fields can be entered.
			if (ContratRules.PossibleSaisirZoneTVTS(TypeBien))
			{
				// The first registration dates are seeded from the realisation date, and only when
				// that date is known.
				if (DateRealisation != null)
				{
					ValoriserDatePremiereMiseCirculationVP(DateRealisation);
					ValoriserDateImmatriculation(DateRealisation);
				}

				// Si le type du bien est "NouveauBienVP", par défaut cocher les 2 cases
				// Saisissable et Modifiable
				// En courbe de financement la case TVA non récupérable est toujours cochée "True"
				if (TypeBien == EnumTypeBienContrat.NouveauBienVP)
				{
					// For a new passenger vehicle, the TVTS and rent-cap flags are set to true,
					// and VAT is always treated as non-recoverable.
					AssujettiTVTS                   = true;
					PlafonnementDeductabiliteLoyers = true;
					TVANonRecuperable               = true;
				}
				// Si le type bien est "AutreBienVP"
				else if (TypeBien == EnumTypeBienContrat.AutreBienVP)
				{
					// For another passenger vehicle, both flags are set to false, and the VAT flag
					// is left as it is.
					AssujettiTVTS                   = false;
					PlafonnementDeductabiliteLoyers = false;
				}
			}
		}
		#endregion

		#region Calcul amortissement antérieur
		/// <summary>
		/// Rafraichir le montant d'amortissement antéricur 
		/// </summary>
		private void RafraichirMontantAmortissementAnterieur()
		{
			// Prior depreciation needs all five inputs. If any is missing, the method falls
			// through to the clean-up at the end.
			if (DateDebutExerciceCreation != null
				&& MontantAmortissement != null
				&& NombreAnneeAmortissement != null
				&& NombreMoisAmortissement != null
				&& DateDebutAmortissement != null)
			{
				if (!EstNonAmortissable && EstAmortissementAnterieur)
				{
					// Only the earlier of the buyback and termination dates is passed on.
					DateTime? dateRachatResiliation = DateTimeHelper.MinimumDate(DateRachat, DateResiliation);
					var br = new BusinessResult();

					BusinessResult<Exercice> exercice = ModuleSaisie.ExerciceDataProvider.ChargerExerciceParCode(Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.DossierId, CodeExerciceCreation);
					br.Merge(exercice);
					// When the creation year is closed or archived, the first open year is used
					// instead. Prior depreciation then covers everything before the first period
					// that can still be posted.
					if (br.IsSuccess && exercice != null && ExerciceRules.EstExerciceClosOuArchive(exercice.Value))
					{
						exercice = ModuleSaisie.ExerciceDataProvider.ChargerPremierExerciceOuvert(Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.DossierId);
						br.Merge(exercice);
					}

					if (br.IsSuccess && exercice != null && exercice.Value != null)
					{
						// The cut-off is the day before the chosen year starts. A year starting on
						// the first of a month gives the last day of the previous month.
						DateTime finExerciceAnterieur = exercice.Value.DtDeb.AddDays(-1);

						decimal? montantAnterieur = ContratRules.CalculerAmortissementAnterieur(finExerciceAnterieur, 
	                                                                                        DateDebutAmortissement.Value, dateRachatResiliation, 
	                                                                                        NombreAnneeAmortissement.Value, NombreMoisAmortissement.Value, 
	                                                                                        MontantAmortissement.Value, 
	                                                                                        EstNonAmortissable, 
	                                                                                        (int)Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant,
	                                                                                        ref br);
						ValoriserAmortissementsAnterieurs(montantAnterieur);
					}

					// Errors from loading the years and from the calculation are reported
					// together. The early return keeps the clean-up below from clearing the value
					// just set.
					ModuleSaisie.CheckBusinessResult(br);
					return;
				}
			}
			// The stored prior depreciation is cleared only when the prior-depreciation flag is
			// off. With the flag on but inputs missing, the previous value is kept.
			if (EstAmortissementAnterieur == false)
				AmortissementsAnterieurs = null;
		}
		#endregion

		#region Plafond amortissement retenu (véhicule)
		/// <summary>
		/// Rafraichir le plafond d'amortissement retenu des véhicules
		/// </summary>
		internal void RafraichirPlafondAmortissementRetenu(ref BusinessResult br)
		{
			// The vehicle cap is recalculated only when the first registration date, the CO2 level
			// and the realisation date are all known. Otherwise the previous cap is kept.
			if (DatePremiereMiseCirculationVP != null && NiveauCO2Emis != null && DateRealisation != null)
			{
				// Any errors are added to the caller's result rather than reported here.
				this.PlafondAmortissementRetenuVP = ContratRules.CalculerPlafondAmortissementRetenuVP(DatePremiereMiseCirculationVP, DateRealisation, NiveauCO2Emis, CategorieVehicule, ref br);
			}
		}
		#endregion

		#region Agregate
		#region Total sur les échéances
		/// <summary>
		/// Charger le DataTotal des échéances : uniquement pour la collection principale.
		/// </summary>
		private void InitDataTotalEcheances()
		{
			// The sum columns are registered only once. On later calls, the totals for the
			// selected rows are removed first so they are not added twice when re-initialised.
			if (!Echeances.DataTotal.IsInitialized)
			{
				_ = Echeances.DataTotal.AddSum(EcheanceContratVisuelView.MontantAssuranceProperty.Name);
				_ = Echeances.DataTotal.AddSum(EcheanceContratVisuelView.MontantLoyerProperty.Name);
				_ = Echeances.DataTotal.AddSum(EcheanceContratVisuelView.MontantPrestationAnnexeProperty.Name);
				_ = Echeances.DataTotal.AddSum(EcheanceContratVisuelView.MontantTVAProperty.Name);
				_ = Echeances.DataTotal.AddSum(nameof(EcheanceContratVisuelView.MontantTotal));
			}
			else
			{
				Echeances.RemoveDataTotalSelectedItems();
			}
			// Totals are initialised before the selected-row totals, which are rebuilt afterwards.
			Echeances.InitTotals();
			Echeances.InitDataTotalSelectedItems();
		}
		#endregion
		#endregion

		#region GED
		/// <summary>
		/// Déclaration Identifiant du contrat
		/// </summary>
		public Guid Identifiant => Id.Value;
		/// <summary>
		/// Déclaration Provenance du contrat
		/// </summary>
		public string GEDProvenance => GedInteropServiceSender.CST_PROVENANCE_CONTRAT;
		/// <summary>
		/// Déclaration viewerId du contrat
		/// </summary>
		public string ViewerId => GedInteropServiceSender.CST_VIEWERID_SAISIE_CONTRAT;
		/// <summary>
		/// Déclaration Pretitre du contrat
		/// </summary>
		public string PreTitre => GEDHelper.GetPreTitre("ComptaGenerale.Contrat.SaisieContratForm.FormTitle");

		/// <summary>
		/// Déclaration de l'exercice du contrat
		/// </summary>
		public int GEDExercice => DateRealisation != null ? GEDHelper.GetExercice<EntitiesVisuel.ContratSaisieVisuel,ContratSaisieVisuelView>(this, DateRealisation.Value) : -1;

		/// <summary>
		///  Renvoi Chemin du fichier d'interface du dossier c4c.
		///  ( nom du fichier d'interface ( "CptaSA98") + le fichier "C4C" puis on refractory sous le dossier Application le répertoire "C4C" )
		/// </summary>
		public string Repertoire => GEDHelper.ObtenirRepertoire();
		/// <summary>
		/// Changement GED
		/// </summary>
		public bool ChangementGED
		{
			get { return GetValue<bool>(ChangementGEDProperty); }
			set { SetValue(ChangementGEDProperty, value); }
		}

		/// <summary>
		/// Déclaration de la propriété GedDocuments
		/// </summary>
		public GedInteropEntityCollectionContainer GedDocuments
		{
			get { return this._gedDocuments; }
			set
			{
				// The field is replaced only when the helper reports a change between the old and
				// new document containers.
				if (GEDHelper.ObtenirIndicationChangementGedDocuments<EntitiesVisuel.ContratSaisieVisuel,ContratSaisieVisuelView>(_gedDocuments, value))
				{
					this._gedDocuments = value;
					// Flipping the flag, instead of setting it to true, makes every change produce
					// a new value. That way properties depending on ChangementGED, such as
					// VisibiliteAssociation, are re-evaluated each time.
					ChangementGED = !ChangementGED;
					RaisePropertyChanged("GedDocuments");
				}
			}
		}
		/// <summary>Documents joints au contrat</summary>
		public GedInteropEntityCollectionContainer Documents
		{
			// This is an alias of GedDocuments, so writing through it follows the same change
			// check and notification.
			get { return GedDocuments; }
			set { GedDocuments = value; }
		}
		/// <summary>
		/// Gère l'état de visibilité du bouton GED
		/// </summary>
		[DependOn(nameof(ChangementGED))]
		public Visibility VisibiliteAssociation => GedDocuments != null && GedDocuments.Items != null && GedDocuments.Items.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
		#endregion

		#region Propriétés

		/// <summary>
		/// Identifiant unique du contrat
		/// </summary>
		public Guid? Id { get { return GetValue(IdProperty); } set { SetValue(IdProperty, value); } }

		/// <summary>
		/// Indique si c'est une simulation d'un contrat
		/// </summary>
		public bool Simulation { get { return GetValue(SimulationProperty); } set { SetValue(SimulationProperty, value); } }

		/// <summary>
		/// Type de contrat : Bien financé ou non financé
		/// </summary>
		public EnumTypeContrat? TypeContrat { get { return GetValue(TypeContratProperty); } set { SetValue(TypeContratProperty, value); } }

		/// <summary>
		/// Organisme loueur liée au contrat
		/// </summary>
		public string OrganismeLoueur { get { return GetValue(OrganismeLoueurProperty); } set { SetValue(OrganismeLoueurProperty, value); } }

		/// <summary>
		/// Libellé du contrat
		/// </summary>
		public string Libelle { get { return GetValue(LibelleProperty); } set { SetValue(LibelleProperty, value); } }

		/// <summary>
		/// Montant HT du bien/(ou montant du bien) lors de l'acquisition par le loueur
		/// </summary>
		public decimal? MontantOrigine { get { return GetValue(MontantOrigineProperty); } set { SetValue(MontantOrigineProperty, value); } }

		/// <summary>
		/// TVA non récupérable sur le bien/(ou TVA totale sur bien) lors de l'acquisition par le loueur
		/// </summary>
		public bool TVANonRecuperable { get { return GetValue(TVANonRecuperableProperty); } set { SetValue(TVANonRecuperableProperty, value); } }

		/// <summary>
		/// Montant de la TVA ou TVA récupérable sur le bien lors de l'acquisition par le loueur
		/// </summary>
		public decimal? MontantTVA { get { return GetValue(MontantTVAProperty); } set { SetValue(MontantTVAProperty, value); } }

		/// <summary>
		/// Identifiant du compte auxiliaire incorporation (pour bien non financé)
		/// </summary>
		public Guid? CompteContratId { get { return GetValue(CompteContratIdProperty); } set { SetValue(CompteContratIdProperty, value); } }

		/// <summary>
		/// Type de bien associé au contrat
		/// </summary>
		public EnumTypeBienContrat TypeBien { get { return GetValue(TypeBienProperty); } set { SetValue(TypeBienProperty, value); } }

		/// <summary>
		/// Indique si le plafonnement de la déductibilité des loyers est saisi 
		/// </summary>
		public bool PlafonnementDeductabiliteLoyers { get { return GetValue(PlafonnementDeductabiliteLoyersProperty); } set { SetValue(PlafonnementDeductabiliteLoyersProperty, value); } }

		/// <summary>
		/// Numéro du contrat du loueur
		/// </summary>
		public string Numero { get { return GetValue(NumeroProperty); } set { SetValue(NumeroProperty, value); } }

		/// <summary>
		/// Date de réalisation du contrat
		/// </summary>
		public DateTime? DateRealisation { get { return GetValue(DateRealisationProperty); } set { SetValue(DateRealisationProperty, value); } }

		/// <summary>
		/// Numéro d'ordre du contrat de location
		/// </summary>
		public int? NumeroOrdre { get { return GetValue(NumeroOrdreProperty); } set { SetValue(NumeroOrdreProperty, value); } }

		/// <summary>
		/// Numéro du compte en banque du loueur 
		/// </summary>
		public string NumeroCompteBanque { get { return GetValue(NumeroCompteBanqueProperty); } set { SetValue(NumeroCompteBanqueProperty, value); } }

		/// <summary>
		/// Numéro du compte du fournisseur du bien
		/// </summary>
		public string NumeroCompteFournisseur { get { return GetValue(NumeroCompteFournisseurProperty); } set { SetValue(NumeroCompteFournisseurProperty, value); } }

		/// <summary>
		/// Identifiant du comptre comptable du fournisseur
		/// </summary>
		public Guid? CompteFournisseurId { get { return GetValue(CompteFournisseurIdProperty); } set { SetValue(CompteFournisseurIdProperty, value); } }

		/// <summary>
		/// Groupe du contrat
		/// </summary>
		public string Groupe { get { return GetValue(GroupeProperty); } set { SetValue(GroupeProperty, value); } }

		/// <summary>
		/// Périodicité des factures pour le contrat  : Mensuelle, Trimestrielle, Semestrielle, Annuelle.
		/// </summary>
		public EnumPeriodiciteContrat? Periodicite { get { return GetValue(PeriodiciteProperty); } set { SetValue(PeriodiciteProperty, value); } }

		/// <summary>
		/// Nombre de périodes/(ou durée) du contrat
		/// </summary>
		public int? NombrePeriodes { get { return GetValue(NombrePeriodesProperty); } set { SetValue(NombrePeriodesProperty, value); } }

		/// <summary>
		/// Date de la première facture de loyer
		/// </summary>
		public DateTime? DatePremiereFacture { get { return GetValue(DatePremiereFactureProperty); } set { SetValue(DatePremiereFactureProperty, value); } }

		/// <summary>
		/// Indique si l'amortissement prend l'ensemble de la 1ère échéance du contrat
		/// </summary>
		public bool AmortirEcheance1DureeTotale { get { return GetValue(AmortirEcheance1DureeTotaleProperty); } set { SetValue(AmortirEcheance1DureeTotaleProperty, value); } }

		/// <summary>
		/// Date de début de la première période du loyer
		/// </summary>
		public DateTime? DateDebutPremierePeriodeLoyer { get { return GetValue(DateDebutPremierePeriodeLoyerProperty); } set { SetValue(DateDebutPremierePeriodeLoyerProperty, value); } }

		/// <summary>
		/// Montant du rachat/(Prix de cession)
		/// </summary>
		public decimal? MontantRachat { get { return GetValue(MontantRachatProperty); } set { SetValue(MontantRachatProperty, value); } }

		/// <summary>
		/// Date de rachat du bien
		/// </summary>
		public DateTime? DateRachat { get { return GetValue(DateRachatProperty); } set { SetValue(DateRachatProperty, value); } }

		/// <summary>
		/// Date de résiliation du bien
		/// </summary>
		public DateTime? DateResiliation { get { return GetValue(DateResiliationProperty); } set { SetValue(DateResiliationProperty, value); } }

		/// <summary>
		/// Indique si la fin de periode correspond à la fin du mois
		/// </summary>
		public bool FinPeriodeFinMois { get { return GetValue(FinPeriodeFinMoisProperty); } set { SetValue(FinPeriodeFinMoisProperty, value); } }

		/// <summary>
		/// Commentaire associé au contrat
		/// </summary>
		public string Commentaire { get { return GetValue(CommentaireProperty); } set { SetValue(CommentaireProperty, value); } }

		/// <summary>
		/// Compte immobilisation sur lequel l'achat du bien a été passé 
		/// </summary>
		public string CompteImmobilisation { get { return GetValue(CompteImmobilisationProperty); } set { SetValue(CompteImmobilisationProperty, value); } }

		/// <summary>
		/// Date d'acquisition du bien par le loueur
		/// </summary>
		public DateTime? DateAcquisition { get { return GetValue(DateAcquisitionProperty); } set { SetValue(DateAcquisitionProperty, value); } }

		/// <summary>
		/// Indique si le bien n'est pas amortissable
		/// </summary>
		public bool EstNonAmortissable { get { return GetValue(EstNonAmortissableProperty); } set { SetValue(EstNonAmortissableProperty, value); } }

		/// <summary>
		/// Montant retenu par le loueur pour l'amortissement du bien
		/// </summary>
		public decimal? MontantAmortissement { get { return GetValue(MontantAmortissementProperty); } set { SetValue(MontantAmortissementProperty, value); } }

		/// <summary>
		/// Date de début de l'amortissement
		/// </summary>
		public DateTime? DateDebutAmortissement { get { return GetValue(DateDebutAmortissementProperty); } set { SetValue(DateDebutAmortissementProperty, value); } }

		/// <summary>
		/// Nombre d'années d'amortissement du bien
		/// </summary>
		public int? NombreAnneeAmortissement { get { return GetValue(NombreAnneeAmortissementProperty); } set { SetValue(NombreAnneeAmortissementProperty, value); } }

		#endregion
	}
}
