/*
 * Drives the entry form for a MesEditionsEtat, which always opens on a new item. The constructor
 * hooks handlers onto the view's property descriptors: Changing handlers add errors for a proposed
 * value, and Changed handlers cascade updates. Choosing a report type clears the chosen report and
 * stores serialized default criteria. Choosing a report copies its PerimetreId and Code. A
 * whole-item Validating handler repeats the field checks, and lookup Initialize handlers fill the
 * query parameters. ListeChapitresLookup is shared by the chapter lookup and the label check, so
 * it should be set before either runs.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Listes;
using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Listes;
using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Views;
using static Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.UIRules.MesEditionsUIRules;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Modales
{
	/// <summary>
	/// Module de gestion du formulaire de saisie d'un élément de type <see cref="MesEditionsEtat"/>.
	/// </summary>
	public class SaisieMesEditionsEtatModule : UIItemModule<MesEditionsEtat, MesEditionsEtatView>
	{
		/// <summary>
		/// Commande d'appel de la fenêtre de sélection des critères.
		/// </summary>
		public static readonly ViewCommandProperty<SaisieMesEditionsEtatModule> CriteresDefautCommandProperty = new ViewCommandProperty<SaisieMesEditionsEtatModule>("CriteresDefautCommand", CriteresDefautCommandProperty_Execute);

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="SaisieMesEditionsEtatModule"/>.
		/// </summary>
		public SaisieMesEditionsEtatModule()
		{
			// Changing handlers run before a value is stored and report through e.BusinessResult;
			// Changed handlers run after the view holds the new value.
			MesEditionsEtatView.ChapitreIdProperty.Changing += this.ChapitreIdProperty_Changing;
			MesEditionsEtatView.LibelleProperty.Changing += this.LibelleProperty_Changing;
			MesEditionsEtatView.TypeEtatProperty.Changing += this.TypeEtatProperty_Changing;
			MesEditionsEtatView.TypeEtatProperty.Changed += this.TypeEtatProperty_Changed;
			MesEditionsEtatView.EtatEntityKeyProperty.Changing += this.EtatEntityKeyProperty_Changing;
			MesEditionsEtatView.EtatEntityKeyProperty.Changed += EtatEntityKeyProperty_Changed;
			MesEditionsEtatView.MesEditionsEtatViewInstance.Validating += this.MesEditionsEtatViewInstance_Validating;

			// Each lookup raises Initialize before it queries, so these handlers can set its
			// parameter object from the current item and context.
			MesEditionsChapitreLookupModule.LookupEvents[MesEditionsEtatView.ChapitreIdProperty].Initialize += this.LookupChapitre_Initialize;
			TypeEtatLookupModule.LookupEvents[MesEditionsEtatView.TypeEtatProperty].Initialize += this.LookupTypeEtat_Initialize;
			EtatLookupModule.LookupEvents[MesEditionsEtatView.EtatEntityKeyProperty].Initialize += this.LookupParamEtat_Initialize;
		}

		/// <summary>
		/// Initialise le module en passant en mode ajout.
		/// </summary>
		public override void OnInitialized()
		{
			base.OnInitialized();
			// Called after base initialization, so the form starts in add mode on a new
			// MesEditionsEtat.
			this.Manager.Add();
		}

		/// <summary>
		/// Liste des chapitres des états utilisée pour la base du LookUp des chapitres.
		/// </summary>
		public List<MesEditionsChapitre> ListeChapitresLookup { get; set; }

		#region Validations

		/// <summary>
		/// Déclenche le Validating sur la propriété <see cref="MesEditionsEtatView.ChapitreIdProperty"/>.
		/// </summary>
		private void ChapitreIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<MesEditionsEtat, MesEditionsEtatView, Guid> e)
		{
			// This error is added without a property selector, unlike the TypeEtat and report
			// checks below.
			if (e.ProposedValue.IsNullOrEmpty())
			{
				e.BusinessResult.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Editions.MesEditions.Modales.SaisieMesEditionsEtatForm.ErreurChapitreIdVide");
			}
		}

		/// <summary>
		/// Déclenche le Validating sur la propriété <see cref="MesEditionsEtatView.LibelleProperty"/>.
		/// </summary>
		private void LibelleProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<MesEditionsEtat, MesEditionsEtatView, string> e)
		{
			// Label rules live in VerifierLibelleMesEditionsEtat, which gets the chapter list, the
			// view and the proposed label; its errors are merged into this change's result.
			e.BusinessResult.Merge(VerifierLibelleMesEditionsEtat(this.ListeChapitresLookup, e.EntityView, e.ProposedValue));
		}

		/// <summary>
		/// Déclenche le Validating sur la propriété <see cref="MesEditionsEtatView.TypeEtatProperty"/>.
		/// </summary>
		private void TypeEtatProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<MesEditionsEtat, MesEditionsEtatView, TypeEtat?> e)
		{
			if (!e.ProposedValue.HasValue)
			{
				e.BusinessResult.AddError(() => e.EntityView.TypeEtat, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Editions.MesEditions.Modales.SaisieMesEditionsEtatForm.ErreurTypeEtatVide");
			}
		}

		/// <summary>
		/// Déclenche le changed sur la propriété <see cref="MesEditionsEtatView.TypeEtatProperty"/>.
		/// </summary>
		private void TypeEtatProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<MesEditionsEtat, MesEditionsEtatView, TypeEtat?> e)
		{
			// A report picked under the previous type may not match the new one. The key's
			// Changing check only rejects null for ByUI changes, so this reset can pass, and its
			// Changed handler then clears PerimetreId and EtatCode.
			e.EntityView.EtatEntityKey = null;

			// TypeEtat.Value is read without a HasValue check; the Changing handler above adds an
			// error when the proposed type is null. The last argument is false here, while the
			// criteria command passes true.
			BusinessResult<CriteresEditionBase> resultat = CriteresEditionRules.ObtenirCriteresParDefaut(e.EntityView.TypeEtat.Value, EntreeComptaUIContext.DefaultContext.DossierId, e.EntityView.Module.InstanceFor<FournisseurDonneesEcriture>(FournisseurDonneesEcriture.DefaultDescription), false);
			// Criteres is overwritten only when CheckBusinessResult accepts the result; otherwise
			// the previous string stays.
			if (e.EntityView.CheckBusinessResult(resultat))
			{
				e.EntityView.Criteres = CriteresEditionRules.SerialiserCriteres(resultat.Value);
			}
		}

		/// <summary>
		/// Déclenche le Validating sur la propriété <see cref="MesEditionsEtatView.EtatEntityKeyProperty"/>.
		/// </summary>
		private void EtatEntityKeyProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<MesEditionsEtat, MesEditionsEtatView, EntityKey> e)
		{
			// Null is rejected only when the user makes the change, so code can still clear the
			// key.
			if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI && e.ProposedValue == null)
			{
				e.BusinessResult.AddError(() => e.EntityView.EtatEntityKey, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Editions.MesEditions.Modales.SaisieMesEditionsEtatForm.ErreurCodeEtatVide");
			}
		}

		/// <summary>
		/// Déclenche le changed sur la propriété <see cref="MesEditionsEtatView.EtatEntityKeyProperty"/>.
		/// </summary>
		private static void EtatEntityKeyProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<MesEditionsEtat, MesEditionsEtatView, EntityKey> e)
		{
			// BeginEdit is called before PerimetreId and EtatCode are written.
			e.EntityView.BeginEdit();

			if (e.CurrentValue != null)
			{
				// The key must hold "PerimetreId" and "Code" entries; Guid.Parse throws if the
				// PerimetreId text is not a valid Guid.
				e.EntityView.PerimetreId = Guid.Parse(e.CurrentValue["PerimetreId"].ToString());
				e.EntityView.EtatCode = e.CurrentValue["Code"].ToString();
			}
			else
			{
				e.EntityView.PerimetreId = null;
				e.EntityView.EtatCode = null;
			}
		}

		/// <summary>
		/// Déclenche le Validating sur la <see cref="ItemView"/> du module.
		/// </summary>
		private void MesEditionsEtatViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<MesEditionsEtat, MesEditionsEtatView> e)
		{
			// Repeats the per-field rules on the whole item, so fields the user never touched are
			// still checked before the item is accepted.
			if (e.EntityView.ChapitreId.IsNullOrEmpty())
			{
				e.BusinessResult.AddError(() => e.EntityView.ChapitreId, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Editions.MesEditions.Modales.SaisieMesEditionsEtatForm.ErreurChapitreIdVide");
			}

			e.BusinessResult.Merge(VerifierLibelleMesEditionsEtat(this.ListeChapitresLookup, e.EntityView, e.EntityView.Libelle));

			if (!e.EntityView.TypeEtat.HasValue)
			{
				e.BusinessResult.AddError(() => e.EntityView.TypeEtat, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Editions.MesEditions.Modales.SaisieMesEditionsEtatForm.ErreurTypeEtatVide");
			}

			// Presence of a report is tested through EtatCode, which is derived from the key, but
			// the error is attached to EtatEntityKey so it shows on the report lookup.
			if (string.IsNullOrEmpty(e.EntityView.EtatCode))
			{
				e.BusinessResult.AddError(() => e.EntityView.EtatEntityKey, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Editions.MesEditions.Modales.SaisieMesEditionsEtatForm.ErreurCodeEtatVide");
			}
		}

		#endregion

		#region LookUps

		/// <summary>
		/// Initialise le LookUp de la propriété <see cref="MesEditionsEtatView.EtatEntityKeyProperty"/>.
		/// </summary>
		private void LookupParamEtat_Initialize(object sender, InitializeLookupModuleEventArgs<EtatQuery> e)
		{
			// Restricts the report lookup to the current type; with no type chosen, an empty list
			// is passed.
			if (this.CurrentItem.TypeEtat.HasValue)
			{
				e.Params.ListeTypeEtat = new List<TypeEtat>() { this.CurrentItem.TypeEtat.Value };
			}
			else
			{
				e.Params.ListeTypeEtat = new List<TypeEtat>();
			}

			// Only active reports are offered.
			e.Params.UniquementEtatActif = true;

			// AppelerDepuisTortaLia is false in AccesDistant mode and true in every other mode.
			if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.AccesDistant)
			{
				e.Params.AppelerDepuisTortaLia = false;
			}
			else
			{
				e.Params.AppelerDepuisTortaLia = true;
			}
			e.Params.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
			e.Params.CodeCollaborateur = EntreeComptaUIContext.DefaultContext.CodeCollaborateur;
			// The current dossier is read through a new ObjectContext. EstDossierTest is true only
			// for an enterprise dossier whose EstDossierDeTest has the value true. A
			// non-enterprise dossier, or one where that flag is null or false, gives false.
			Dossier dossierCourant = new ObjectContext(null).InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant;
			e.Params.EstDossierTest = dossierCourant.EstEntreprise && dossierCourant.DossierEntreprise.EstDossierDeTest.HasValue ? dossierCourant.DossierEntreprise.EstDossierDeTest.Value : false;
			e.Params.FiltrerConditions = false;
		}

		/// <summary>
		/// Initialise le LookUp de la propriété <see cref="MesEditionsEtatView.TypeEtatProperty"/>.
		/// </summary>
		private void LookupTypeEtat_Initialize(object sender, InitializeLookupModuleEventArgs<TypeEtatLookupParams> e)
		{
			// The type lookup offers only the list returned by ObtenirListeTypeEtatAyantDroit,
			// which comes from MesEditionsUIRules through the static using.
			e.Params.ListeTypeEtat = ObtenirListeTypeEtatAyantDroit();
		}

		/// <summary>
		/// Initialise le LookUp de la propriété <see cref="MesEditionsEtatView.ChapitreIdProperty"/>.
		/// </summary>
		private void LookupChapitre_Initialize(object sender, InitializeLookupModuleEventArgs<MesEditionsChapitreLookupParams> e)
		{
			// This is the same list the label checks receive; it is null unless
			// ListeChapitresLookup was set.
			e.Params.ListeMesEditionsChapitre = this.ListeChapitresLookup;
		}

		#endregion

		#region Propriété : CriteresDefautCommand

		/// <summary>
		/// Permet d’appeler la fenêtre de sélection des critères.
		/// </summary>
		public ViewCommand CriteresDefautCommand
		{
			get
			{
				// Returns the command registered by CriteresDefautCommandProperty for this module.
				return GetValue(CriteresDefautCommandProperty);
			}
		}

		/// <summary>
		/// Méthode exécutée à chaque fois que la propriété est appelée
		/// </summary>
		private static void CriteresDefautCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieMesEditionsEtatModule> e)
		{
			// Here e.EntityView is the module itself, so CurrentItem is the view being edited.
			// Without a type, only a warning is shown and no window opens.
			if (e.EntityView.CurrentItem.TypeEtat.HasValue)
			{
				SaisieCriteresEditionForm frmCriteres = new SaisieCriteresEditionForm();
				CriteresEditionBase criteres = null;
				// An empty or whitespace Criteres string yields fresh defaults, computed with the
				// flag true. Otherwise the stored string is deserialized and updated for the
				// current type.
				if (string.IsNullOrWhiteSpace(e.EntityView.CurrentItem.Criteres))
				{
					BusinessResult<CriteresEditionBase> resultat = CriteresEditionRules.ObtenirCriteresParDefaut(e.EntityView.CurrentItem.TypeEtat.Value,
																												EntreeComptaUIContext.DefaultContext.DossierId,
																												(IFournisseurDonneesEcriture)e.EntityView.InstanceFor<FournisseurDonneesEcriture>(FournisseurDonneesEcriture.DefaultDescription),
																												true);
					// If the defaults are rejected, criteres stays null and the window still opens
					// with null criteria.
					if (e.EntityView.CheckBusinessResult(resultat))
					{
						criteres = resultat.Value;
					}
				}
				else
				{
					criteres = MesEditionsRules.DeserialiserCriteresEtMettreAJour(e.EntityView.CurrentItem.Criteres, e.EntityView.CurrentItem.TypeEtat.Value);
				}

				// The window runs in EditionSimple mode. It receives the form type derived from
				// TypeEtat and the type itself, and returns the criteria as edited in the window.
				CriteresEditionBase criteresRevaloriser = frmCriteres.AfficherFenetreCriteresAvances(ModeFonctionnementFenetreCriteres.EditionSimple, criteres, EditionsRules.TransformeTypeEtatEnTypeFormePourCriteres(e.EntityView.CurrentItem.TypeEtat.Value), e.EntityView.CurrentItem.TypeEtat.Value);
				// Only an OK result writes back, so cancelling keeps the stored Criteres string
				// unchanged.
				if (frmCriteres.DialogResult == DialogResult.OK)
				{
					// The returned criteria are updated for the type and serialized back into
					// Criteres, the same string form read above.
					e.EntityView.CurrentItem.Criteres = MesEditionsRules.MettreAJourEtSerialiserCriteres(criteresRevaloriser, e.EntityView.CurrentItem.TypeEtat.Value);
				}
			}
			else
			{
				DialogBox.Warning("ComptaGenerale.Editions.MesEditions.Modales.SaisieMesEditionsEtatForm.AvertissementTypeEtatVide");
			}
		}

		#endregion
	}
}
