#region Namespaces
	using System;
	using System.Collections.Generic;
	using System.Globalization;
  using System.IO;
	using System.Linq;
	using System.Runtime.Serialization;
	using System.Windows;
	using Lanlavik.CFGIP.General.Tiers;
	using Lanlavik.Compta.Common;
	using Lanlavik.Compta.Common.Enumerations;
	using Lanlavik.Compta.Common.Interop;
	using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
	using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Listes;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
	using Lanlavik.Compta.ComptaGenerale.Periodes;
	using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
	using Lanlavik.ComponentModel;
	using Lanlavik.Data;
	using Lanlavik.Runtime.InteropServices.Serialization;
	using Lanlavik.ServiceModel;
	using Lanlavik.Windows;
	using Lanlavik.Windows.Controls;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Lookups;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
	using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
	using Dossier = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
	/// <summary>
	///  Reçoit les appels interop liés à la révision
	///  </summary>
	public partial class RevisionInteropServiceReceiver: CONativeObjectBase, IFournisseurUtilisateur
	{
		#region Méthodes

		#region Cycle

		/// <summary>
		/// Ouvre la lookup des cycles
		/// </summary>
		/// <param name="e"> argument contenant la serialize s'il y en a une d'instancié.</param>
		/// <returns>La liste des cycles sous forme de chaîne de caractères</returns>
		public string OuvrirListeCycle(CallBackEventArgs e)
		{
			BusinessResult br = new BusinessResult();
			string resultat = string.Empty;

			try
			{
				//recupere le parametre
				SoapFormater.DeserializeString(e.Arguments, out CycleListeInteropEntity entiteParam);
				this._lookupCycleListeInteropEntity = entiteParam;

				//lance la lookup
				LookupHelper helper = LookupHelper.CreateHelper();
				// Shared with the Initialize handler: the handler reads DossierId and PeriodeId
				// from this field while the lookup is being set up, so the field must be assigned
				// before Show is called. The finally block clears it again whatever the outcome.
				helper.KindId = "CO.Revisions.CycleProgTrvLookupKind";
				// The handler is added to the events of this helper only. It copies the dossier
				// and the period from the interop parameter into the lookup parameters.
				CycleProgTrvDepuisIdTechLookupModule.LookupEvents[helper].Initialize += this.RevisionInteropServiceReceiver_Initialize;
				helper.IsMultiSelection = entiteParam.EstMultiSelection;

				//Récupérer la liste des cycles triée par date d'affectation du premier programme de travail associé.
				BusinessResult<List<ProgTrvPerioBranche>> brListeCycleAssocieAPeriodeHorsSituation = ServiceProviderHelper<IRevisionService>.Instance.ChargerListeCycleProgTrvAssocieDossier(this._lookupCycleListeInteropEntity.DossierId, this._lookupCycleListeInteropEntity.PeriodeId);
				br.Merge(brListeCycleAssocieAPeriodeHorsSituation);

				if (br.IsSuccess && brListeCycleAssocieAPeriodeHorsSituation.Value != null)
				{
					// Sorts the list in place. The returned codes come from the loop over this
					// same list further down, so this order, and not the order in which the user
					// picked, sets the order of the returned string.
					RevisionsRules.TrierListeCycleDepuisListeProgTrvPerioBranche(brListeCycleAssocieAPeriodeHorsSituation.Value);

          // IdentifiantCycle holds display codes separated by ';', for example "C1;C3". Each code
          // that matches a cycle's CodeAffichage is preselected by its Id. Codes that match no
          // cycle are skipped without an error.
          if (!string.IsNullOrEmpty(entiteParam.IdentifiantCycle))
          {
            helper.SelectedKeys = new List<Guid?>();
            ProgTrvPerioBranche PTPBDeListeCycle;
            foreach (var cycle in entiteParam.IdentifiantCycle.Split(';'))
            {
              // The comparison is ordinal-insensitive only in the sense of the current culture,
              // and it is case-sensitive. The first cycle with an equal code wins.
              PTPBDeListeCycle = brListeCycleAssocieAPeriodeHorsSituation.Value.Find(c => string.Compare(c.CodeAffichage, cycle, StringComparison.CurrentCulture) == 0);
              if (PTPBDeListeCycle != null)
              {
                helper.SelectedKeys.Add(PTPBDeListeCycle.Id);
              }
            }
          }

					System.Collections.Generic.List<Guid?> listeIdBranche = helper.Show() as System.Collections.Generic.List<Guid?>;
					
					// An empty selection leaves resultat as an empty string, which the caller
					// receives as "nothing chosen".
					if (listeIdBranche != null && listeIdBranche.Count != 0)
					{
						//Lecture de la liste ordonnée par l'ordonnancement de la lookup
						string listeIdentifiantCycleRetour = string.Empty;

						//---Itération sur la liste retournée pour alimenter l'identifiant de cycle
						System.Collections.Generic.IEnumerable<ProgTrvPerioBranche> pTPBDeListeCycle = brListeCycleAssocieAPeriodeHorsSituation.Value;
						// Rebuilds a ';'-joined string of display codes in list order. For
						// example, picking the Ids of C3 and C1 from the sorted list [C1, C2, C3]
						// returns "C1;C3".
						foreach (ProgTrvPerioBranche cycle in pTPBDeListeCycle)
						{
							if (listeIdBranche.Contains(cycle.Id))
							{
								if (!string.IsNullOrEmpty(listeIdentifiantCycleRetour))
								{
									listeIdentifiantCycleRetour += ";";
								}
								listeIdentifiantCycleRetour += cycle.CodeAffichage;
							}
						}
						resultat = listeIdentifiantCycleRetour;
					}
				}
			}
			finally
			{
				// Clears the shared field even when the load or the lookup throws, so a later call
				// never reuses stale dossier or period values.
				this._lookupCycleListeInteropEntity = null;
			}

			// The BusinessResult is attached only when it holds violations. Otherwise
			// e.BusinessResult keeps whatever it had before this call.
			if (br.HasViolations())
			{
				e.BusinessResult = br;
			}

			return resultat;
		}

		/// <summary>
		/// Initialisation des paramètres pour les Listes Déroulantes de la Condition
		/// </summary>
		/// <param name="sender">Expéditeur</param>
		/// <param name="e">Arguments d'initialisation de la lookup</param>
		private void RevisionInteropServiceReceiver_Initialize(object sender, InitializeLookupModuleEventArgs<CycleRevisionLookupParams> e)
		{			
			// Relies on the field set in OuvrirListeCycle. It is only non-null while that method
			// is running.
			e.Params.DossierId = this._lookupCycleListeInteropEntity.DossierId;
			e.Params.PeriodeId = this._lookupCycleListeInteropEntity.PeriodeId;
		}
		#endregion

		/// <summary>
		/// Récupère les infos du taux de la TVA s'il y a une sélection sur la colonne TVA.
		/// </summary>
		/// <param name="e">Paramètres interop</param>
		/// <returns>La sérialisation des infos de la TVA, ou une chaîne vide si la TVA n'est pas trouvée.</returns>
		private string ChercherInfosTVARevision(CallBackEventArgs e)
		{
			BusinessResult brMerge = new BusinessResult();

			// With no arguments the method returns an empty string and an empty BusinessResult,
			// without any lookup.
			if (string.IsNullOrEmpty(e.Arguments))
			{
				e.BusinessResult = brMerge;
				return string.Empty;
			}

			SoapFormater.DeserializeString(e.Arguments, out InfosTvaClasseurInterop infosTVA);
			// The rate starts out flagged as not null. It is switched back to null when no TVA is
			// found or when no rate can be proposed.
			infosTVA.TauxTVA = new DecimalInteropNullable();
			infosTVA.TauxTVA.EstNull = false;

			BusinessResult<Dossier> brDossier = DossierDataProvider.ChargerDossierParCode(infosTVA.CodeDossier);
			brMerge.Merge(brDossier);

			if (brMerge.IsSuccess && brDossier.Value != null)
			{
				TVA tva = ObtenirTVA(brDossier.Value.Id, infosTVA.CodeTVA, brMerge);

				if (tva != null && !GuidHelper.IsNullOrEmpty(tva.Id))
				{
					FiltreExercice filtreExo = new FiltreExercice() { DossierId = brDossier.Value.Id };
					// DateReference is expected as eight digits with no separators, for example
					// "31122023". It becomes "31/12/2023" and is parsed with the current culture,
					// so the day/month order depends on that culture. A shorter string makes
					// Insert throw.
					DateTime dateExercice = Convert.ToDateTime(infosTVA.DateReference.Insert(2, "/").Insert(5, "/"), CultureInfo.CurrentCulture);

					BusinessResult<Exercice> brExercice = ExerciceDataProvider.ChargerExerciceParDate(filtreExo, dateExercice);
					brMerge.Merge(brExercice);

					if (brMerge.IsSuccess && brExercice.Value != null)
					{
						// The rate is only set when an exercice exists for the date. Without one,
						// TauxTVA stays not-null with its default value.
						ValoriserTauxTVA(infosTVA, tva, brExercice.Value, dateExercice);
					}

					// The account lookup runs even when the rate step failed, but only if the
					// exercice was loaded. The search is for the TVA exercice entry whose
					// ExerciceId matches that exercice.
					TVAExo tvaExo = brExercice.Value != null ? tva.ListeTvaExo.Find(p => GuidHelper.IsEqual(p.ExerciceId, brExercice.Value.Id)) : null;
					if (tvaExo != null)
					{
						BusinessResult<Compte> brCompte = CompteDataProvider.ChargerCompteParId(brDossier.Value.Id, brExercice.Value.Id, tvaExo.CompteId);
						brMerge.Merge(brCompte);
						if (brMerge.IsSuccess && brCompte.Value != null)
						{
							infosTVA.Compte = brCompte.Value.CompteInfosBase.Compte;
						}
					}

					e.BusinessResult = brMerge;

					// The serialized infos are returned only when a TVA was found. Every other
					// path returns an empty string.
					return SoapFormater.Serialize(infosTVA);
				}
				else
				{
					// This flag is set on an object that is never serialized, because the method
					// still returns an empty string below.
					infosTVA.TauxTVA.EstNull = true;
				}
			}

			e.BusinessResult = brMerge;

			return string.Empty;
		}

		/// <summary>
		/// Récupère les informations de la TVA
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="code">Code de la TVA</param>
		/// <param name="brMerge">BR pour consigner les violations</param>
		/// <returns>La TVA</returns>
		private TVA ObtenirTVA(Guid dossierId, string code, BusinessResult brMerge)
		{
			// An empty dossier Id or an empty code returns null without calling the provider and
			// without adding any violation.
			if (!GuidHelper.IsNullOrEmpty(dossierId) && !string.IsNullOrEmpty(code))
			{
				BusinessResult<TVA> brTVA = this.TVADataProvider.ChargerTVA(dossierId, code);
				// The violations are merged into the caller's result, so a failed load shows up
				// there even though this method returns null.
				BusinessResultHelperCompta.MergeViolations(brMerge, brTVA);
				
				if (BusinessResultHelperCompta.IsSuccess(brTVA) && brTVA.Value != null)
				{
					return brTVA.Value;
				}
			}
			return null;
		}

		/// <summary>
		/// Valoriser le taux de la TVA dans le tableur interop en params
		/// </summary>
		/// <param name="infoTVA">Infos de la TVA</param>
		/// <param name="tva">TVA</param>
		/// <param name="exercice">Exercice</param>
		/// <param name="dateExercice">Date qui permet de valoriser dans quel exercice la TVA est</param>
		private static void ValoriserTauxTVA(InfosTvaClasseurInterop infoTVA, TVA tva, Exercice exercice, DateTime dateExercice)
		{
			decimal? taux = null;

			// A free rate for the exercice takes priority. The rate of the TVA's rate type at the
			// given date is used only when no free rate exists.
			taux = TypeTauxTVARules.ProposerTauxLibre(tva, exercice.Id);
			   
			if (!taux.HasValue)
			{
				taux = TypeTauxTVARules.ProposerValeurTauxTVA(tva.TypeTauxTVA, dateExercice);
			}

			if(taux.HasValue)
			{
				infoTVA.TauxTVA.Valeur = taux.Value;
			}
			else
			{
				infoTVA.TauxTVA.EstNull = true;
			}		
		}
#region Classeur vides
		/// <summary>
		/// Charge les informations pour faire marcher les menus impression et tout le reste du classeur dans l'interop. A n'utiliser que pour un classeur vide
		/// </summary>
		/// <param name="e">arguments du call back</param>
		/// <returns>Serialization des infos</returns>
		private string ChargerInfosImpressionClasseur(CallBackEventArgs e)
		{
			BusinessResult br = new BusinessResult();
			if (string.IsNullOrEmpty(e.Arguments))
			{
				e.BusinessResult = br;
				return string.Empty;
			}
			
			//param
			SoapFormater.DeserializeString(e.Arguments, out InfosImpressionClasseurInterop param);
			// Both the dossier Id and the period Id are required. If either is missing, the method
			// returns an empty string.
			if (!GuidHelper.IsNullOrEmpty(param.DossierId) && !GuidHelper.IsNullOrEmpty(param.PeriodeId))
			{
				//on récupère le dossier de test
				bool estTest = false;
				var dataProviderDossier = this.ContexteInstance.InstanceFor<DossierDataProvider>(DossierDataProvider.Description);
				var brDossier = dataProviderDossier.ChargerDossierCourant(param.DossierId);
				br.Merge(brDossier);

				if (br.IsSuccess && brDossier.Value != null)
				{
					// Reads the company's dossier to find the test flag. The out parameter
					// replaces br, so the violations from the first load are dropped from br from
					// here on.
					var dossier = ServiceProviderHelper<Lanlavik.CFGIP.General.Tiers.IDossierService>.Instance.LireDossier(brDossier.Value.DossierEntreprise.EntrepriseId, out br);
					if (br.IsSuccess && dossier != null)
					{
						// A missing test flag counts as a non-test dossier.
						estTest = dossier.Entreprise.Description.InformationsComptables.EstDossierDeTest.GetValueOrDefault();
					}
				}

				//on appelle le service streaming
				EntetePiedPageParameterStreaming p = new EntetePiedPageParameterStreaming() { DomaineId = param.DomaineId, DossierId = param.DossierId, PeriodeId = param.PeriodeId, EstDossierTest = estTest };
				System.Collections.Generic.Dictionary<string, InfoVersionFeuilTrvTableur> dicoClasseurVide = null;
				IParamFeuilTrvStreamingService proxyService = ServiceProviderHelper<IParamFeuilTrvStreamingService>.Instance;
				try
				{
					using (var stream = proxyService.ChargerEnteteEtPiedPageImpressionClasseur(p))
					{
						//gestion de retour du BR avec propagation d'erreur
						br.Merge(stream.Br);
						// Starts from an empty dictionary so that a failed stream leaves it empty
						// rather than null. An empty dictionary then leads to the empty-string
						// return.
						dicoClasseurVide = new System.Collections.Generic.Dictionary<string, InfoVersionFeuilTrvTableur>();
						if (br.IsSuccess)
						{
							var dataContract = new DataContractSerializer(typeof(System.Collections.Generic.Dictionary<string, InfoVersionFeuilTrvTableur>));
							dicoClasseurVide = (System.Collections.Generic.Dictionary<string, InfoVersionFeuilTrvTableur>)dataContract.ReadObject(stream.Stream);
						}
					}
				}
				finally
				{
					// Frees the streaming proxy even if reading or deserializing the stream
					// throws.
					ServiceStreamingHelper.LibererServiceStreaming(proxyService);
				}

				//Si ok on reconstruit les infos 
				if (!EnumerableHelper.IsNullOrEmpty(dicoClasseurVide))
				{
					InfoVersionFeuilTrvTableur valeurEntete;
					if (dicoClasseurVide.TryGetValue(Entete, out valeurEntete))
					{
						param.ClasseurEntete = Convert.ToBase64String(dicoClasseurVide[Entete].Tableur);
						param.DictionnairesEntete = new StringInteropCollectionContainer();
						param.DictionnairesEntete.Items = new List<StringInterop>();
						foreach (string item in valeurEntete.ListeDico)
						{
							param.DictionnairesEntete.Items.Add(new StringInterop() { Valeur = item });
						}
					}

					InfoVersionFeuilTrvTableur valeurPiedPage;
					if (dicoClasseurVide.TryGetValue(PiedPage, out valeurPiedPage))
					{
						param.ClasseurPiedPage = Convert.ToBase64String(dicoClasseurVide[PiedPage].Tableur);
						param.DictionnairesPiedPage = new StringInteropCollectionContainer();
						param.DictionnairesPiedPage.Items = new List<StringInterop>();
						foreach (string item in valeurPiedPage.ListeDico)
						{
							param.DictionnairesPiedPage.Items.Add(new StringInterop() { Valeur = item });
						}
					}
					e.BusinessResult = br;
					return SoapFormater.Serialize(param);
				}
			}
			e.BusinessResult = br;
			return string.Empty;
		}
		#endregion Classeur vides

		/// <summary>
		/// Récupère le code du programme de travail associé au dossier et à la période de l'exercice transmis
		/// </summary>
		/// <param name="e">Paramètres interop</param>
		/// <returns>La sérialisation du code du programme de travail, ou une chaîne vide</returns>
		private string VerifierAssociationRevisionPeriode(CallBackEventArgs e)
		{
			BusinessResult br = new BusinessResult();
			if (string.IsNullOrEmpty(e.Arguments))
			{
				e.BusinessResult = br;
				return string.Empty;
			}
			
			SoapFormater.DeserializeString(e.Arguments, out InfosAssociationPeriodeInterop infosAssociationPeriode);

			BusinessResult<Dossier> brDossier = DossierDataProvider.ChargerDossierParCode(infosAssociationPeriode.CodeDossier);
			br.Merge(brDossier);

			if (br.IsSuccess && brDossier.Value != null)
			{
				bool avecExercice = false;
				Guid periodeId = Guid.Empty;

				// A CodeExercice of zero means no exercice. The service is then called with an
				// empty period Id and avecExercice set to false.
				if (infosAssociationPeriode.CodeExercice != 0)
				{
					avecExercice = true;
					
					// CodeExercice is cast to int. Values outside the int range would not map to a
					// real code.
					BusinessResult<Exercice> brExercice = ExerciceDataProvider.ChargerExerciceParCode(brDossier.Value.Id, (int)infosAssociationPeriode.CodeExercice);
					br.Merge(brExercice);

					if (br.IsSuccess && brExercice.Value != null)
					{
						BusinessResult<Periode> brPeriode = PeriodeDataProvider.ChargerPeriodeExerciceHorsSituation(brDossier.Value.Id, brExercice.Value.Id);
						br.Merge(brPeriode);

						if (br.IsSuccess && brPeriode.Value != null)
						{
							periodeId = brPeriode.Value.Id;
						}
					}
				}

				// Called even when the exercice or the period could not be loaded. In that case
				// periodeId stays empty while avecExercice is true.
				BusinessResult<string> brCodeProgTrvPerio = ServiceProviderHelper<IRevisionService>.Instance.ChargerCodeProgTrvPerio(brDossier.Value.Id, periodeId, avecExercice);
				br.Merge(brCodeProgTrvPerio);

				if (br.IsSuccess && !string.IsNullOrEmpty(brCodeProgTrvPerio.Value))
				{
					e.BusinessResult = br;
					return SoapFormater.Serialize(brCodeProgTrvPerio.Value);		
				}
			}
			
			e.BusinessResult = br;
			return string.Empty;
		}
#region Remplissage tableur
		/// <summary>
		/// Permet de récupérer le blob du classeur pour le remplir dans Delphi
		/// </summary>
		/// <param name="e">Paramètres interop</param>
		/// <returns>La chaîne du classeur</returns>
		private static string ChargerBlobClasseur(CallBackEventArgs e)
		{
			// Unlike the other handlers, this one leaves e.BusinessResult untouched on empty
			// arguments.
			if (string.IsNullOrEmpty(e.Arguments))
			{
				return string.Empty;
			}

			string blobClasseur = null;
			BusinessResult br = new BusinessResult();

			SoapFormater.DeserializeString(e.Arguments, out ProgTrvFiltreClasseur filtre);

			//On calcule si on travail sur un dossier de test ou non
			bool estUnDossierTest = EvaluerEstDossierEnTest(filtre.DossierId, out BusinessResult brDelphi);
			br.Merge(brDelphi);

			if (br.IsSuccess)
			{
				//charger le FT
				//cas S1
				BusinessResult<ProgTrvPerioBrancheFeuilTrv> brPTPBFeuilTrv = ChargerFeuilTrv(filtre.DossierId, filtre.PeriodeId, filtre.BrancheId, NiveauContenuFeuilTrvDossier.Complet);
				br.Merge(brPTPBFeuilTrv);
				if (br.IsSuccess && brPTPBFeuilTrv.Value != null && brPTPBFeuilTrv.Value.Tableur != null && brPTPBFeuilTrv.Value.Tableur.Tableur != null)
				{
					blobClasseur = Convert.ToBase64String(brPTPBFeuilTrv.Value.Tableur.Tableur);
				}

				//Cas S2
				if (br.IsSuccess && brPTPBFeuilTrv.Value != null && string.IsNullOrEmpty(blobClasseur) && !GuidHelper.IsNullOrEmpty(brPTPBFeuilTrv.Value.IdFonctionnelFeuilTrv))
				{
					BusinessResult<FeuilleTravail> brPDBFTDernVersion = ChargerVersionFeuilTrv(filtre.PerimetreProgTrvId, filtre.FeuilleTrvIdFonctionnel, estUnDossierTest);
					br.Merge(brPDBFTDernVersion);

					// Si succès on remplit le tableur
					if (br.IsSuccess && brPDBFTDernVersion.Value != null && brPDBFTDernVersion.Value.ListeVersion != null && brPDBFTDernVersion.Value.ListeVersion.HasElement() && brPDBFTDernVersion.Value.ListeVersion[0].InfoTableur != null && brPDBFTDernVersion.Value.ListeVersion[0].InfoTableur.Tableur != null)
					{
						blobClasseur = Convert.ToBase64String(brPDBFTDernVersion.Value.ListeVersion[0].InfoTableur.Tableur);
					}
				}
			}

			e.BusinessResult = br;
			// Returns null rather than an empty string when neither case produces a workbook.
			return blobClasseur;
		}
			
		/// <summary>
		/// Charger le FT
		/// </summary>
		/// <param name="dossierId">Dossier Id</param>
		/// <param name="periodeId">Période id</param>
		/// <param name="brancheId">Branche Id</param>
		/// <param name="niveauContenurFT">Contenu à récupérer</param>
		/// <returns>Dernière version du FT</returns>
		private static BusinessResult<ProgTrvPerioBrancheFeuilTrv> ChargerFeuilTrv(Guid dossierId, Guid periodeId, Guid brancheId, NiveauContenuFeuilTrvDossier niveauContenurFT)
		{
			BusinessResult<ProgTrvPerioBrancheFeuilTrv> brPTPBFeuilTrv = new BusinessResult<ProgTrvPerioBrancheFeuilTrv>();
			var parametresStreaming = new ProgTrvPerioBrancheStreamParameter()
			{
				DossierId = dossierId,
				PeriodeId = periodeId,
				BrancheId = brancheId,
				NiveauContenuFeuilTrvDossier = niveauContenurFT
			};

			IRevisionStreamingService proxyService = ServiceProviderHelper<IRevisionStreamingService>.Instance;
			try
			{
				using (var stream = proxyService.ChargerProgTrvPerioBrancheFeuilTrv(parametresStreaming))
				{
					//gestion de retour du BR avec propagation d'erreur
					brPTPBFeuilTrv.Merge(stream.Br);

					if (brPTPBFeuilTrv.IsSuccess)
					{
						var dataContract = new DataContractSerializer(typeof(ProgTrvPerioBrancheFeuilTrv));
						brPTPBFeuilTrv.Value = (ProgTrvPerioBrancheFeuilTrv)dataContract.ReadObject(stream.Stream);
					}
				}
				// The return inside the try block still runs the finally block, so the proxy is
				// always freed.
				return brPTPBFeuilTrv;
			}
			finally
			{
				ServiceStreamingHelper.LibererServiceStreaming(proxyService);
			}
		}

		/// <summary>
		/// Retourne la dernière version d'un FT
		/// </summary>
		/// <param name="perimetreId">Périmètre Id</param>
		/// <param name="idFonctionnelFeuilTrv">Identifiant fonctionnel du FT</param>
		/// <param name="estDossierTest">Dossier de test Oui/Non</param>
		/// <returns>Dernière version du FT</returns>
		private static BusinessResult<FeuilleTravail> ChargerVersionFeuilTrv(Guid perimetreId, Guid idFonctionnelFeuilTrv, bool estDossierTest)
		{
			BusinessResult<FeuilleTravail> returnVal = new BusinessResult<FeuilleTravail>();
			var parametresStreamingPerimetre = new ParamFeuilTrvStreamingParametre()
			{
				PerimetreProgTrvId = perimetreId,
				FeuilTrvIdFonctionnel = idFonctionnelFeuilTrv,
				EstDossierTest = estDossierTest
			};

			IParamFeuilTrvStreamingService proxyService = ServiceProviderHelper<IParamFeuilTrvStreamingService>.Instance;
			try
			{
				using (var stream = proxyService.ChargerVersionFeuilTrvDepuisIdFonctionnel(parametresStreamingPerimetre))
				{
					returnVal.Merge(stream.Br);
					if (returnVal.IsSuccess)
					{
						// deserializer
						var dataContract = new DataContractSerializer(typeof(FeuilleTravail));
						returnVal.Value = (FeuilleTravail)dataContract.ReadObject(stream.Stream);
					}
				}
			}
			finally
			{
				ServiceStreamingHelper.LibererServiceStreaming(proxyService);
			}
			return returnVal;
		}

		/// <summary>
		/// Récupérer l'état du classeur de période pour la branche transmise récupéré dans le FT de la période précédente.
		/// </summary>
		/// <param name="e">argument contenant la serialize.</param>
		/// <returns>l'état du classeur de période pour la branche récupéré dans le FT de la période précédente ou rien si pb</returns>
		private static string ChargerInfosClasseurPMoins1(CallBackEventArgs e)
		{
			BusinessResult br = new BusinessResult();
			if (string.IsNullOrEmpty(e.Arguments))
			{
				e.BusinessResult = br;
				return string.Empty;
			}
			
			//recupere le parametre
			SoapFormater.DeserializeString(e.Arguments, out InfosClasseurDossierInterop param);

			//si les infos passées en paramètre sont ok
			if (param.InfoPeriode != null && !GuidHelper.IsNullOrEmpty(param.InfoPeriode.PeriodePMoins1Id) && !string.IsNullOrEmpty(param.IdFonctionnelBranche))
			{
				//récupérer la dernière version du FT de la périodeP-1, si succès
				BusinessResult<ProgTrvPerio> brPtpPMoins1 = ChargerProgTrvPerio(param.DossierId, param.InfoPeriode.PeriodePMoins1Id, NiveauContenuFeuilTrvDossier.SpecifiqueMAJProgTrv);
				br.Merge(brPtpPMoins1);
				if (br.IsSuccess && brPtpPMoins1.Value != null)
				{
					//Chercher la branche avec l'identifiant fonctionnel de la branche transmise.
					BusinessResult<ProgTrvPerioBranche> brProgTrvPerioBranchePMoins1 =  ServiceProviderHelper<IRevisionService>.Instance.ChargerProgTrvPerioBranchePMoins1(param.DossierId, param.InfoPeriode.PeriodePId, param.InfoPeriode.PeriodePMoins1Id,  new Guid(param.IdFonctionnelBranche));
					br.Merge(brProgTrvPerioBranchePMoins1);
					// Only a workbook branch whose working sheet is of the free type is handled.
					// Any other type yields an empty string.
					if (brProgTrvPerioBranchePMoins1.IsSuccess && brProgTrvPerioBranchePMoins1.Value != null && brProgTrvPerioBranchePMoins1.Value.TypeBranche == ProgTrvBrancheType.Classeur && brProgTrvPerioBranchePMoins1.Value.FeuilTrv != null && brProgTrvPerioBranchePMoins1.Value.FeuilTrv.TypeFeuille ==  TypeFeuilTrv.Libre)
					{
						//on récupère l'identifiant de classeur de la branche précédente pour lui donner la valeur donnée par l'utilisateur dans l'écran MAJ du dossier-controle.
						string identifiantBranche = string.Empty;
						// Looks up, in the previous program, the branch whose functional Id equals
						// the cycle's functional Id, and takes its display code. If there is none,
						// the identifier stays empty.
						var branchePrecedente = DonnerBranche(brPtpPMoins1.Value.ListeBranche, brProgTrvPerioBranchePMoins1.Value.IdFonctionnelCycle.GetValueOrDefault());

						if (branchePrecedente != null)
						{
							identifiantBranche = branchePrecedente.CodeAffichage;
						}

						//Transformation au format d'affichage
						DossierControleBrancheUI brancheUI = ProgTrvBrancheUITransformation.ProgTrvPerioBrancheVersDossierControleBrancheUI(brProgTrvPerioBranchePMoins1.Value);

						if (brancheUI != null)
						{
							string blobClasseur = string.Empty;
							if (brancheUI.FeuilTrv.Tableur != null)
							{
								if (brancheUI.FeuilTrv.Tableur.Tableur == null)
								{
									// A workbook entry with no bytes means the previous period's
									// sheet cannot be read. A warning is shown and null is
									// returned, without setting e.BusinessResult.
									DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.MsgAccesFTNMoins1Impossible"));
                  return null;
								}
								blobClasseur = Convert.ToBase64String(brancheUI.FeuilTrv.Tableur.Tableur);
							}

							string commentaireGenere = string.Empty;
							//Récupérer le premier commentaire généré en fonction
							if (brProgTrvPerioBranchePMoins1.Value != null && brProgTrvPerioBranchePMoins1.Value.Reponse != null && brProgTrvPerioBranchePMoins1.Value.Reponse.ListeCommentaire != null && brProgTrvPerioBranchePMoins1.Value.Reponse.ListeCommentaire.HasElement())
							{
								// Which comment is taken as the first depends on whether the
								// application runs in ATC mode.
								commentaireGenere = ConsultationDossierControlUIRules.ObtenirPremierCommentaireEnFonctionContrat(brProgTrvPerioBranchePMoins1.Value.Reponse.ListeCommentaire, ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.ModeATC);
							}

							//Mettre à jour l'infoPériode pour transmettre l'identifiant de la période -1, les dates des périodes.
							param.InfoPeriode.PeriodePId = param.InfoPeriode.PeriodePMoins1Id;
							param.InfoPeriode.DateDebutP = param.InfoPeriode.DateDebutPMoins1;
							param.InfoPeriode.DateFinP = param.InfoPeriode.DateFinPMoins1;

							FeuilleTravail feuilTrv = null;

							param = ConsultationDossierControlUIRules.ValoriserInfosClasseurDossierInterop(brancheUI, blobClasseur, param.InfoPeriode,  identifiantBranche, commentaireGenere, feuilTrv, false, param.EstActifGenereEcriAuto);

							e.BusinessResult = br;
							return SoapFormater.Serialize(param);
						}
					}
				}
			}

			e.BusinessResult = br;
			return string.Empty;
		}

		/// <summary>
		/// Donner la branche dans la liste des branches dont l'idFonctionnel correspond à celui fourni.
		/// </summary>
		/// <param name="listeBranche">Liste dans laquelle chercher la branche</param>
		/// <param name="idFonctionnelBranche">Id fonctionnel de la branche recherchée</param>
		/// <returns>Branche cherchée</returns>
		private static ProgTrvPerioBranche DonnerBranche(List<ProgTrvPerioBranche> listeBranche, Guid idFonctionnelBranche)
		{
			ProgTrvPerioBranche brancheTrouvee = null;

			if (listeBranche != null && listeBranche.HasElement())
			{
				// Returns the first match, or null when the list is null or empty or when nothing
				// matches.
				brancheTrouvee = listeBranche.Where(brancheDeLaListe => GuidHelper.IsEqual(idFonctionnelBranche, brancheDeLaListe.IdFonctionnel)).FirstOrDefault();
			}

			return brancheTrouvee;
		}

		/// <summary>
		/// Evaluer si le dossier est un dossier de test
		/// </summary>
		/// <param name="dossierId">Dossier Id</param>
		/// <param name="brDelphi">BR</param>
		/// <returns>Est un dossier de test Oui/Non</returns>
		private static bool EvaluerEstDossierEnTest(Guid dossierId, out BusinessResult brDelphi)
		{
			bool retour = false;

			//On calcule si on travail sur un dossier de test ou non
			var dossier = ServiceProviderHelper<Lanlavik.CFGIP.General.Tiers.IDossierService>.Instance.LireDossier(dossierId, out brDelphi);
			
			if (brDelphi.IsSuccess && dossier != null)
			{
				// A missing test flag counts as false, and so does a failed read, whose violations
				// are returned through brDelphi.
				retour = dossier.Entreprise.Description.InformationsComptables.EstDossierDeTest.GetValueOrDefault();
			}

			return retour;
		}
		#endregion Remplissage tableur

#region Commandes Classeur
		/// <summary>
		/// Traite le click sur la commande du cdp des dictionnaires
		/// </summary>
		/// <param name="e">sérialization des paramètres</param>
		private static void ExecuterCommandeAfficherSaisieDicos(CallBackEventArgs e)
		{
			BusinessResult br = new BusinessResult();

			string param = e.Arguments;
			List<string> listeInit = new System.Collections.Generic.List<string>();
			System.Collections.Generic.List<string> listeTriee = new List<string>();

			if (EnumerableHelper.IsNullOrEmpty(param))
			{
				e.BusinessResult = br;
				return;
			}

			SoapFormater.DeserializeString(param, out StringInteropCollectionContainer dicos);

			// The dictionary names are gathered in the order they were received. They are not
			// sorted.
			listeInit = new List<string>();
			if (dicos.Items != null)
			{
				foreach (StringInterop item in dicos.Items)
				{
					listeInit.Add(item.Valeur);
				}
			}

			if (UIFormProxy<DictionnairesACalculerFormProxy>.Instance.OuvrirDictionnairesACalculer(listeInit, out listeTriee, Lanlavik.Rights.RightType.Update, false) == DialogResult.OK)
			{
				// The returned list is sorted before the comparison, while the initial list is
				// not. An unsorted initial list can therefore count as changed even when the same
				// names come back.
				listeTriee.Sort();
				// e.Result is set only when the list differs. The caller gets no result when the
				// list is unchanged or the dialog is cancelled.
				if (!listeTriee.SequenceEqual(listeInit))
				{
					dicos.Items = new List<StringInterop>();
					if (listeTriee != null)
					{
						foreach (string item in listeTriee)
						{
							dicos.Items.Add(new StringInterop() { Valeur = item });
						}

						e.Result = SoapFormater.Serialize(dicos);
					}
				}
			}
			e.BusinessResult = br;
			return;
		}
		#endregion Commandes Classeur
		#endregion
	}
}
