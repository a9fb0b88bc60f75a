/*
 * Refreshes the work sheet attached to the selected branch of the control file and computes the
 * rights that show or hide its screens. ActualiserFeuilTrv is the entry point: it fetches the
 * branch's sheet info and decides whether to warn or refresh. A refresh loads the latest sheet
 * version through a streaming service, copies version 0 into the branch view with
 * MAJFeuilleTravail, and saves the branch back through a second streaming service. The loaded
 * sheet is kept in _paramFeuilTrv, and EstActualisationAutorisee reads it on later calls. The
 * right properties return Update or Hidden from the current branch type, sheet type, visa states
 * and parent visas, and their DependOn attributes name the properties they are re-evaluated from.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.CFGIP.General.Tiers;
using System.IO;
using Lanlavik.CFGIP.General.Contracts;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
	/// <summary>
	/// Classe permettant la consultation d'un Dossier de controle
	/// </summary>
	public partial class ConsultationDossierControleModule : CFGIPListAvecFiltreModule<DossierControleBrancheUI, DossierControleBrancheUIView, CriteresDossierControle, CriteresDossierControleView >, 
		IPerioBrancheManager<DossierControleBrancheUI>, IFournisseurUtilisateur, IInfoBrancheConsultation, IFournisseurCommentairesCompteUI, INotificationModule,
		IContexteInitialiseur<ContexteInformationRevision>, IVueModule
	{
		#region Membres supplémentaires partiels prévus par le concepteur MWC pour ce type
		/// <summary>
		/// Created on first access and cached in _fournFiltreEvolueCptaManager, so every later
		/// access returns the same instance.
		/// </summary>
		private FournFiltreEvolueCptaManager FournFiltreEvolueCptaManager
		{
			get
			{
				if (_fournFiltreEvolueCptaManager == null)
				{
					_fournFiltreEvolueCptaManager = new FournFiltreEvolueCptaManager();
				}
				return _fournFiltreEvolueCptaManager;
			}
		}
		
		/// <summary>
		/// Same lazy creation and caching; the module is passed for both constructor arguments.
		/// </summary>
		private FournisseurValDicoManager FournisseurValDicoManager
		{
			get
			{
				if (_fournisseurValDicoManager == null)
				{
					_fournisseurValDicoManager = new FournisseurValDicoManager(this, this);
				}
				return _fournisseurValDicoManager;
			}
		}
		
		/// <summary>
		/// Same lazy creation and caching, built once with this module.
		/// </summary>
		private FournisseurDictionnaireManager FournisseurDictionnaireManager
		{
			get
			{
				if (_fournisseurDictionnaireManager == null)
				{
					_fournisseurDictionnaireManager = new FournisseurDictionnaireManager(this);
				}
				return _fournisseurDictionnaireManager;
			}
		}
		
		/// <summary>
		/// Returns whether the sheet may be displayed. The result starts true and only becomes
		/// false after a warning dialog. Branches that are not simple work sheets, and sheets
		/// without a functional id, return true with no service call. Example: closed period,
		/// spreadsheet sheet whose Tableur view exists but holds no content gives a warning and
		/// false. A closed-period spreadsheet that already has content returns true and is not
		/// refreshed.
		/// </summary>
		private Boolean ActualiserFeuilTrv(bool estActualisationUtilisateur, bool estActuPourDuplicationFeuilTrv)
		{
			Boolean estFTAffichable = true;
			
			// The wait cursor is turned off in the finally block, so it is cleared even when a
			// service call or dialog throws.
			Lanlavik.Wait.EnableWaitStatus();
			try
			{
				// Results are merged into br so CheckBusinessResult judges the outcome of the info
				// request.
				BusinessResult<FeuilleTravail> br = new BusinessResult<FeuilleTravail>();
				// On est sur une branche feuille de travail
				if(CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.BrancheType == ProgTrvBrancheType.FeuilleTravailSimple)
				{
					// The sheet info is looked up by the branch's technical id; its functional id
					// is what later identifies the version to load.
					BusinessResult<ProgTrvPerioBrancheFeuilTrv> feuilTrv = ObtenirInfosFeuilTrv(CurrentItems.CurrentItem.IdTechnique);
					
					br.Merge(feuilTrv);
					// Nothing further happens when the business result carries errors.
					bool estResultatValide = CheckBusinessResult(br);
					
					// si FT ne possède pas d'idFonctionnel, il n'y a rien a afficher
					if (estResultatValide && ! GuidHelper.IsNullOrEmpty(feuilTrv.Value.IdFonctionnelFeuilTrv))
					{
						// In a closed period a spreadsheet sheet is never refreshed. The only
						// possible action is the warning for one that has no content yet.
						if(EstPeriodeCloturee && CurrentItems.CurrentItem.FeuilTrv.TypeFeuille == TypeFeuilTrv.Tableur)
						{
							// Ne s'ouvre que 1 fois, donc pas d'actualisation, on affiche juste 1 message
							if(EstPremiereOuvertureFTTableur())
							{
								// The message is formatted with the sheet code, the branch code
								// and the branch label.
								DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.MsgAccesFTImpossible", CurrentItems.CurrentItem.FeuilTrv.CodeFeuilTrv, CurrentItems.CurrentItem.CodeBranche, CurrentItems.CurrentItem.Libelle), MessageBoxButton.OK);
								estFTAffichable = false;
							}
						}
						else if(EstActualisationAutorisee(estActualisationUtilisateur))
							estFTAffichable = ActualisationFeuilTrv(feuilTrv.Value, estActualisationUtilisateur, estActuPourDuplicationFeuilTrv, estFTAffichable);
					}
				}
			}
			finally
			{
				Lanlavik.Wait.DisableWaitStatus();
			}
			
			return estFTAffichable;
		}
		
		/// <summary>
		/// Loads the latest version for the current perimeter and the sheet's functional id. With
		/// at least one version, it remembers the sheet and, if EvaluerEstActualisationFtPossible
		/// allows, updates the view and saves the branch. With no version, it warns and returns
		/// false only for a branch not specific to the file, outside a duplication refresh, and for
		/// an edition or a still-empty spreadsheet. Otherwise it returns the incoming
		/// estFTAffichable unchanged.
		/// </summary>
		private Boolean ActualisationFeuilTrv(ProgTrvPerioBrancheFeuilTrv feuilTrv, bool estActualisationUtilisateur, bool estActuPourDuplicationFeuilTrv, Boolean estFTAffichable)
		{
			
			// chargement des données de feuille de travail
			FeuilleTravail param = ChargerVersionFeuilTrv(ProgTrvPerioCourant.ProgTrvPerimetreId, feuilTrv.IdFonctionnelFeuilTrv.Value);
			
			// Si pas de version depuis superviseur, mais version dans le cache -> on met a jour les onglets suivant la version cache
			if(param != null && !EnumerableHelper.IsNullOrEmpty(param.ListeVersion))
			{
				// Storing the loaded sheet makes _paramFeuilTrv non-null. After that,
				// EstActualisationAutorisee refuses automatic refreshes of spreadsheets that
				// already have content.
				_paramFeuilTrv = param;
				
				// On évalue si l'actualisation de la FT est possible ou non
				if(EvaluerEstActualisationFtPossible(estActualisationUtilisateur))
				{
					// Writes version 0 into the branch view before it is turned into the entity to
					// save, so the save carries the new criteria or spreadsheet.
					MAJFeuilleTravail(param);
				
					// et on enregistre
					List<ProgTrvPerioBranche> branches = new List<ProgTrvPerioBranche>();
					// The current branch is sent alone, as a modified branch.
					branches.Add (ProgTrvBrancheUITransformation.ConstruireProgTrvPerioBranchePrEnregistrementFeuilTrv(CurrentItems.CurrentItem));
					
					// Added and deleted lists are null; the content level limits the save to the
					// sheet part of the branch.
					CheckBusinessResult(EnregistrerListeBranche(null, branches, null, NiveauContenuProgTrvPerioBranche.FeuilTrv));
				}
			}
			// on a au moins une edition (ou un tableur) dans le FT
			else if(!CurrentItems.CurrentItem.EstSpecifiqueDossier.GetValueOrDefault()
			   		&& !estActuPourDuplicationFeuilTrv
			   		&& (param == null || !param.ListeVersion.HasElement()))
			{
				// A spreadsheet that already has content is still shown, with its previous content
				// and no message.
				if(CurrentItems.CurrentItem.FeuilTrv.TypeFeuille == TypeFeuilTrv.Edition || EstPremiereOuvertureFTTableur())
				{
					// le message d'informand que la feuille de travail n'a pu être actualisée
					DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.MsgActualisationFTImpossible", CurrentItems.CurrentItem.FeuilTrv.CodeFeuilTrv, CurrentItems.CurrentItem.CodeBranche, CurrentItems.CurrentItem.Libelle), MessageBoxButton.OK);
					// dans TOUS les cas, on empêche de l'afficher
					estFTAffichable = false;
				}
			}
			
			return estFTAffichable;
		}
		
		/// <summary>
		/// True only for a spreadsheet sheet whose Tableur view exists but whose spreadsheet bytes
		/// are null. A null Tableur view gives false.
		/// </summary>
		private Boolean EstPremiereOuvertureFTTableur()
		{
			return CurrentItems.CurrentItem.FeuilTrv.TypeFeuille == TypeFeuilTrv.Tableur
				   && CurrentItems.CurrentItem.FeuilTrv.Tableur != null && CurrentItems.CurrentItem.FeuilTrv.Tableur.Tableur == null;
		}
		
		/// <summary>
		/// Refresh is allowed when the branch has no sheet, the sheet is an edition or an empty
		/// spreadsheet, the user asked for it, or no sheet has been loaded yet. Example: a filled
		/// spreadsheet, no user request, and _paramFeuilTrv already set give false.
		/// </summary>
		private Boolean EstActualisationAutorisee(bool estActualisationUtilisateur)
		{
			return (CurrentItems.CurrentItem.FeuilTrv == null
			        || CurrentItems.CurrentItem.FeuilTrv.TypeFeuille == TypeFeuilTrv.Edition || EstPremiereOuvertureFTTableur())
				|| estActualisationUtilisateur
				|| _paramFeuilTrv == null;
		}
		
		/// <summary>
		/// Serializes the three branch lists and the content level with DataContractSerializer into
		/// a memory stream, sends it, and returns the merged service result. Null lists are
		/// serialized as they are.
		/// </summary>
		private static BusinessResult EnregistrerListeBranche(List<ProgTrvPerioBranche> listeBranchesAjoutees, List<ProgTrvPerioBranche> listeBranchesModifiees, List<ProgTrvPerioBranche> listeBranchesSupprimees, NiveauContenuProgTrvPerioBranche niveauContenu)
		{
			BusinessResult br = new BusinessResult();
			
			// Param
			ProgTrvPerioBrancheStreamParameter param = new ProgTrvPerioBrancheStreamParameter {
				ListeBranchesAjoutees = listeBranchesAjoutees,
				ListeBranchesModifiees = listeBranchesModifiees,
				ListeBranchesSupprimees = listeBranchesSupprimees,
				NiveauContenu = niveauContenu};
			
			// The proxy is released in the finally block whether or not the call throws.
			IRevisionStreamingService proxy = ServiceProviderHelper<IRevisionStreamingService>.Instance;
			try
			{
				// Initialisation des paramètres de streaming
				Lanlavik.ServiceModel.Streaming.StreamParameters sp = new Lanlavik.ServiceModel.Streaming.StreamParameters();
	
				// Envoi d'un flux au serveur
				using (sp.InStream = new System.IO.MemoryStream())
				{
					// WriteObject leaves the stream positioned at its end, so the stream is
					// rewound to the start before it is handed to the service.
					DataContractSerializer dataSerializer = new DataContractSerializer(typeof(ProgTrvPerioBrancheStreamParameter));
					// Mise à jour du flux
					dataSerializer.WriteObject(sp.InStream, param);
					// Replacement en début de flux
					sp.InStream.Position = 0;
					// Appel de la méthode de mise à jour
					Lanlavik.ServiceModel.Streaming.ResponseBase resp = proxy.EnregistrerListeProgTrvPerioBranche(sp);

					// Only the business result of the response is kept; failures are reported to
					// the caller, not checked here.
					br.Merge(resp.Br);
				}
			}
			finally
			{
				ServiceStreamingHelper.LibererServiceStreaming(proxy);
			}
			
			return br;
		}
		
		/// <summary>
		/// Recherche une feuille de travail
		/// </summary>
		/// <param name="perimetreId"></param>
		/// <param name="idFonctionnelFeuilTrv"></param>
		/// <returns></returns>
		private FeuilleTravail ChargerVersionFeuilTrv(Guid perimetreId, Guid idFonctionnelFeuilTrv)
		{
			// Returns null when the service result is invalid; callers treat null like a sheet
			// with no version.
			FeuilleTravail param = null;
			// param
			ParamFeuilTrvStreamingParametre paramFeuilTrvStreamingParametre = new ParamFeuilTrvStreamingParametre(){
				PerimetreProgTrvId = perimetreId,
				FeuilTrvIdFonctionnel = idFonctionnelFeuilTrv,
				EstDossierTest = DossierCFGIP.Entreprise.Description.InformationsComptables.EstDossierDeTest.GetValueOrDefault()
				};
			
			// The streamed response is disposed by the using block and the proxy is released in
			// finally, in that order.
			IParamFeuilTrvStreamingService proxy = ServiceProviderHelper<IParamFeuilTrvStreamingService>.Instance;
			try
			{
				// retourne l'ensemble des paramètres
				using(Lanlavik.ServiceModel.Streaming.StreamResponse streamResp = proxy.ChargerVersionFeuilTrvDepuisIdFonctionnel(paramFeuilTrvStreamingParametre))
				{
	            	// The stream is deserialized only after the business result passes the check.
	            	if(CheckBusinessResult(streamResp.Br))
					{
						DataContractSerializer dataSerializer = new DataContractSerializer(typeof(FeuilleTravail));
	        			// The deserializer type must be FeuilleTravail to match the object read
	        			// from the stream.
	        			param = (FeuilleTravail) dataSerializer.ReadObject(streamResp.Stream);
					}
				}
			}
			finally
			{
				ServiceStreamingHelper.LibererServiceStreaming(proxy);
			}
			
			return param;
		}
		
		/// <summary>
		/// &amp;&amp; binds tighter than ||. So this is true for: an edition sheet with display
		/// right Update and a modifiable consultation; an edition sheet whose criteria view exists
		/// with null criteria; a spreadsheet with no content; or any user request. Example: an
		/// edition sheet with stored criteria in a read-only consultation, refreshed automatically,
		/// gives false, so nothing is updated or saved.
		/// </summary>
		private Boolean EvaluerEstActualisationFtPossible(bool estActualisationUtilisateur)
		{
			return (CurrentItems.CurrentItem.FeuilTrv.TypeFeuille == TypeFeuilTrv.Edition
					&& (DroitAffichageFeuilTrv == RightType.Update && EstConsultationModifiable
				   || (CurrentItems.CurrentItem.FeuilTrv.Criteres != null && CurrentItems.CurrentItem.FeuilTrv.Criteres.Criteres == null)))
				||
				(CurrentItems.CurrentItem.FeuilTrv.TypeFeuille == TypeFeuilTrv.Tableur
				 && (CurrentItems.CurrentItem.FeuilTrv.Tableur != null && CurrentItems.CurrentItem.FeuilTrv.Tableur.Tableur == null))
					||
					estActualisationUtilisateur;
		}

		/// <summary>
		/// Only the first version of the list is used. The modification date is set to the current
		/// time whenever the list has elements, even if that version carries no edition or
		/// spreadsheet data.
		/// </summary>
		private void MAJFeuilleTravail(FeuilleTravail param)
		{
			if (param.ListeVersion.HasElement())
			{
				// Suivant le type de FT, on update les paramètres
				switch(CurrentItems.CurrentItem.FeuilTrv.TypeFeuille)
				{
						case TypeFeuilTrv.Edition :
							// The criteria, form code, form type and property are copied only when
							// the version has edition data.
							if (param.ListeVersion[0].InfoEdition != null)
							{
								CurrentItems.CurrentItem.FeuilTrv.Criteres.SetValueWithoutEdit<ProgTrvPerioBrancheFeuilTrvCriteresView, byte[]>(ProgTrvPerioBrancheFeuilTrvCriteresView.CriteresProperty, param.ListeVersion[0].InfoEdition.Criteres);
								CurrentItems.CurrentItem.FeuilTrv.Criteres.SetValueWithoutEdit<ProgTrvPerioBrancheFeuilTrvCriteresView, string>(ProgTrvPerioBrancheFeuilTrvCriteresView.CFormeCodeProperty, param.ListeVersion[0].InfoEdition.Forme.CodeForme);
								// The form type and property enums are converted to the code
								// strings stored in the view.
								CurrentItems.CurrentItem.FeuilTrv.Criteres.SetValueWithoutEdit<ProgTrvPerioBrancheFeuilTrvCriteresView, string>(ProgTrvPerioBrancheFeuilTrvCriteresView.CFormeTypeEditionProperty, TypeFormeRules.DonnerCodeEnumTypeForme(param.ListeVersion[0].InfoEdition.Forme.TypeForme));
								CurrentItems.CurrentItem.FeuilTrv.Criteres.SetValueWithoutEdit<ProgTrvPerioBrancheFeuilTrvCriteresView, string>(ProgTrvPerioBrancheFeuilTrvCriteresView.CFormeProprieteProperty, EnumHelper.GetDataValue<TypePropriete>(param.ListeVersion[0].InfoEdition.Forme.TypePropriete));
							}
						break;
						case TypeFeuilTrv.Tableur :
							// The spreadsheet bytes and dictionary codes are copied only when the
							// version has spreadsheet data.
							if (param.ListeVersion[0].InfoTableur != null)
							{
								CurrentItems.CurrentItem.FeuilTrv.Tableur.SetValueWithoutEdit<ProgTrvPerioBrancheFeuilTrvTableurView, byte[]>(ProgTrvPerioBrancheFeuilTrvTableurView.TableurProperty, param.ListeVersion[0].InfoTableur.Tableur);
								CurrentItems.CurrentItem.FeuilTrv.Tableur.SetValueWithoutEdit<ProgTrvPerioBrancheFeuilTrvTableurView, string, PrimitiveView<string>, IList<string>>(ProgTrvPerioBrancheFeuilTrvTableurView.listeCodesDicoProperty, param.ListeVersion[0].InfoTableur.ListeDico);
							}
						break;
				}
				// Dans les 2 cas on set la date de derniere modif
				CurrentItems.CurrentItem.FeuilTrv.SetValueWithoutEdit<ProgTrvPerioBrancheFeuilTrvView, DateTime?>(ProgTrvPerioBrancheFeuilTrvView.DtModifFeuilTrvProperty, DateTime.Now);
			}
		}
		
		/// <summary>
		/// Update only when the current branch is a simple work sheet with a spreadsheet sheet.
		/// Visa states play no part here, even though the property depends on
		/// DroitAffichageFeuilTrv.
		/// </summary>
		[DependOn("DroitAffichageFeuilTrv")]
		public Lanlavik.Rights.RightType DroitAffichageFeuilTrvTableur {
			
			get
			{
				// Si PeriodeConsultation n'a pas encore été intialisée, il n'y a rien à afficher !
				if(CurrentItems.HasElement()
				   && CurrentItems.CurrentItem != null
				   && CurrentItems.CurrentItem.BrancheType == ProgTrvBrancheType.FeuilleTravailSimple
				   && CurrentItems.CurrentItem.FeuilTrv != null
				   && CurrentItems.CurrentItem.FeuilTrv.TypeFeuille == TypeFeuilTrv.Tableur)
				{
					return Lanlavik.Rights.RightType.Update;
				}
				
				return Lanlavik.Rights.RightType.Hidden;
				
			}
			
		}
		
		/// <summary>
		/// Same test as the spreadsheet right, but for an edition sheet.
		/// </summary>
		[DependOn("DroitAffichageFeuilTrv")]
		public Lanlavik.Rights.RightType DroitAffichageFeuilTrvEdition {
			
			get
			{
				// Si PeriodeConsultation n'a pas encore été intialisée, il n'y a rien à afficher !
				if(CurrentItems.HasElement()
				   && CurrentItems.CurrentItem != null
				   && CurrentItems.CurrentItem.BrancheType == ProgTrvBrancheType.FeuilleTravailSimple
				   && CurrentItems.CurrentItem.FeuilTrv != null
				   && CurrentItems.CurrentItem.FeuilTrv.TypeFeuille == TypeFeuilTrv.Edition)
				{
					return Lanlavik.Rights.RightType.Update;
				}
				
				return Lanlavik.Rights.RightType.Hidden;
				
			}
			
		}
		
		/// <summary>
		/// Unlike the two rights above, this one also requires display right Update and a
		/// modifiable consultation, so a visa on the branch or a parent hides the input grid.
		/// </summary>
		[DependOn("DroitAffichageFeuilTrvEdition")]
		public Lanlavik.Rights.RightType DroitAffichageGrilleSaisieFeuilTrvEdition {
			
			get
			{
				// Si PeriodeConsultation n'a pas encore été intialisée, il n'y a rien à afficher !
				if(DroitAffichageFeuilTrv == RightType.Update
				   && EstConsultationModifiable
				   && CurrentItems.CurrentItem != null
				   && CurrentItems.CurrentItem.FeuilTrv != null
				   && CurrentItems.CurrentItem.FeuilTrv.TypeFeuille == TypeFeuilTrv.Edition)
				{
					return Lanlavik.Rights.RightType.Update;
				}
				
				return Lanlavik.Rights.RightType.Hidden;
				
			}
			
		}
		
		/// <summary>
		/// Recomputed from the current position and the branch's visa and supervisor visa states.
		/// </summary>
		[DependOn("CurrentItems.CurrentPosition")]
		[DependOn("CurrentItems.CurrentItem.EtatVisa")]
		[DependOn("CurrentItems.CurrentItem.EtatSuperVisa")]
		/// <summary>
		/// Récupère le droit d'affichage de la FT en fonction du droit en vigueur et de l'état de visa de la branche
		/// </summary>
		public Lanlavik.Rights.RightType DroitAffichageFeuilTrv
		{
			get
			{
				return EvaluerDroitAffichageFeuilTrv();
			}
		}

		/// <summary>
		/// For a simple work sheet branch, returns Hidden when: the supervisor visa is Vise; the
		/// visa is Vise, Verifie or EnAnomalie; or a parent branch, found by the branch's
		/// functional id, is supervised or vised. Example: EtatVisa Verifie gives Hidden, while no
		/// visa and no visa on a parent give Update. Any other branch type gives Hidden.
		/// </summary>
		private RightType EvaluerDroitAffichageFeuilTrv()
		{
			if(CurrentItems.HasElement()
			   && CurrentItems.CurrentItem != null
			   && CurrentItems.CurrentItem.BrancheType == ProgTrvBrancheType.FeuilleTravailSimple)
			{
				// Si au niveau supervision, la branche est visée ou plus haut
				// ou + de 1 branche au niveau visa
				if((CurrentItems.CurrentItem.EtatSuperVisa.HasValue
				    && CurrentItems.CurrentItem.EtatSuperVisa.Value == EtatVisa.Vise)
				   ||
				   (CurrentItems.CurrentItem.EtatVisa.HasValue
				    && (CurrentItems.CurrentItem.EtatVisa.Value == EtatVisa.Vise
				        || CurrentItems.CurrentItem.EtatVisa.Value == EtatVisa.Verifie
				        || CurrentItems.CurrentItem.EtatVisa.Value == EtatVisa.EnAnomalie))
				    || ((!GuidHelper.IsNullOrEmpty(CurrentItems.CurrentItem.IdFonctionnel)
				            && PossedeParentSupervise(this.DonnerBranche(CurrentItems.CurrentItem.IdFonctionnel)))
				        || (!GuidHelper.IsNullOrEmpty(CurrentItems.CurrentItem.IdFonctionnel)
				            && PossedeParentVise(this.DonnerBranche(CurrentItems.CurrentItem.IdFonctionnel))
				           ))
				  )
				{
					return RightType.Hidden;
				}
				
				return RightType.Update;
			}
			
			return RightType.Hidden;
		}
		
		[DependOn("CurrentItems.CurrentPosition")]
		[DependOn("CurrentItems.CurrentItem.EtatVisa")]
		[DependOn("CurrentItems.CurrentItem.EtatSuperVisa")]
		/// <summary>
		/// Récupère le droit de l'actualisation de la FT en fonction du droit en vigueur et de l'état de visa de la branche
		/// </summary>
		public Lanlavik.Rights.RightType DroitActualisationFeuilTrv
		{
			get
			{
				return EvaluerDroitActualisationFeuilTrv();
			}
		}
		
		/// <summary>
		/// Applies only to spreadsheet sheets. Besides the visa rules of the display right, it also
		/// hides the refresh when: the sheet has no functional id; the consultation is not
		/// modifiable; or the sheet already has linked entries in ListeFeuilTrvEcriture.
		/// </summary>
		private RightType EvaluerDroitActualisationFeuilTrv()
		{
			if(CurrentItems.HasElement()
			   && CurrentItems.CurrentItem != null
			   && CurrentItems.CurrentItem.BrancheType == ProgTrvBrancheType.FeuilleTravailSimple
               && CurrentItems.CurrentItem.FeuilTrv != null
			   && CurrentItems.CurrentItem.FeuilTrv.TypeFeuille == TypeFeuilTrv.Tableur)
			{
				// L'actualisation se fait forcément à partir d'un IdFonctionnel
				// Si au niveau supervision, la branche est visée ou plus haut
				// ou + de 1 branche au niveau visa
				if(GuidHelper.IsNullOrEmpty(CurrentItems.CurrentItem.FeuilTrv.IdFonctionnelFeuilTrv)
				   || !EstConsultationModifiable
				   || (CurrentItems.CurrentItem.EtatSuperVisa.HasValue
				       && CurrentItems.CurrentItem.EtatSuperVisa.Value == EtatVisa.Vise)
				   ||
				   (CurrentItems.CurrentItem.EtatVisa.HasValue
				    && (CurrentItems.CurrentItem.EtatVisa.Value == EtatVisa.Vise
				        || CurrentItems.CurrentItem.EtatVisa.Value == EtatVisa.Verifie
				        || CurrentItems.CurrentItem.EtatVisa.Value == EtatVisa.EnAnomalie))
				   || (CurrentItems.CurrentItem.FeuilTrv.ListeFeuilTrvEcriture != null && CurrentItems.CurrentItem.FeuilTrv.ListeFeuilTrvEcriture.HasElement())
				   || ((!GuidHelper.IsNullOrEmpty(CurrentItems.CurrentItem.IdFonctionnel)
				        && PossedeParentSupervise(this.DonnerBranche(CurrentItems.CurrentItem.IdFonctionnel)))
                    	|| (!GuidHelper.IsNullOrEmpty(CurrentItems.CurrentItem.IdFonctionnel)
				            && PossedeParentVise(this.DonnerBranche(CurrentItems.CurrentItem.IdFonctionnel)))
                  ))
				{
					return RightType.Hidden;
				}
				
				return RightType.Update;
			}
			
			return RightType.Hidden;
		}
		
		/// <summary>
		/// codeUtilisateur is not used; the id always comes from the accounting UI context of this
		/// module.
		/// </summary>
		public BusinessResult<Guid?> DonnerIdUtilisateur(string codeUtilisateur)
		{
			return new BusinessResult<Guid?>() {Value = EntreeComptaUIContext.GetContext(this).UtilisateurId};
		}
		
		/// <summary>
        ///  Méthode déclenchée uniquement si la sélection des branches a changé alors que les états de visas sont déjà différents.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void IdFonctionnelProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DossierControleBrancheUI, DossierControleBrancheUIView, System.Guid> e)
        {
            // On indique si la ligne correspond à une période close.
            e.EntityView.EstSurPeriodeViseeOuCloturee = EstPeriodeVisee || EstPeriodeCloturee;
        }
		#endregion Membres supplémentaires partiels prévus par le concepteur MWC pour ce type
	}
}
