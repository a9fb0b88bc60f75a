/*
 * Decides whether a manual visa may be set or removed on a branch of a control-file tree, pushes
 * super-visa changes onto every view of a branch, and runs dictionary computation through interop.
 * The checks walk the tree with DonnerBrancheParent upward and
 * DonnerDernierEnfant/DonnerBranchePrecedent across children, merging warnings into BusinessResult
 * objects. A branch can have several views sharing one IdFonctionnel, fetched by DonnerBrancheView
 * with Ordre 1, 2, 3… until none is returned, so numbering must be contiguous from 1. A super-visa
 * change also adjusts NbParentSupervise on the views of every descendant.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Data;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Dictionnaire;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
	public partial class ConsultationDossierControleModule : CFGIPListAvecFiltreModule<DossierControleBrancheUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.DossierControleBrancheUIView, CriteresDossierControle, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.CriteresDossierControleView>, IPerioBrancheManager<DossierControleBrancheUI>, IFournisseurUtilisateur, IInfoBrancheConsultation, IFournisseurCommentairesCompteUI, INotificationModule, Lanlavik.Compta.Common.Contextes.IContexteInitialiseur<ContexteInformationRevision>, Lanlavik.Compta.ComptaGenerale.Transverses.Vues.IVueModule
	{
		/// <summary>
		/// Refuses the visa with a warning whenever the blocking-anomaly child counter is non-zero;
		/// for example NbEnfantBloquantEnAnomalie = 2 gives false and one VisaManuelInterdit
		/// warning, while 0 gives true with no message.
		/// </summary>
		private static BusinessResult<bool> EstVisaManuelVerifierEnfantAnomalieBloquant(DossierControleBrancheUI branche)
		{
			BusinessResult<bool> ret = new BusinessResult<bool>();
			ret.Value = true;
			if (branche.NbEnfantBloquantEnAnomalie != 0)
			{
				ret.Value = false;
				ret.AddWarning(BusinessErrorKindsCompta.DossierControl.VisaManuelInterdit, ObtenirResource("MsgPoseVisaInterditAnomalieBloquant"));
			}
			return ret;
		}

		/// <summary>
		/// True only when the whole chain is non-null, EstActifCondiVisaManuel is set and
		/// ConditionVisaManuel exists, so callers may dereference ConditionVisaManuel afterwards
		/// without further null checks.
		/// </summary>
		private static bool EstConditionVisaManuelActif(ProgTrvBranche brancheParametre)
		{
			if (brancheParametre != null && brancheParametre.CaracteristiquesBranche != null && brancheParametre.CaracteristiquesBranche.Proprietes != null && brancheParametre.CaracteristiquesBranche.Proprietes.EstActifCondiVisaManuel)
			{
				return brancheParametre.CaracteristiquesBranche.ConditionVisaManuel != null;
			}
			return false;
		}

		/// <summary>
		/// Runs the full check chain when the branch is not considered visaed or is exactly Vise;
		/// otherwise only the NonApplicable and parent-manual-visa rules apply. Each step
		/// overwrites ret.Value and returns on false, so the first refusal wins and later checks
		/// are skipped.
		/// </summary>
		private BusinessResult<bool> EstVisaManuelModificationAutoriseeDetail(DossierControleBrancheUI branche, ProgTrvBranche brancheParametre, ContextePerioBrancheManager contextePerioBrancheManager, IFournisseurValDico fournisseurValDico, IFournisseurFiltreEvolueCompta fournisseurFiltreEvolueCompta, IFournisseurDictionnaire fournisseurDictionnaire)
		{
			BusinessResult<bool> ret = new BusinessResult<bool>();
			ret.Value = true;
			if (!DossierControleRules.EstBrancheConsidereeVisee(branche.EtatVisa) || (branche.EtatVisa.HasValue && branche.EtatVisa.Value == EtatVisa.Vise))
			{
				// Suspended children are checked before blocking anomalies, so only the first
				// failing rule's warning reaches the caller.
				BusinessResult<bool> val = EstVisaManuelVerifierEnfantEnSuspens(branche);
				ret.Merge(val);
				ret.Value = val.Value;
				if (!ret.Value)
				{
					return ret;
				}
				val = EstVisaManuelVerifierEnfantAnomalieBloquant(branche);
				ret.Merge(val);
				ret.Value = val.Value;
				if (!ret.Value)
				{
					return ret;
				}
				if (EstConditionVisaManuelActif(brancheParametre))
				{
					// Scans only the direct children, from last to first; the first one that is
					// not a supervision row, is not considered visaed and whose display-condition
					// filter evaluates true refuses the visa without adding a warning.
					if (brancheParametre.CaracteristiquesBranche.ConditionVisaManuel.EstActifSousBrancheVises)
					{
						DossierControleBrancheUI dossierControleBrancheUI = DonnerDernierEnfant(branche);
						bool flag = false;
						while (dossierControleBrancheUI != null)
						{
							BusinessResult<bool> val2 = EvaluerFiltreEvolueConditionAffichage(dossierControleBrancheUI);
							// Messages from each display-filter evaluation are merged even when
							// that child is not the one that ends the scan.
							ret.Merge(val2);
							if (!dossierControleBrancheUI.EstSupervision && !DossierControleRules.EstBrancheConsidereeVisee(dossierControleBrancheUI.EtatVisa) && val2.Value)
							{
								flag = true;
								break;
							}
							dossierControleBrancheUI = DonnerBranchePrecedent(dossierControleBrancheUI);
						}
						if (flag)
						{
							ret.Value = false;
							return ret;
						}
					}
					// Advanced-filter condition for the branch itself, evaluated against the
					// current file via DossierCFGIP; its messages are merged before its value
					// decides.
					BusinessResult<bool> val3 = ConsultationDossierControlUIRules.EstVisaManuelModificationAutoriseFiltreEvolue(branche, brancheParametre, contextePerioBrancheManager, fournisseurValDico, fournisseurFiltreEvolueCompta, fournisseurDictionnaire, DossierCFGIP);
					ret.Merge(val3);
					ret.Value = val3.Value;
					if (!ret.Value)
					{
						return ret;
					}
					if (brancheParametre.CaracteristiquesBranche.ConditionVisaManuel.EstActifCptVises)
					{
						// Account-level visa rule; its value replaces ret.Value directly and
						// contributes no message.
						ret.Value = GetEstViseListeProgTrvPerioBrancheIntervCpt(branche);
						if (!ret.Value)
						{
							return ret;
						}
					}
				}
				// Evaluated whether or not the manual-visa condition is active: a blocking
				// coherence control whose initial state was EnSuspens cannot be visaed, and no
				// warning is added.
				if (branche.EstActifCtrlCoherence && branche.EstCtrlBloquant && (branche.EtatVisaInitial.HasValue && branche.EtatVisaInitial.Value == EtatVisa.EnSuspens))
				{
					ret.Value = false;
					return ret;
				}
			}
			else
			{
				// A branch initially NonApplicable is refused with a warning before any ancestor
				// is consulted.
				if (branche.EtatVisaInitial.HasValue && branche.EtatVisaInitial.Value == EtatVisa.NonApplicable)
				{
					ret.Value = false;
					ret.AddWarning(BusinessErrorKindsCompta.DossierControl.VisaManuelInterdit, ObtenirResource("MsgPoseVisaInterditNonAutorise"));
					return ret;
				}
				BusinessResult<bool> val3 = EvaluerParentViseManuellement(branche);
				ret.Merge(val3);
				ret.Value = val3.Value;
			}
			return ret;
		}

		/// <summary>
		/// Returns true when no ancestor holds a manual visa with the sub-branch condition active;
		/// otherwise false, with a warning chosen by that ancestor's type and carrying its
		/// CodeBranche as argument.
		/// </summary>
		private BusinessResult<bool> EvaluerParentViseManuellement(DossierControleBrancheUI branche)
		{
			BusinessResult<bool> ret = new BusinessResult<bool>();
			ret.Value = true;
			DossierControleBrancheUI dossierControleBrancheUI = DonnerPremierParentViseManuelEtActifSsBrancheVisee(branche);
			if (dossierControleBrancheUI == null)
			{
				return ret;
			}
			ret.Value = false;
			switch (dossierControleBrancheUI.BrancheType)
			{
			case ProgTrvBrancheType.Cycle:
				ret.AddWarning(BusinessErrorKindsCompta.DossierControl.VisaManuelInterdit, ObtenirResource("MsgDeposeVisaManuelInterditCycle"), dossierControleBrancheUI.CodeBranche);
				break;
			case ProgTrvBrancheType.Chapitre:
				ret.AddWarning(BusinessErrorKindsCompta.DossierControl.VisaManuelInterdit, ObtenirResource("MsgDeposeVisaManuelInterditChapitre"), dossierControleBrancheUI.CodeBranche);
				break;
			case ProgTrvBrancheType.Module:
				// Module ancestors are split on EstActifCtrlCoherence: coherence controls get the
				// control message, other modules the question message.
				if (dossierControleBrancheUI.EstActifCtrlCoherence)
				{
					ret.AddWarning(BusinessErrorKindsCompta.DossierControl.VisaManuelInterdit, ObtenirResource("MsgDeposeVisaManuelInterditControle"), dossierControleBrancheUI.CodeBranche);
				}
				else
				{
					ret.AddWarning(BusinessErrorKindsCompta.DossierControl.VisaManuelInterdit, ObtenirResource("MsgDeposeVisaManuelInterditQuestion"), dossierControleBrancheUI.CodeBranche);
				}
				break;
			// Other branch types still leave the result false, but add no warning.
			default:
				break;
			}
			return ret;
		}

		/// <summary>
		/// Climbs from the parent upward and stops at the first ancestor that is Vise, visaed
		/// manually and whose parameters enable EstActifSousBrancheVises; reaching the root ends
		/// the loop with a null variable, so null is returned.
		/// </summary>
		private DossierControleBrancheUI DonnerPremierParentViseManuelEtActifSsBrancheVisee(DossierControleBrancheUI item)
		{
			DossierControleBrancheUI dossierControleBrancheUI = DonnerBrancheParent(item);
			ProgTrvBranche progTrvBranche = null;
			while (dossierControleBrancheUI != null)
			{
				// Parameters are looked up for each ancestor by its IdFonctionnel; a missing
				// parameter branch simply fails the test and the climb continues.
				progTrvBranche = DonnerParametreBranche(dossierControleBrancheUI.IdFonctionnel);
				// GetValueOrDefault makes a missing EtatVisa or OrigineVisa compare as the enum's
				// default value instead of throwing.
				if (dossierControleBrancheUI.EtatVisa.GetValueOrDefault() == EtatVisa.Vise && dossierControleBrancheUI.OrigineVisa.GetValueOrDefault() == OrigineVisa.Manuel && progTrvBranche != null && progTrvBranche.CaracteristiquesBranche != null && progTrvBranche.CaracteristiquesBranche.ConditionVisaManuel != null && progTrvBranche.CaracteristiquesBranche.ConditionVisaManuel.EstActifSousBrancheVises)
				{
					return dossierControleBrancheUI;
				}
				dossierControleBrancheUI = DonnerBrancheParent(dossierControleBrancheUI);
			}
			return dossierControleBrancheUI;
		}

		/// <summary>
		/// Recursive climb: true as soon as any ancestor has super visa Vise, false after the root;
		/// the branch's own super visa is not considered.
		/// </summary>
		private bool PossedeParentSupervise(DossierControleBrancheUI branche)
		{
			DossierControleBrancheUI dossierControleBrancheUI = DonnerBrancheParent(branche);
			if (dossierControleBrancheUI != null)
			{
				if (dossierControleBrancheUI.EtatSuperVisa.HasValue && dossierControleBrancheUI.EtatSuperVisa.Value == EtatVisa.Vise)
				{
					return true;
				}
				return PossedeParentSupervise(dossierControleBrancheUI);
			}
			return false;
		}

		/// <summary>
		/// Recursive climb returning true when any ancestor's EtatVisa is Vise or NonApplicable; a
		/// null state on an ancestor is skipped and the climb goes on.
		/// </summary>
		private bool PossedeParentVise(DossierControleBrancheUI branche)
		{
			DossierControleBrancheUI dossierControleBrancheUI = DonnerBrancheParent(branche);
			if (dossierControleBrancheUI != null)
			{
				if (dossierControleBrancheUI.EtatVisa.HasValue && (dossierControleBrancheUI.EtatVisa.Value == EtatVisa.Vise || dossierControleBrancheUI.EtatVisa.Value == EtatVisa.NonApplicable || dossierControleBrancheUI.EtatVisa.Value == EtatVisa.Vise))
				{
					return true;
				}
				return PossedeParentVise(dossierControleBrancheUI);
			}
			return false;
		}

		/// <summary>
		/// Depth-first search of all descendants, children from last to first, each child tested
		/// before its own subtree; the branch itself is never tested. True on the first blocking
		/// coherence control whose current state is EnSuspens.
		/// </summary>
		private bool PresenceControleCoherenceAnomalie(DossierControleBrancheUI branche)
		{
			for (DossierControleBrancheUI dossierControleBrancheUI = DonnerDernierEnfant(branche); dossierControleBrancheUI != null; dossierControleBrancheUI = DonnerBranchePrecedent(dossierControleBrancheUI))
			{
				if (dossierControleBrancheUI.EstActifCtrlCoherence && dossierControleBrancheUI.EstCtrlBloquant && dossierControleBrancheUI.EtatVisa.HasValue && dossierControleBrancheUI.EtatVisa.Value == EtatVisa.EnSuspens)
				{
					return true;
				}
				if (PresenceControleCoherenceAnomalie(dossierControleBrancheUI))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Applies etatVisa to every view of the element, Ordre 1 upward, stamping the current
		/// collaborator and DateTime.Now as remover or poser depending on each view's own initial
		/// super-visa state.
		/// </summary>
		private void ModifierSuperVisaView(DossierControleBrancheUI element, EtatVisa etatVisa)
		{
			ConsultationDossierControle.DossierControleBrancheUIView dossierControleBrancheUIView = DonnerBrancheView(element.IdFonctionnel, 1);
			while (dossierControleBrancheUIView != null)
			{
				dossierControleBrancheUIView.SetValueWithoutEdit(ConsultationDossierControle.DossierControleBrancheUIView.EtatSuperVisaProperty, etatVisa);
				if (RevisionsRules.EstActionRetraitVisa(dossierControleBrancheUIView.EtatSuperVisaInitial, etatVisa))
				{
					dossierControleBrancheUIView.SetValueWithoutEdit(ConsultationDossierControle.DossierControleBrancheUIView.UtilisateurRetraitSuperVisaProperty, UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur);
					dossierControleBrancheUIView.SetValueWithoutEdit(ConsultationDossierControle.DossierControleBrancheUIView.DateRetraitSuperVisaProperty, DateTime.Now);
				}
				else
				{
					dossierControleBrancheUIView.SetValueWithoutEdit(ConsultationDossierControle.DossierControleBrancheUIView.UtilisateurPoseSuperVisaProperty, UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur);
					dossierControleBrancheUIView.SetValueWithoutEdit(ConsultationDossierControle.DossierControleBrancheUIView.DatePoseSuperVisaProperty, DateTime.Now);
				}
				// Advances by Ordre + 1 of the current view, so a missing Ordre ends the loop.
				dossierControleBrancheUIView = DonnerBrancheView(dossierControleBrancheUIView.IdFonctionnel, dossierControleBrancheUIView.Ordre.GetValueOrDefault() + 1);
			}
			// The descendant counter delta is decided from the element's initial state, not from
			// each view's: -1 for a removal, +1 otherwise.
			if (RevisionsRules.EstActionRetraitVisa(element.EtatSuperVisaInitial, etatVisa))
			{
				ModifierViewNbParentSupervise(element.IdFonctionnel, -1);
			}
			else
			{
				ModifierViewNbParentSupervise(element.IdFonctionnel, 1);
			}
		}

		/// <summary>
		/// Changes the super visa of the current item and mirrors it on its sibling views, then
		/// saves. The item is put into edit once and CompteurPourMiseEnEdit counts each entry, so
		/// repeated calls do not call BeginEdit again.
		/// </summary>
		private void ModifierSuperVisaView(EtatVisa nouvelEtatSuperVisa)
		{
			if (!base.CurrentItems.CurrentItem.IsEditing)
			{
				base.CurrentItems.CurrentItem.BeginEdit();
			}
			base.CurrentItems.CurrentItem.CompteurPourMiseEnEdit++;
			// Decided on the state before the change: a currently Vise item gets removal stamps,
			// anything else gets pose stamps.
			if (base.CurrentItems.CurrentItem.EtatSuperVisa.HasValue && base.CurrentItems.CurrentItem.EtatSuperVisa.Value == EtatVisa.Vise)
			{
				base.CurrentItems.CurrentItem.SetValueWithoutEdit(ConsultationDossierControle.DossierControleBrancheUIView.UtilisateurRetraitSuperVisaProperty, UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur);
				base.CurrentItems.CurrentItem.SetValueWithoutEdit(ConsultationDossierControle.DossierControleBrancheUIView.DateRetraitSuperVisaProperty, DateTime.Now);
			}
			else
			{
				base.CurrentItems.CurrentItem.SetValueWithoutEdit(ConsultationDossierControle.DossierControleBrancheUIView.UtilisateurPoseSuperVisaProperty, UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur);
				base.CurrentItems.CurrentItem.SetValueWithoutEdit(ConsultationDossierControle.DossierControleBrancheUIView.DatePoseSuperVisaProperty, DateTime.Now);
			}
			// The new state and stamps must be on the current item before the loop below, because
			// sibling views copy them from it.
			base.CurrentItems.CurrentItem.SetValueWithoutEdit(ConsultationDossierControle.DossierControleBrancheUIView.EtatSuperVisaProperty, nouvelEtatSuperVisa);
			int num = 1;
			// Visits Ordre 1, 2, … and skips the current item's own Ordre; with views 1, 2, 3 and
			// the current item at Ordre 2, views 1 and 3 are updated and the loop stops when Ordre
			// 4 is not found.
			ConsultationDossierControle.DossierControleBrancheUIView dossierControleBrancheUIView = DonnerBrancheView(base.CurrentItems.CurrentItem.IdFonctionnel, num);
			while (dossierControleBrancheUIView != null)
			{
				if (num != base.CurrentItems.CurrentItem.Ordre.GetValueOrDefault())
				{
					// Type and origin of the visa are copied along with the state so all views of
					// the branch show the same values.
					dossierControleBrancheUIView.SetValueWithoutEdit(ConsultationDossierControle.DossierControleBrancheUIView.EtatSuperVisaProperty, base.CurrentItems.CurrentItem.EtatSuperVisa);
					dossierControleBrancheUIView.SetValueWithoutEdit(ConsultationDossierControle.DossierControleBrancheUIView.TypeVisaProperty, base.CurrentItems.CurrentItem.TypeVisa);
					dossierControleBrancheUIView.SetValueWithoutEdit(ConsultationDossierControle.DossierControleBrancheUIView.OrigineVisaProperty, base.CurrentItems.CurrentItem.OrigineVisa);
					if (RevisionsRules.EstActionRetraitVisa(base.CurrentItems.CurrentItem.EtatSuperVisaInitial, nouvelEtatSuperVisa))
					{
						dossierControleBrancheUIView.SetValueWithoutEdit(ConsultationDossierControle.DossierControleBrancheUIView.UtilisateurRetraitSuperVisaProperty, base.CurrentItems.CurrentItem.UtilisateurRetraitSuperVisa);
						dossierControleBrancheUIView.SetValueWithoutEdit(ConsultationDossierControle.DossierControleBrancheUIView.DateRetraitSuperVisaProperty, base.CurrentItems.CurrentItem.DateRetraitSuperVisa);
					}
					else
					{
						dossierControleBrancheUIView.SetValueWithoutEdit(ConsultationDossierControle.DossierControleBrancheUIView.UtilisateurPoseSuperVisaProperty, base.CurrentItems.CurrentItem.UtilisateurPoseSuperVisa);
						dossierControleBrancheUIView.SetValueWithoutEdit(ConsultationDossierControle.DossierControleBrancheUIView.DatePoseSuperVisaProperty, base.CurrentItems.CurrentItem.DatePoseSuperVisa);
					}
				}
				num++;
				dossierControleBrancheUIView = DonnerBrancheView(base.CurrentItems.CurrentItem.IdFonctionnel, num);
			}
			// Unlike the other overload, the delta depends only on the new state: Vise gives +1,
			// any other state -1.
			int compteurNbParentSupervise = ((nouvelEtatSuperVisa == EtatVisa.Vise) ? 1 : (-1));
			ModifierViewNbParentSupervise(base.CurrentItems.CurrentItem.IdFonctionnel, compteurNbParentSupervise);
			// Saves through the manager after every view and counter has been updated.
			base.Manager.SaveExecutedDefault(this);
		}

		/// <summary>
		/// Adds compteurNbParentSupervise to NbParentSupervise on every view of every descendant,
		/// never on the branch itself; null counters stay null. For example a child at 2 with delta
		/// -1 becomes 1.
		/// </summary>
		private void ModifierViewNbParentSupervise(Guid idFonctionnel, int compteurNbParentSupervise)
		{
			DossierControleBrancheUI dossierControleBrancheUI = DonnerBranche(idFonctionnel);
			// A branch without a last child has no descendants, so nothing is changed.
			if (dossierControleBrancheUI != null && !dossierControleBrancheUI.IdFonctionnelDernierEnfant.IsNullOrEmpty())
			{
				// Starts from Ordre 1 of the last child and moves to earlier siblings; each
				// sibling's views are updated, then its own subtree by recursion.
				ConsultationDossierControle.DossierControleBrancheUIView dossierControleBrancheUIView = DonnerBrancheView(dossierControleBrancheUI.IdFonctionnelDernierEnfant.Value, 1);
				while (dossierControleBrancheUIView != null)
				{
					ConsultationDossierControle.DossierControleBrancheUIView dossierControleBrancheUIView2 = dossierControleBrancheUIView;
					while (dossierControleBrancheUIView2 != null)
					{
						ConsultationDossierControle.DossierControleBrancheUIView dossierControleBrancheUIView3 = dossierControleBrancheUIView2;
						EntityValueProperty<DossierControleBrancheUI, ConsultationDossierControle.DossierControleBrancheUIView, int?> nbParentSuperviseProperty = ConsultationDossierControle.DossierControleBrancheUIView.NbParentSuperviseProperty;
						int? num;
						if (!dossierControleBrancheUIView2.NbParentSupervise.HasValue)
						{
							int? num2 = null;
							num = num2;
						}
						else
						{
							num = dossierControleBrancheUIView2.NbParentSupervise.GetValueOrDefault() + compteurNbParentSupervise;
						}
						dossierControleBrancheUIView3.SetValueWithoutEdit(nbParentSuperviseProperty, num);
						// Steps through all views of the same child until an Ordre is missing.
						dossierControleBrancheUIView2 = DonnerBrancheView(dossierControleBrancheUIView2.IdFonctionnel, dossierControleBrancheUIView2.Ordre.GetValueOrDefault() + 1);
					}
					ModifierViewNbParentSupervise(dossierControleBrancheUIView.IdFonctionnel, compteurNbParentSupervise);
					// The previous sibling is found from the entity behind view Ordre 1; when
					// there is none the walk over this level ends.
					DossierControleBrancheUI dossierControleBrancheUI2 = DonnerBranchePrecedent(dossierControleBrancheUIView.Entity);
					if (dossierControleBrancheUI2 != null)
					{
						dossierControleBrancheUIView = DonnerBrancheView(dossierControleBrancheUI2.IdFonctionnel, 1);
						continue;
					}
					break;
				}
			}
		}

		/// <summary>
		/// Computes dictionaries through the interop service when the consultation is modifiable or
		/// a previous run was rejected, and returns the merged result; an empty code list yields an
		/// empty result.
		/// </summary>
		private BusinessResult CalculerDictionnaires()
		{
			Stopwatch stopwatch = null;
			// The stopwatch exists only when revision measurement is enabled; otherwise it stays
			// null and the stop call at the end is skipped.
			if (Lanlavik.Compta.Performances.Performance.Default.Modules.MesurerRevision.Value)
			{
				stopwatch = new Stopwatch();
				stopwatch.Start();
			}
			BusinessResult businessResult = new BusinessResult();
			// Rejection state captured at entry so a change can be detected after the call.
			bool possedeRejetCalculDico = PossedeRejetCalculDico;
			List<string> codesDicos = null;
			if (EstConsultationModifiable || PossedeRejetCalculDico)
			{
				if (PossedeRejetCalculDico)
				{
					// Cleared before retrying so that a successful run leaves no pending
					// rejection.
					_possedeRejetCalculDico = false;
				}
				codesDicos = ChargerDictionnaires();
				if (!codesDicos.IsNullOrEmpty())
				{
					// Period information for the last applied period is required; any failure here
					// stops the computation, leaving the error in the returned result.
					BusinessResult<InfoPeriodeClasseurInterop> businessResult2 = ObtenirInfoPeriodePourClasseurInterop(_dernierPeriodeIdApplique);
					businessResult.Merge((BusinessResult)businessResult2);
					if (businessResult.IsSuccess)
					{
						BusinessResult businessResult3 = null;
						// The sender is disposed as soon as the call returns, before its result is
						// inspected.
						using (DictionnaireServiceInteropSender dictionnaireServiceInteropSender = new DictionnaireServiceInteropSender())
						{
							businessResult3 = dictionnaireServiceInteropSender.CalculerDictionnaires(codesDicos, businessResult2.Value);
						}
						// An inaccessible-state violation is reported as "generation in progress"
						// and marks the rejection, so the next call retries even if the
						// consultation is not modifiable.
						if (businessResult3.HasViolations(BusinessErrorKindsCompta.Revisions.ErreurEtatInaccessible))
						{
							businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, ObtenirResource("MsgGenerationEnCours"));
							_possedeRejetCalculDico = true;
						}
						businessResult.Merge(businessResult3);
						// Editability is re-evaluated on failure or when the rejection state
						// changed; for example true at entry, cleared, then a successful call
						// leaves false, which differs and triggers the re-evaluation.
						if (!businessResult.IsSuccess || possedeRejetCalculDico != PossedeRejetCalculDico)
						{
							EvaluerEstConsultationModifiable();
						}
					}
				}
			}
			if (Lanlavik.Compta.Performances.Performance.Default.Modules.MesurerRevision.Value)
			{
				Lanlavik.Compta.Performances.PerformanceHelper.StopperChronoEtDispatcherAffichageResultatMesure("CalculerDictionnaire", stopwatch);
			}
			return businessResult;
		}
	}
}
