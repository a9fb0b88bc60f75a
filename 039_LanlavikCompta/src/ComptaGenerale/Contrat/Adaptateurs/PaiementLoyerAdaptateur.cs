namespace Lanlavik.Compta.ComptaGenerale.Contrat.Adaptateurs
{
	#region Namespaces

	using System;
	using System.Collections.Generic;
	using Lanlavik;
	using Lanlavik.ComponentModel;
	using Lanlavik.Windows;
	using Lanlavik.Data;
	using Lanlavik.Compta.Common;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
	
	using DataProviders;
	using PaiementLoyer.EntitiesVisuel;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
	using System.Linq;
	#endregion

    /// <summary>
    /// Carries the refresh kind with a data change notification. The value is set once in the
    /// constructor and cannot change afterwards.
    /// </summary>
    public class DataChangedEventArgs : EventArgs
    {
        private EnumDataLazyRefresh _enumData;

        public EnumDataLazyRefresh EnumData
        {
            get
            {
                return this._enumData;
            }
        }

        public DataChangedEventArgs(EnumDataLazyRefresh enumData)
        {
            this._enumData = enumData;
        }
    }

	/// <summary>
	/// Représente les paramètres du composant visuel d'échange avec le client pour le paiement d'un
	/// loyer associé à un contrat.
	/// </summary>
	public class PaiementLoyerAdaptateur : Adaptateur<PaiementLoyerAdaptateur>
	{
        #region Membres privés

		private Contrat _contratMetierCourant;

		#endregion

        #region Propriétés

		/// <summary>
		/// Permet d'accéder au contrat métier actuellement en cours de chargement par l'adaptateur
		/// </summary>
		/// <remarks>
		/// <para>
		/// Cette propriété est utilisée afin de pouvoir modifier le contrat métier qui a été utilisé de façon 
		/// interne par l'adaptateur pour obtenir l'objet visuel retourné de l'adaptateur, afin de pouvoir être utilisé 
		/// dans le moteur comptable pour générer les écritures comptables relatives au paiement de loyer du contrat
		/// </para>
		/// <para>
		/// Les propriétés de la classe Contrat qui peuvent être modifiées sont :
		/// <ul>
		/// <li>
		/// EcheanceContrat
		/// </li>
		/// <li>
		/// Numero
		/// </li>
		/// </ul>
		/// </para>
		/// </remarks>
		internal Contrat ContratMetierCourant
		{
			get
			{
				return _contratMetierCourant;
			}
		}

		/// <summary>
		/// Permet de savoir si le dossier comptable courant gère la TVA
		/// </summary>
		public bool DossierGereTVA
		{
			get
			{
				return 
					this.
					InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).GereTVA;
			}
		}

		/// <summary>
		/// Récupère le contexte d'entrée comptable courant
		/// </summary>
		public EntreeComptaUIContext ContexteEntreeCompta
		{
			get
			{
				return EntreeComptaUIContext.DefaultContext;
			}
		}

		private Dictionary<String, String> _dictionnaireComptesStandard;

		private Dictionary<String, String> DictionnaireComptesStandard
		{
			get { return _dictionnaireComptesStandard; }
			set { _dictionnaireComptesStandard = value; }
		}

        /// <summary>
        /// Récupère le code du dossier courant
        /// </summary>
        public string CodeDossier
        {
            get { return this.ContexteEntreeCompta.CodeDossier; }
        }
        /// <summary>
		/// Récupère l'id de l'entreprise comptable courante (le dossier).
		/// </summary>
		public Guid IdEntreprise
		{
			get
			{
				EntreeComptaUIContext objContexteEntreeCompta =
					EntreeComptaUIContext.DefaultContext;
				 
				return objContexteEntreeCompta.DossierId;
			}
		}
        /// <summary>
		/// Fournisseur de données sur les comptes contrats.
		/// </summary>
		/// <value>Fournisseur de données sur les comptes contrats.</value>
		public CompteContratDataProvider CompteContratDataProvider
		{
			get 
			{
				return 
					this.
					InstanceFor<CompteContratDataProvider>(CompteContratDataProvider.Description);
			}
		}
        /// <summary>
        /// Accès aux informations sur les TVA.
        /// </summary>
        /// <value>Fournisseur des TVA</value>
        public TVADataProvider TVADataProvider 
        { 
            get 
            {
                return 
                    this.
                    InstanceFor<TVADataProvider>(TVADataProvider.Description);
            } 
        }
        #endregion

        #region Méthodes privées

		/// <summary>
		/// Cette méthode permet de valoriser le contrat visuel à partir de son équivalent métier
		/// </summary>
		/// <param name="contratVisuel">Contrat visuel à valoriser</param>
		/// <param name="contratMetier">Contrat métier source pour la valorisation</param>
		/// <param name="contexte">Contexte pour accéder à certaines propriétés</param>
		private static void ValoriserVisuelAPartirMetier
			(ref ContratPaiementLoyerVisuel contratVisuel,
			 Contrat contratMetier, IObjectProvider contexte)
		{			
			if (contratMetier == null)
			{
				throw new ArgumentNullException("contratMetier");
			}

			if (contratMetier.Description == null)
			{
				throw new ArgumentException("contratMetier.Description = null", "contratMetier");
			}

			if(contratVisuel == null)
			{
				contratVisuel = new ContratPaiementLoyerVisuel();
			}

			// An empty business Id gets a new Guid on the visual object. The new Id does not match
			// any business entity, so saving an instalment found this way fails with "Echéance
			// métier non trouvée".
			if (!contratMetier.Id.Equals(Guid.Empty))
			{
				contratVisuel.Id = contratMetier.Id;
			}
			else
			{
				contratVisuel.Id = Guid.NewGuid();
			}

			contratVisuel.CompteContratId = contratMetier.Description.CompteContratId;
			contratVisuel.Libelle = contratMetier.Description.Libelle;
			contratVisuel.Numero = contratMetier.Description.Numero;
			contratVisuel.Exercice = contratMetier.Exercice;
			// The tax fields are filled only when the current file handles tax. Otherwise they
			// keep the defaults of a new visual contract, or the values already in one passed in.
			if (contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).GereTVA)
			{
				contratVisuel.TVANonRecuperable = contratMetier.Description.TVANonRecuperable.GetValueOrDefault();
				contratVisuel.TVACodeId = contratMetier.Description.TVAId;
			}
			contratVisuel.TypeBien = contratMetier.Description.TypeBienContrat;
		}

		/// <summary>
		/// Cette méthode permet de valoriser l'echeance contrat visuelle à partir de son 
		/// équivalent métier
		/// </summary>
		/// <param name="echeanceVisuel">Echeance visuelle à valoriser</param>
		/// <param name="echeanceMetier">Echeance métier source pour la valorisation</param>
		private void ValoriserVisuelAPartirMetier
			(ref EcheanceContratPaiementLoyerVisuel echeanceVisuel,
			 EcheanceContrat echeanceMetier)
		{
			if (echeanceMetier == null)
			{
				throw new ArgumentNullException("echeanceMetier");
			}

			if (echeanceMetier.EcheanceComptable == null)
			{
				throw new ArgumentException("echeanceMetier.EcheanceComptable = null", "echeanceMetier");
			}

			if(echeanceVisuel == null)
			{
				echeanceVisuel = new EcheanceContratPaiementLoyerVisuel();
			}

			if (!echeanceMetier.Id.Equals(Guid.Empty))
			{
				echeanceVisuel.Id = echeanceMetier.Id;
			}
			else
			{
				echeanceVisuel.Id = Guid.NewGuid();
			}

			echeanceVisuel.DateFacture = echeanceMetier.EcheanceComptable.DateFacture;
			echeanceVisuel.DateDebutPeriode = echeanceMetier.EcheanceComptable.DateDebutPeriode;
			echeanceVisuel.DateFinPeriode = echeanceMetier.EcheanceComptable.DateFinPeriode;
			// This cast assumes the stored rent is present. The other amounts default to 0 when
			// missing.
			echeanceVisuel.MontantLoyer = (decimal)echeanceMetier.EcheanceComptable.MontantLoyer;
			echeanceVisuel.MontantPrestationAnnexe = echeanceMetier.EcheanceComptable.MontantPrestationAnnexe ?? 0;
			// When the file does not handle tax, MontantTVA is null rather than 0, so the screen
			// can tell "no tax handling" apart from "zero tax".
			if (this.DossierGereTVA)
			{
				echeanceVisuel.MontantTVA = echeanceMetier.EcheanceComptable.MontantTVA ?? 0;
			}
			else
			{
				echeanceVisuel.MontantTVA = null;
			}
			echeanceVisuel.MontantAssurance = echeanceMetier.EcheanceComptable.MontantAssurance ?? 0;
			echeanceVisuel.StatutEcheanceContrat = echeanceMetier.EcheanceComptable.StatutEcheanceContrat;
		}

		/// <summary>
		/// Builds a new entry from the input entry's date, label and document number. The lines are
		/// rent, then insurance, then ancillary services. On a lookup failure it returns null, with
		/// br holding the cause.
		/// </summary>
		public InfoAlimentationEcriture GenererEcriture(InfoAlimentationEcriture ecritureEntree, SelectionPaiementLoyerVisuel selection, IObjectProvider contexte, ref BusinessResult br)
		{
			if (ecritureEntree == null)
			{
				throw new ArgumentNullException("ecritureEntree");
			}

			if (selection == null)
			{
				throw new ArgumentNullException("selection");
			}

			if (selection.Contrat == null)
			{
				throw new ArgumentException("selection.Contrat == null", "selection");

			}

			if (selection.Echeance == null)
			{
				throw new ArgumentException("selection.Echeance == null", "selection");
			}

			// Rent is the only required amount. Insurance and ancillary amounts may be missing.
			if (!selection.Echeance.MontantLoyer.HasValue)
			{
				throw new ArgumentException("Pas de montant de loyer", "selection");
			}

			EcheanceContratPaiementLoyerVisuel echeance = selection.Echeance;

			// The first movement of the incoming entry is taken as the tiers line, and its label
			// is copied onto every generated line. An incoming entry with an empty movement list
			// makes this indexer throw.
			InfoAlimentationMouvement tiersEntree = ecritureEntree.ListeInfoAlimentationMouvement[0];

			InfoAlimentationEcriture ecritureSortie = new InfoAlimentationEcriture();

			ecritureSortie.DateCreation = ecritureEntree.DateCreation;
			ecritureSortie.Libelle = ecritureEntree.Libelle;
			ecritureSortie.NumeroPiece = ecritureEntree.NumeroPiece;
			ecritureSortie.ListeInfoAlimentationMouvement = new List<InfoAlimentationMouvement>();


			// If the contract account cannot be loaded, null is returned and br holds the
			// provider's result. Callers must treat null as failure.
			CompteContrat compteContrat = this.CompteContratDataProvider.KeyToEntity(selection.Contrat.CompteContratId, out br);

			if (compteContrat == null || !br.IsSuccess)
			{
				return null;
			}

			// br is cleared here so the success test after each GetLibelleCompte call only sees
			// that call's result. GetLibelleCompte also always replaces br itself.
			br = null;

			// The tax code chosen on the contract wins. The code from the contract account's
			// characteristics is used only when the contract has none.
			Guid? idTVA = selection.Contrat.TVACodeId;

			if(idTVA == null)
			{
				idTVA = compteContrat.CaracteristiqueCompteContrat.IdTva;
			}

			InfoAlimentationMouvement ecrituretLoyer = new InfoAlimentationMouvement();
			ecrituretLoyer.Compte = compteContrat.CompteContratComptable;
			ecrituretLoyer.LibelleCompte = this.GetLibelleCompte(contexte, compteContrat.CompteContratComptable, ref br);
			if (!br.IsSuccess)
			{
				return null;
			}
			ecrituretLoyer.Libelle = tiersEntree.Libelle;
			ecrituretLoyer.Montant = echeance.MontantLoyer.Value;
			ecrituretLoyer.Numero = selection.Contrat.Numero;

			if (idTVA.HasValue) 
			{
				var dataResultTVA1 = this.TVADataProvider.ChargerTVA(this.IdEntreprise, idTVA.Value);

				// A failed or empty tax lookup is not an error. The rent line is then produced
				// with no tax code and no tax amount, and the entry is still returned.
				if (dataResultTVA1.IsSuccess && dataResultTVA1.Value != null)
				{
					ecrituretLoyer.CodeTVA = dataResultTVA1.Value.Code;

					// The rate is looked up at the document date of the selection, not the
					// instalment's invoice date, so an instalment posted after a rate change gets
					// the new rate.
					var dataResult = this.TVADataProvider.DonneTauxUniquePourCodeTVAADate(this.IdEntreprise, dataResultTVA1.Value.Id, selection.DatePiece);
					if (dataResult.IsSuccess)
					{
						if (dataResult.Value != null)
						{
							ecrituretLoyer.TauxTVA = dataResult.Value;

							// The tax amount is rounded to the file's number of decimals for
							// amounts. For example, rent 1000 at rate 20 gives 200; rent 333.33 at
							// rate 5.5 gives 18.33 when the file keeps two decimals.
							ecrituretLoyer.MontantTVA = ComptaGenerale.TVAs.CalculTVARules.CalculerMontantTVA(ecrituretLoyer.Montant, ecrituretLoyer.TauxTVA.Value, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);
						}
					}
				}
			}

			ecritureSortie.ListeInfoAlimentationMouvement.Add(ecrituretLoyer);

			if(echeance.MontantAssurance != null)
            {
				// Insurance and ancillary lines are added only for amounts above zero. Null, zero
				// or negative amounts produce no line, so the entry may hold the rent line alone.
				if(echeance.MontantAssurance > 0)
                {
					InfoAlimentationMouvement ecritureChgAssurance = new InfoAlimentationMouvement();
					ecritureChgAssurance.Compte = compteContrat.CompteChgeAssurance;
					ecritureChgAssurance.LibelleCompte = this.GetLibelleCompte(contexte, compteContrat.CompteChgeAssurance, ref br);
					if (!br.IsSuccess)
					{
						return null;
					}
					ecritureChgAssurance.Libelle = tiersEntree.Libelle;
					ecritureChgAssurance.Montant = echeance.MontantAssurance.Value;
					ecritureChgAssurance.Numero = selection.Contrat.Numero;
					// Insurance is always posted without tax, whatever the contract's tax settings
					// are.
					ecritureChgAssurance.CodeTVA = null;
					ecritureChgAssurance.MontantTVA = 0;

					ecritureSortie.ListeInfoAlimentationMouvement.Add(ecritureChgAssurance);
				}
            }

			if (echeance.MontantPrestationAnnexe != null)
			{
				if (echeance.MontantPrestationAnnexe > 0)
				{
					InfoAlimentationMouvement ecritureChgPrestation = new InfoAlimentationMouvement();
					ecritureChgPrestation.Compte = compteContrat.CompteChgePrestationAnnexe;
					ecritureChgPrestation.LibelleCompte = this.GetLibelleCompte(contexte, compteContrat.CompteChgePrestationAnnexe, ref br);
					if (!br.IsSuccess)
					{
						return null;
					}
					ecritureChgPrestation.Libelle = tiersEntree.Libelle;
					ecritureChgPrestation.Montant = echeance.MontantPrestationAnnexe.Value;
					ecritureChgPrestation.Numero = selection.Contrat.Numero;
					// Ancillary services reuse the tax code and rate found for the rent. They get
					// tax only when the rent line got both a code and a rate.
					ecritureChgPrestation.CodeTVA = ecrituretLoyer.CodeTVA;

					if (!EnumerableHelper.IsNullOrEmpty(ecritureChgPrestation.CodeTVA))
					{
						if (ecrituretLoyer.TauxTVA.HasValue)
						{
							ecritureChgPrestation.TauxTVA = ecrituretLoyer.TauxTVA.Value;

							ecritureChgPrestation.MontantTVA = ComptaGenerale.TVAs.CalculTVARules.CalculerMontantTVA(ecritureChgPrestation.Montant, ecritureChgPrestation.TauxTVA.Value, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);
						}
					}

					ecritureSortie.ListeInfoAlimentationMouvement.Add(ecritureChgPrestation);
				}
			}

			return ecritureSortie;
		}

		private static void ValoriserEntiteMetierAPartirEntiteVisuel(EcheanceContrat echeance, EcheanceContratPaiementLoyerVisuel echeanceVisuel)
		{
			if (echeance == null)
			{
				throw new ArgumentNullException("echeance");
			}

			if (echeanceVisuel == null)
			{
				throw new ArgumentNullException("echeanceVisuel");
			}

			ValoriserEntiteMetierAPartirEntiteVisuel(echeance.EcheanceComptable, echeanceVisuel);
		}

		private static void ValoriserEntiteMetierAPartirEntiteVisuel
			(MoteurComptable.Contrat.EcheanceContratComptable echeance, EcheanceContratPaiementLoyerVisuel echeanceVisuel)
		{
			if (echeance == null)
			{
				throw new ArgumentNullException("echeance");
			}

			if (echeanceVisuel == null)
			{
				throw new ArgumentNullException("echeanceVisuel");
			}

			echeance.StatutEcheanceContrat = echeanceVisuel.StatutEcheanceContrat;
		}

		#endregion
        #region Méthodes publiques
		public ContratPaiementLoyerVisuel ChargerContratParDefaut
			(Guid idExercice, string numeroContrat, string numeroCompteComptable, out BusinessResult br)
		{
			Contrat  contrat =
				ServiceModel.ServiceProviderHelper<IContratService>.Instance.
				ChargerContratSuivantNumeroCompteComptableIndividualise
				(IdEntreprise, idExercice, numeroContrat, numeroCompteComptable,
				 EnumCriteresEtendueContrat.ContratComplet, out br);
			// The current contract is replaced even when loading fails, so a failed load leaves it
			// null and later instalment calls throw InvalidOperationException.
			_contratMetierCourant = contrat;

			if (contrat != null)
			{
				ContratPaiementLoyerVisuel contratVisuel = null;
				ValoriserVisuelAPartirMetier(ref contratVisuel, contrat, this);
				return contratVisuel;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Cette méthode permet de charger le contrat à partir de son identifiant et de l'exercice
		/// </summary>
		/// <param name="idContrat">Identifiant du contrat à charger</param>
		/// <param name="idExercice">Identifiant de l'exercice où est situé le contrat</param>
		/// <param name="br">Contiendra potentiellement les erreurs associées au chargement du contrat</param>
		/// <returns>Le contrat visuel chargé, sinon null</returns>
		public ContratPaiementLoyerVisuel ChargerContrat
			(Guid idContrat, Guid idExercice, out BusinessResult br)
		{			
			Contrat contrat =
				ServiceModel.ServiceProviderHelper<IContratService>.Instance.
				ChargerContrat
				(idContrat, EnumCriteresEtendueContrat.ContratComplet,
				 EntreeComptaUIContext.DefaultContext.DossierId,
				 idExercice, out br);
			_contratMetierCourant = contrat;

			if (contrat != null)
			{
				ContratPaiementLoyerVisuel contratVisuel = null;
				ValoriserVisuelAPartirMetier(ref contratVisuel, contrat, this);
				return contratVisuel;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Cette méthode permet de retourner l'échéance correspondant à une date donnée.
		/// </summary>
		/// <param name="date">Daten lors de la recherche</param>
		/// <param name="br">Contiendra potentiellement les erreurs associées au chargement du contrat</param>
		/// <returns>L'échéance correspondant à la date si elle existe sinon null</returns>
		public EcheanceContratPaiementLoyerVisuel ChargerEcheanceParDefaut
			(DateTime date, out BusinessResult br)
		{
			if (ContratMetierCourant == null)
			{
				throw new InvalidOperationException
					("Le contrat n'a pas été chargé");
			}

			if (ContratMetierCourant.Echeancier == null)
			{
				throw new InvalidOperationException
					("L'échéancier n'a pas été chargé");
			}

			br = null;

			// Only instalments with the NonAbouti status are candidates, so an instalment already
			// settled is never returned for a date.
			EcheanceContrat echeance =
				EcheanceContratRules.RechercherEcheanceCorrespondantDate
				(ContratMetierCourant.Echeancier,
				 MoteurComptable.Contrat.EnumStatutEcheanceContrat.NonComptabilise, date);

			if (echeance != null)
			{
				EcheanceContratPaiementLoyerVisuel echeanceVisuel = null;
				ValoriserVisuelAPartirMetier(ref echeanceVisuel, echeance);
				return echeanceVisuel;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Cette méthode permet de retourner l'échéance ayant l'id passé en paramètre
		/// </summary>
		/// <param name="echeanceId">Id de l'échéance à rechercher</param>
		/// <param name="br">Business résult rempli avec les informations d'erreurs</param>
		/// <returns>L'échéance recherchée si elle est trouvée, sinon null</returns>
		public EcheanceContratPaiementLoyerVisuel ChargerEcheance
			(Guid echeanceId, out BusinessResult br)
		{
			if (ContratMetierCourant == null)
			{
				throw new InvalidOperationException
					("Le contrat n'a pas été chargé");
			}

			if (ContratMetierCourant.Echeancier == null)
			{
				throw new InvalidOperationException
					("L'échéancier n'a pas été chargé");
			}

			br = null;

			EcheanceContrat echeance =
				ContratMetierCourant.Echeancier.Where(e => e.Id.IsEqual(echeanceId)).FirstOrDefault();

			if (echeance != null)
			{
				EcheanceContratPaiementLoyerVisuel echeanceVisuel = null;
				ValoriserVisuelAPartirMetier(ref echeanceVisuel, echeance);
				return echeanceVisuel;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Permet de persister les informations relatives à l'échéance dans le dossier comptable
		/// </summary>
		/// <param name="echeanceVisuel">Echéance à sauvegarder</param>
		/// <param name="idExercice">Identifiant de l'exercice où est situé le contrat</param>
		/// <param name="br">Contiendra potentiellement les erreurs associées à la sauvegarde
		/// de l'échéance</param>
		public void EnregistrerEcheance
			(EcheanceContratPaiementLoyerVisuel echeanceVisuel, Guid idExercice, out BusinessResult br)
		{
			br = null;

			if (echeanceVisuel == null)
			{
				throw new ArgumentNullException("echeanceVisuel");
			}

			// The save works on a deep copy, so the loaded contract keeps its previous status if
			// saving fails. On success, however, the loaded contract is not refreshed, and it
			// still shows the old status until it is loaded again.
			Contrat contratAEnregistrer = ContratMetierCourant.DeepCopy();

			if (contratAEnregistrer.Echeancier == null)
			{
				throw new InvalidOperationException("contratAEnregistrer.Echeancier == null");
			}

			EcheanceContrat echeanceAEnregistrer = 
				contratAEnregistrer.Echeancier.FirstOrDefault(e => e.Id.IsEqual(echeanceVisuel.Id));

			if (echeanceAEnregistrer == null)
			{
				throw new InvalidOperationException("Echéance métier non trouvée");
			}

			// Only the status is copied back. Amounts and dates edited on the visual instalment
			// are not saved.
			ValoriserEntiteMetierAPartirEntiteVisuel(echeanceAEnregistrer, echeanceVisuel);
			// br is still null here, since nothing since the start of the method assigns it, so
			// the save call below always runs.
			if (br!=null && !br.IsSuccess)
			{
				return;
			}
			// The whole contract is saved with the full schedule scope, so every instalment in the
			// copy is written, not only the one changed.
			ServiceModel.ServiceProviderHelper<IContratService>.Instance.EnregistrerContrat
				(contratAEnregistrer, idExercice, EnumCriteresEtendueContrat.Echeancier, out br);
		}

        private String GetLibelleCompte(IObjectProvider contexte, String numeroCompte, ref BusinessResult br)
        {
            // Every call starts from a fresh BusinessResult, so an error from an earlier lookup
            // never carries into this one. The caller's br is replaced, not added to.
            br = new BusinessResult();
            string retVal = String.Empty;

            BusinessResult<Compte> dataResult1 = contexte.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParNumero(
                contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id,
                contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).ExerciceParDefaut.Id,
                numeroCompte);
            br.Merge(dataResult1);
            if (br.IsSuccess)
            {
                // The order is: the account's label for the default fiscal year, then the
                // reference account built to the file's account number length, then the standard
                // dictionary. A label that is null or empty at one level passes on to the next.
                if (dataResult1.Value != null && !dataResult1.Value.CompteInfosExercice.Libelle.IsNullOrEmpty())
                {
                    return dataResult1.Value.CompteInfosExercice.Libelle;

                }
                else
                {
                    var dataResult2 = contexte.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteEtalon(
                        contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id,
                        numeroCompte, false, (int)contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
                    br.Merge(dataResult2);
                    if (br.IsSuccess)
                    {
                        if (dataResult2.Value != null && !dataResult2.Value.Libelle.IsNullOrEmpty())
                        {
                            return dataResult2.Value.Libelle;
                        }
                        else
                        {
                            string comptePCG;
                            // The standard account dictionary is loaded at most once per adapter
                            // and reused by later calls. If loading reports an error, that error
                            // is merged into br, but the dictionary that came back is still
                            // stored.
                            if (DictionnaireComptesStandard == null)
                            {
                                BusinessResult brChargement;
                                Dictionary<String, String> dictionnaire;
                                CompteContratAdaptateur.ChargerListeRadicalContratStandard(contexte, out dictionnaire, out brChargement);
                                br.Merge(brChargement);
                                DictionnaireComptesStandard = dictionnaire;
                            }


                            // Lookup is by the full account number as given, so a number that
                            // differs from a dictionary key by length or padding falls through to
                            // the empty result.
                            if (DictionnaireComptesStandard.TryGetValue(numeroCompte, out comptePCG))
                            {
                                return comptePCG;
                            }
                        }
                    }
                }
            }
            // Returns the empty string when no label is found at any level. The empty string is
            // also returned when a lookup fails; in that case br carries the failure, so callers
            // must test br and not the text.
            return retVal;
        }
		#endregion
		
	}

}
