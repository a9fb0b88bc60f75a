using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Totalization;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Lanlavik.Compta.ComptaGenerale.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
	/// <summary>
	/// ComptaGenerale - Consultations - Consultation Mvt's - Module.
	/// </summary>
	/// <typeparam name="TEntity">Entité du module</typeparam>
	/// <typeparam name="TEntityView">Type de la vue utilisée par le module</typeparam>
	/// <typeparam name="TFilterEntity">Entité de filtre du module de consultation.</typeparam>
	/// <typeparam name="TFilterEntityView">Type de la vue du filtre utilisée par le module de consultation</typeparam>
	public abstract partial class ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView> : CFGIPItemAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView>, IVueModule, INotificationModule
		where TEntity : class
		where TEntityView : ViewBase<TEntity>
		where TFilterEntity : FiltreConsultationMvt
		where  TFilterEntityView : ViewBase<TFilterEntity>
	{
		#region Traitements Notifications

		private void TraiterMessageNotificationDocument(List<MessageNotificationEventArgs> listeMessage)
		{
			foreach (var message in listeMessage)
			{
				var messageAvecContexte = message as MessageNotificationAvecContexteEventArgs;
				// Only bannette attachment updates whose context has the expected type are
				// handled. Other notifications in the list are ignored.
				if (messageAvecContexte != null && messageAvecContexte.TypeMessage == (TypeMessageNotification)TypeMessageGedNotification.MiseAJourAttachementListeDocumentBannette && messageAvecContexte.Contexte != null && messageAvecContexte.Contexte is ContexteMessageNotificationAttachementDocumentBannette)
				{
					this.TraiterMessageAttachementListeDocumentBannette(messageAvecContexte.Contexte as ContexteMessageNotificationAttachementDocumentBannette);
				}
			}
		}

		/// <summary>
		/// Traiter le message de notification (attachement d'un docuement bannette on ligne consultation)
		/// </summary>
		/// <param name="contexteAttachement">contexte du message de notification</param>
		private void TraiterMessageAttachementListeDocumentBannette(ContexteMessageNotificationAttachementDocumentBannette contexteAttachement)
		{
			// Only entries currently shown are refreshed. An attachment for an entry not in the
			// list is ignored.
			LigneConsultationMvtUIView ligne = this.ListeLigneConsultation.FirstOrDefault(candidat => candidat.Ecriture.Id.Equals(contexteAttachement.EntiteId));
			if (ligne != null)
            {
				BusinessResult<List<Document>> documentsResult = ServiceProviderHelper<IDocumentService>.Instance.ChargerListeDocumentAssocie(
					this.DossierId, ligne.Ecriture.Id, ligne.Ecriture.PeriodeId, TypeAssociationDocument.ParentEcritureIdEgalAEcrituerId);

				// A success with an empty list falls through to CheckBusinessResult, so the flag
				// and the cache stay unchanged.
				if (documentsResult.IsSuccess && EnumerableHelper.IsNotNullOrEmpty(documentsResult.Value))
				{
					ligne.Ecriture.ExisteDocumentGED = true;
					// The cache is emptied before being refilled, so entries from the earlier
					// document list do not remain alongside the new one.
					InstanceFor<DocumentDataProvider>(DocumentDataProvider.Description).ViderCache(contexteAttachement.EntiteId, ligne.Ecriture.PeriodeId, TypeAssociationDocument.ParentEcritureIdEgalAEcrituerId);
					InstanceFor<DocumentDataProvider>(DocumentDataProvider.Description).MettreAJourCache(contexteAttachement.EntiteId, ligne.Ecriture.PeriodeId, TypeAssociationDocument.ParentEcritureIdEgalAEcrituerId, documentsResult.Value);
					// The viewer is refreshed last so that it reads the updated cache and flag.
					GEDHelper.ActualiserVisionneuse(DossierId, contexteAttachement.EntiteId, ligne.Ecriture.PeriodeId, TypeAssociationDocument.ParentEcritureIdEgalAEcrituerId, documentsResult.Value, GEDModuleAppelant.ConsultationMvt, AlimenterCheminGED(ligne.Ecriture.ExerciceId, TypeAssociationDocument.ParentEcritureIdEgalAEcrituerId));
					return;
				}

				this.CheckBusinessResult(documentsResult);
			}
		}

		#endregion

		#region Notifications

		/// <summary>
		/// Afficher un message d'information, 
		/// pour indiquer que les données à venir 
		/// ne correspondent pas au filtre en cours.
		/// </summary>
		protected void AfficherNotificationFiltreEnModification()
		{
			// The mode is set only on change, which avoids raising a redundant property
			// notification.
			if (this.BandeauInformationDisplayMode != DataInformationBlockDisplayMode.Information)
			{
				this.BandeauInformationDisplayMode = DataInformationBlockDisplayMode.Information;
			}
		}

		/// <summary>
		/// Annuler l'affichage du message notifiant 
		/// que le filtre est en cours de modification.
		/// </summary>
		/// <remarks>
		/// Cette méthode s'appelle quand on recharge les données pour correspondre 
		/// à la nouvelle version du filtre en cours.
		/// </remarks>
		protected void AnnulerNotificationFiltreEnModification()
		{
			// Only the filter-editing banner is cleared. A stale-data banner shown in the meantime
			// is kept.
			if (this.BandeauInformationDisplayMode == DataInformationBlockDisplayMode.Information)
			{
				this.BandeauInformationDisplayMode = DataInformationBlockDisplayMode.None;
			}
		}
		
		/// <summary>
		/// Mode d'affichage du bandeau d'information contextuelle,
		/// pour notifier les informations importantes à l'utilisateur.
		/// </summary>
		public DataInformationBlockDisplayMode BandeauInformationDisplayMode
		{
			get { return GetValue<DataInformationBlockDisplayMode>(BandeauInformationDisplayModeProperty); }
			set { SetValue<DataInformationBlockDisplayMode>(BandeauInformationDisplayModeProperty, value); }
		}

		/// <summary>
		/// Notification contenu dans le bandeau d'information contextuelle,
		/// pour notifier les informations importantes à l'utilisateur.
		/// </summary>
		[DependOn(nameof(BandeauInformationDisplayMode))]
		public string BandeauInformationContenu
		{
			get
			{
				// BandeauInformationContenu is recomputed through DependOn whenever the mode
				// changes. Any mode not listed shows no text.
				switch (this.BandeauInformationDisplayMode)
				{
					case DataInformationBlockDisplayMode.ObsoleteData:
						return ApplicationResources.Instance.GetString("ComptaGenerale.Common.Messages.LibelleNotificationDonneesObsoletes");

					case DataInformationBlockDisplayMode.Information:
						return ApplicationResources.Instance.GetString("ComptaGenerale.Common.Messages.LibelleNotificationFiltreEnModification");
					
					case DataInformationBlockDisplayMode.None:
						return string.Empty;
				}

				return string.Empty;
			}
		}

		/// <summary>
		/// Désactiver l'affichage du message de notification donnée obsolètes.
		/// </summary>
		private void AnnulerNotificationDonneesObsoletes()
		{
			// Only the stale-data banner is cleared, so a pending filter-editing banner survives a
			// reload.
			if (this.BandeauInformationDisplayMode == DataInformationBlockDisplayMode.ObsoleteData)
			{
				this.BandeauInformationDisplayMode = DataInformationBlockDisplayMode.None;
			}
		}

		#endregion

		/// <summary>
		/// Méthode permettant de supprimer les doublons d'une séquence selon une clé calculée sur chaque élément.
		/// </summary>
		/// <typeparam name="TSource">Type déclarant les propriétés</typeparam>
		/// <param name="keySelector">Les proprités dont les valeurs sont à supprimer</param>
		private static IEnumerable<TSource> DistinctBy<TSource, TKey>(IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
		{
			// The first element for each key is kept and order is preserved. Evaluation is lazy,
			// so the selector runs only as the result is enumerated.
			HashSet<TKey> seenKeys = new HashSet<TKey>();
			foreach (TSource element in source)
			{
				if (seenKeys.Add(keySelector(element)))
				{
					yield return element;
				}
			}
		}

		public event EventHandler<EventArgs> OnDemandeDonnerFocusConteneurLignesConsultationsEvent;
		private void DonnerFocusGrilleLignes()
		{
			// With no subscriber, the focus request is dropped silently.
			if (this.OnDemandeDonnerFocusConteneurLignesConsultationsEvent != null)
				this.OnDemandeDonnerFocusConteneurLignesConsultationsEvent(this, new EventArgs());
		}

		#region Focus Cellule
		public MettreFocusSurCelluleEnModification MettreFocusCelluleEnModification
		{
			get
			{
				return this._mettreFocusCelluleEnModification;
			}
			set
			{
				this._mettreFocusCelluleEnModification = value;
			}
		}
		#endregion

		/// <summary>
		/// Afficher la visionneuse d'écriture, en ayant pris soin de sauvegarder en premier lieu.
		/// </summary>
		public virtual void AfficherVisionneuseEcriture()
		{
			// Does nothing on an empty list. Otherwise the entry is opened only if saving pending
			// changes succeeded or was not needed.
			if (EnumerableHelper.IsNullOrEmpty(this.ListeLigneConsultation))
				return;

			if (SauvegardeSiModification())
			{
				this.CheckBusinessResult(ConsultationMvtUIRules.AfficherActionEcriture(this.ListeLigneConsultation, ModeAffichageSaisieEcriture.Visionneuse, "ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt.MessageErreurInattendueAfficherVisionneuseEcri"));
				// Messages received while the viewer was open are processed after it returns.
				this.TraiterMessagesRecus();
			}
		}

		#region Affichage Période

		/// <summary>
		/// Historique des périodes précédentes et suivantes affichées.
		/// </summary>
		private HistoriqueAffichagePeriode HistoAffichagePeriode
		{
			get
			{
				if (this._histoAffichagePeriode == null)
					this._histoAffichagePeriode = new HistoriqueAffichagePeriode();
				return this._histoAffichagePeriode;
			}
		}

		/// <summary>
		/// Retourner vrai si on doit afficher la période dans le titre de la première colonne des écritures.
		/// </summary>
		protected virtual bool EstReaffichagePeriodeActif
		{
			get
			{
				// The preference is read once and cached. A failed read returns false without
				// caching, so the next access retries.
				if (!this._estReaffichagePeriodeActif.HasValue)
				{
					var resultat = this.InstanceFor<UtilisateurPrefDataProvider>(PreferenceUtilisateurDataProviderBase<UtilisateurPrefDataProvider, CO_PrefUtilisateur, PrefUtilisateurAttribute, PrefUtilisateur>.Description)
									  .ChargerSynthese(this.DossierId, UIContextBase<EntreeComptaUIContext>.DefaultContext.UtilisateurId);
					if (this.CheckBusinessResult(resultat))
					{
						// No preference record, or one with PositionnementPeriode unset, counts as
						// "period redisplay off".
						if (resultat.Value == null)
							this._estReaffichagePeriodeActif = false;
						else if (resultat.Value.PositionnementPeriode.HasValue)
							this._estReaffichagePeriodeActif = resultat.Value.PositionnementPeriode;
						else
							this._estReaffichagePeriodeActif = false;
					}
					else
						return false;
				}
				return this._estReaffichagePeriodeActif.Value;
			}
		}

		/// <summary>
		/// Réinitialiser la l'historique d'affichage de période.
		/// </summary>
		private void ReinitialiserHistoAffichagePeriode()
		{
			// Nothing is reset when the history was never created, so resetting does not create
			// it.
			if (_histoAffichagePeriode != null)
			{
				this.HistoAffichagePeriode.NbPeriodePrecedente = 0;
				this.HistoAffichagePeriode.NbPeriodeSuivante = 0;
			}
		}

		/// <summary>
		/// Plusieurs appels à LireEcritures sont faits pour essayer de charger les écritures correspondant 
		/// à la période en cours (si on affiche la période par écriture). Seulement le dernier appel doit 
		/// être pris en compte pour mettre à jour l'historique d'affichage de période. Cette méthode incrémente 
		/// le compteur de période si il s'agit du chargement d'une nouvelle période avec succès.
		/// </summary>
		private void IncrementerHistoAffichagePeriode(TypeChargementConsultationMvt typeChargementPeriode)
		{

			// Nothing is counted unless period redisplay is on, so
			// ForcerAffichagePeriodeSelonHisto has nothing to replay in that case.
			if (!this.EstReaffichagePeriodeActif)
				return;
			switch (typeChargementPeriode)
			{
				case TypeChargementConsultationMvt.PeriodePrecedente:
					this.HistoAffichagePeriode.NbPeriodePrecedente++;
					break;
				case TypeChargementConsultationMvt.PeriodeSuivante:
					this.HistoAffichagePeriode.NbPeriodeSuivante++;
					break;
				// Other load types, such as the initial load, do not change the counters.
				default:
					break;
			}
		}

		/// <summary>
		/// Permettre de forcer l'affichage des périodes affichées. Utilisé dans la surcharge PostPostFinalizeModule 
		/// dans le redémarrage après une sauvegarde pour récupérer l'ensemble des lignes avec périodes contactées.
		/// </summary>
		private void ForcerAffichagePeriodeSelonHisto()
		{
			if (!this.EstReaffichagePeriodeActif)
				return;
			// Earlier periods are replayed one by one, then later ones, as many times as each was
			// loaded. For example, 2 previous and 1 next give three AjouterPeriode calls.
			if (this.HistoAffichagePeriode.NbPeriodePrecedente > 0)
			{
				for (int i = 1; i <= this.HistoAffichagePeriode.NbPeriodePrecedente; i++)
				{
					this.AjouterPeriode(TypeChargementConsultationMvt.PeriodePrecedente, true);
				}
			}
			if (this.HistoAffichagePeriode.NbPeriodeSuivante > 0)
			{
				for (int i = 1; i <= this.HistoAffichagePeriode.NbPeriodeSuivante; i++)
				{
					this.AjouterPeriode(TypeChargementConsultationMvt.PeriodeSuivante, true);
				}
			}
		}
		#endregion

		#region Droits Colonnes et propriétés liées
		/// <summary>
		/// Obtenir le droit lié à la colonne Code devise.
		/// </summary>
		public virtual RightType DroitColonneCodeDevise
		{
			get { return RightType.ReadOnly; }
		}

		/// <summary>
		/// Obtenir le droit lié à la colonne Taux de change.
		/// </summary>
		public virtual RightType DroitColonneTauxChange
		{
			get { return RightType.ReadOnly; }
		}

		/// <summary>
		/// Obtenir le droit lié à la colonne Montant débit devise.
		/// </summary>
		public virtual RightType DroitColonneMontantDebitDevise
		{
			get { return RightType.ReadOnly; }
		}

		/// <summary>
		/// Obtenir le droit lié à la colonne Montant crédit devise.
		/// </summary>
		public virtual RightType DroitColonneMontantCreditDevise
		{
			get { return RightType.ReadOnly; }
		}
		#endregion

		/// <summary>
		/// Mode d'affichage du format numérique des colonnes DEBIT/CREDIT devise.
		/// </summary>
		public string FormatTotalMontantDevise
		{
			get
			{
				return this.GetValue<string>(FormatTotalMontantDeviseProperty);
			}
			set
			{
				this.SetValue<string>(FormatTotalMontantDeviseProperty, value);
			}
		}

		/// <summary>
		/// Mettre à jour la propriété FormatTotalMontantDevise.
		/// </summary>
		protected void MettreAjourFormatTotalMontantDevise()
		{
			decimal? totalDebitDevise = this.ListeLigneConsultation.DataTotal.GetTotal(LigneConsultationMvtUIView.MontantDebitDeviseProperty.Name);
			decimal? totalCreditDevise = this.ListeLigneConsultation.DataTotal.GetTotal(LigneConsultationMvtUIView.MontantCreditDeviseProperty.Name);
			// Both totals null means there are no currency amounts to show, and the format falls
			// back to "#".
			if (totalDebitDevise.HasValue || totalCreditDevise.HasValue)
			{
				BusinessResult<DeviseEntreprise> resultDevise = null;
				int nbDecimaleAAfficher = 0;
				if ((this.CurrentItem != null) && (this.ListeLigneConsultation != null) && this.ListeLigneConsultation.Count > 0)
				{
					resultDevise = this.ObtenirDevise();
				}

				// ObtenirDevise is skipped when there is no current item or no line. An empty
				// result then stands in for it so the default-currency path below runs.
				if (resultDevise == null)
				{
					resultDevise = new BusinessResult<DeviseEntreprise>();
				}

				// A successful read with no value (mixed, blank or missing currency) falls back to
				// the default currency's PrecisionPu. Merge carries a failure of that read into
				// resultDevise so the check below clears the format.
				if (this.CheckBusinessResult(resultDevise) && resultDevise.Value == null)
				{
					BusinessResult<Devise> resultatDeviseParDefaut = this.InstanceFor<DevisesBusinessDataProvider>(DevisesBusinessDataProvider.DefaultDescription).LireDeviseParDefaut();
					resultDevise.Merge(resultatDeviseParDefaut);
					if (resultDevise.IsSuccess)
					{
						if (resultatDeviseParDefaut.Value != null)
						{
							nbDecimaleAAfficher = resultatDeviseParDefaut.Value.PrecisionPu;
						}
					}

				}
				else if (resultDevise.Value != null)
				{
					nbDecimaleAAfficher = resultDevise.Value.PrecisionPu;
				}

				if (this.CheckBusinessResult(resultDevise))
				{
					// For example, with PrecisionPu 2 the integer-part format gets two decimal
					// places.
					this.FormatTotalMontantDevise = FormatsHelper.AjouterDecimalesDansFormatText(
														FormatsHelper.FormatTextMontantPartieEntiere,
														nbDecimaleAAfficher);
				}
				else
				{
					// The format is cleared when the currency read fails, so no totals are shown
					// with the wrong precision.
					this.FormatTotalMontantDevise = "";
				}
			}
			else
			{
				this.FormatTotalMontantDevise = "#";
			}
		}

		/// <summary>
		/// Permettre d'obtenir la devise de l'ensemble des lignes de consultation.
		/// </summary>
		/// <returns>retourne la devise sous forme de BusinessResult</returns>
		private BusinessResult<DeviseEntreprise> ObtenirDevise()
		{
			BusinessResult<DeviseEntreprise> resultDevise = new BusinessResult<DeviseEntreprise>();
			// Despite its name, this flag is true when two non-blank codes differ. Lines with a
			// blank code are ignored, so EUR, blank, EUR still counts as one currency.
			bool codeDeviseTousIdentiques = false;
			string codeDeviseEnComparaison = string.Empty;
			foreach (LigneConsultationMvtUIView ligneConsultationMvt in this.ListeLigneConsultation)
			{
				if (!string.IsNullOrWhiteSpace(ligneConsultationMvt.CodeDevise) && string.IsNullOrWhiteSpace(codeDeviseEnComparaison))
				{
					codeDeviseEnComparaison = ligneConsultationMvt.CodeDevise;
				}
				else if (!string.IsNullOrWhiteSpace(ligneConsultationMvt.CodeDevise) && !String.Equals(codeDeviseEnComparaison, ligneConsultationMvt.CodeDevise))
				{
					codeDeviseTousIdentiques = true;
					break;
				}
			}

			// A company currency is read only when every non-blank code matches. Mixed codes or
			// all-blank codes return an empty successful result, which the caller treats as "use
			// the default currency".
			if (!codeDeviseTousIdentiques && !string.IsNullOrWhiteSpace(codeDeviseEnComparaison))
			{
				resultDevise = this.InstanceFor<DevisesBusinessDataProvider>(DevisesBusinessDataProvider.DefaultDescription).LireDeviseEntreprise(codeDeviseEnComparaison, this.DossierId);
			}

			return resultDevise;
		}

		/// <summary>
		/// Permet de surcharger le tri sur les IdTechniques d'écriture et de lignes d'écriture pour les mettre dans le même sens.
		/// </summary>
		protected void SurchargerTriMouvements()
		{
			// Forces EcritureId then NoOrdre, both ascending, as the last sort keys so lines of
			// one entry stay together in posting order whatever column the user sorted on. Skipped
			// when NoOrdre is already last, which keeps a second call from re-adding the pair, and
			// when there is no sort at all.
			if (ListeLigneConsultation.SortDescriptions.HasElement())
			{
				if (!string.Equals(ListeLigneConsultation.SortDescriptions.Last().PropertyName, "NoOrdre", StringComparison.CurrentCultureIgnoreCase))
				{
					// Each loop removes at most one match and breaks at once, because removing
					// from SortDescriptions while enumerating it would invalidate the enumerator.
					foreach (System.ComponentModel.SortDescription description in ListeLigneConsultation.SortDescriptions)
					{
						if (string.Equals(description.PropertyName, "EcritureId", StringComparison.CurrentCultureIgnoreCase))
						{
							this.ListeLigneConsultation.SortDescriptions.Remove(description);
							break;
						}
					}
					foreach (System.ComponentModel.SortDescription description in ListeLigneConsultation.SortDescriptions)
					{
						if (string.Equals(description.PropertyName, "NoOrdre", StringComparison.CurrentCultureIgnoreCase))
						{
							this.ListeLigneConsultation.SortDescriptions.Remove(description);
							break;
						}
					}
					// Added after the removals, so a user sort such as Montant descending becomes
					// Montant, EcritureId, NoOrdre, each key appearing only once.
					this.ListeLigneConsultation.SortDescriptions.Add(new System.ComponentModel.SortDescription("EcritureId", System.ComponentModel.ListSortDirection.Ascending));
					this.ListeLigneConsultation.SortDescriptions.Add(new System.ComponentModel.SortDescription("NoOrdre", System.ComponentModel.ListSortDirection.Ascending));
				}
			}
		}
	}
}
