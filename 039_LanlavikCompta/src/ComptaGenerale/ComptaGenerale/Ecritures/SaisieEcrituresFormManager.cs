/*
 * Picks and opens the journal-entry input form that matches an entry's input mask, provided the
 * user holds the right tied to that mask. The entry points load an entry by id through
 * EcritureDataProvider, or take an entry already in memory, a template description or a list of
 * entries, and build a ContexteSaisieEcriture from it. That context goes to InstancierProxy, which
 * opens the form with ShowDialog and returns its DialogResult, or to InstancierProxyModification,
 * which opens it with Show. When the mask is null or not permitted, both paths ask
 * IEcritureService.DonneSaisieParDefaut for a default mask and then open SaisiePieceFormProxy,
 * read-only in visualisation mode when the right is missing. Every rights check goes through
 * EstSaisieAccessibleSuivantMasque, which always lets template entries through. Errors are
 * gathered in BusinessResult objects that are either returned to the caller or shown with
 * UIBusinessResultHelper.ShowViolations.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.FormProxy;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using UIContext = Lanlavik.Compta.Common.EntreeComptaUIContext;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
	/// <summary>
	/// Classe utilitaire permettant d'interfacer les Forms de saisie
	/// </summary>
	public static class SaisieEcrituresFormManager
	{
		#region Méthodes publiques

		/// <summary>
		/// Donne le masque de saisie par défaut de l'utilisateur et de l'entité
		/// </summary>
		/// <param name="provider">Objet à partir duquel va être cherché le bon provider</param>
		private static BusinessResult<MasqueSaisieEcriture> DonnerMasqueSaisieParDefaut(IObjectProvider provider)
		{
			// The result is built locally and only gets the provider's value on success, so the
			// caller gets a usable mask in every case.
			var result = new BusinessResult<MasqueSaisieEcriture>();

			// Normal is what callers receive when the context has no user id or when the
			// preference lookup is not successful.
			result.Value = MasqueSaisieEcriture.Normal;

			// The per-user preference is read only when GuidHelper.IsNullOrEmpty does not flag the
			// context's user id.
			if (!GuidHelper.IsNullOrEmpty(UIContext.GetContext(provider).UtilisateurId))
			{
                // Reads the user's default mask for the context's dossier and user, using the
                // provider passed in rather than UIContext.DefaultContext.
                var result2 = provider.InstanceFor<UtilisateurPrefDataProvider>(UtilisateurPrefDataProvider.Description).DonnerSaisieParDefaut(UIContext.GetContext(provider).DossierId,
                                                                                                                                               UIContext.GetContext(provider).UtilisateurId);

			    // A failed lookup is neither merged nor reported, so its violations are dropped
			    // and the method still returns Normal.
			    if (result2.IsSuccess)
			    {
			        result.Merge(result2);
                    result.Value = result2.Value;
                }
			}

			return result;
		}

		/// <summary>
		/// Test si une saisie par défaut autorisée (SP - Droit de saisie par défaut) (SP - Droit à la fonctionnalité de saisie par défaut)
		/// </summary>
		/// <param name="provider"></param>
		/// <returns></returns>
		public static BusinessResult<bool> EstSaisieParDefautAutorisee(IObjectProvider provider)
		{
			// Value stays false, the bool default, when the mask lookup is not successful.
			var result = new BusinessResult<bool>();

			var result2 = DonnerMasqueSaisieParDefaut(provider);
			result.Merge(result2);
			if (result2.IsSuccess)
			{
				// A fresh context with only ModeAffichage set means the answer rests on the mask's
				// right alone, not on any loaded entry.
				var contexteSaisie = new ContexteSaisieEcriture();
				contexteSaisie.ModeAffichage = ModeAffichageSaisieEcriture.Saisie;
				result.Value = EstSaisieAccessibleSuivantMasque(result2.Value, contexteSaisie);
			}

			return result;
		}

		/// <summary>
		/// Ouvre la saisie par défaut de l'utilisateur et de l'entité
		/// </summary>
		/// <param name="provider">Objet à partir duquel va être cherché le bon provider</param>
		public static void OuvrirSaisieParDefaut(IObjectProvider provider)
		{
			// Errors from both lookups are gathered here, so the second check only runs when the
			// first one succeeded.
			BusinessResult businessResult = new BusinessResult();

			var result2 = DonnerMasqueSaisieParDefaut(provider);
			businessResult.Merge(result2);

			// When the mask lookup is not successful the method returns without opening a form or
			// showing anything.
			if (businessResult.IsSuccess)
			{
				// Vérification des droits
				var result3 = EstSaisieParDefautAutorisee(provider);
				businessResult.Merge(result3);
				if (businessResult.IsSuccess)
				{
					if (result3.Value)
					{
						// The form opens through SaisieEcriFormProxyManager, not through
						// InstancierProxy, so none of the fallback logic below applies here.
						Show(result2.Value);
					}
					else
					{
                        // The warning text is given as a resource key, not as a literal message.
                        DialogBox.Warning("ComptaGenerale.Ecritures.EcrituresErrors.DroitSaisieParDefaut");
					}
				}
				else
				{
					// Only violations from the rights check reach this branch, because a failed
					// mask lookup never enters the outer block.
					UIBusinessResultHelper.ShowViolations(businessResult);
				}
			}
		}

		/// <summary>
        /// Ouvre une feuille de saisie à l'état modification
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="ecritureId">Identifiant de l'écriture désirée</param>
		/// <param name="mvtIdASelectionner">Guid du mouvement à sélectionner à l'ouverture. Null si aucun.</param>
		/// <param name="contexte">Objet à partir duquel va être cherché le bon provider</param>
        /// <param name="modeAffichage"></param>
		public static BusinessResult ShowDialog(Guid dossierId, Guid ecritureId, Guid? mvtIdASelectionner, IObjectProvider contexte, ModeAffichageSaisieEcriture modeAffichage)
		{
			// This stays null only on the throwing path, so every returned result is non-null.
			BusinessResult<Ecriture> result = null;
			// An empty id is treated as a programming error and throws instead of going into the
			// returned result.
			if (!Guid.Empty.Equals(ecritureId))
			{
				// These flags pick which parts of the entry are loaded. The auxiliary,
				// fixed-asset, VAT and complementary-info parts are needed because the forms and
				// the mask read them.
				NiveauContenuEcriture filtreEcriture = NiveauContenuEcriture.Base
													   | NiveauContenuEcriture.EcritureAuxiliaire
													   | NiveauContenuEcriture.EcritureImmobilisation
													   | NiveauContenuEcriture.InfoComplementaire
													   | NiveauContenuEcriture.EcritureInfosComplementaireImmo
													   | NiveauContenuEcriture.EcritureInfosComplementaireTVA
													   | NiveauContenuEcriture.EcritureTVA;

				// These flags pick the parts loaded for each movement: base, analytic, auxiliary,
				// statistical and VAT data.
				NiveauContenuMouvement filtreMouvement = NiveauContenuMouvement.InfoAnalytique
														 | NiveauContenuMouvement.MouvementAuxiliaire
														 | NiveauContenuMouvement.InfoBase
														 | NiveauContenuMouvement.MouvementStatistique
														 | NiveauContenuMouvement.InfoTVA;

                // The load control mode is passed as ChargerSiNonEquilibreAvecWarning.
                result = contexte.InstanceFor<EcritureDataProvider>(EcritureDataProvider.Description).ChargerEcriture(dossierId, ecritureId, filtreEcriture, filtreMouvement, TypeControleChargementEcriture.ChargerSiNonEquilibreAvecWarning);
				// DonneeIncorrecte violations are shown to the user at once and then cleared, so
				// the caller only receives the remaining outcome.
				if (result.IsSuccess && result.HasViolations(COBusinessErrorKinds.DonneeIncorrecte))
				{
					UIBusinessResultHelper.ShowViolations(result);
					result.Clear(COBusinessErrorKinds.DonneeIncorrecte);
				}

                // A successful load can still yield no entry; that case is turned into a
                // DonneeIntrouvable error below.
                if (result.IsSuccess && result.Value != null)
                {
                    ContexteSaisieEcriture contexteSaisie = new ContexteSaisieEcriture();
                    contexteSaisie.ModeAffichage = modeAffichage;
                    contexteSaisie.EcritureChargee = result.Value;
                    contexteSaisie.MvtIdASelectionner = mvtIdASelectionner;

                    // Editing modes get OK and Cancel. Visualisation only gets Cancel, so the
                    // dialog cannot be confirmed.
                    var boutons = DialogHostButton.OK | DialogHostButton.Cancel;
                    if (contexteSaisie.ModeAffichage == ModeAffichageSaisieEcriture.Visualisation)
                    {
                        boutons = DialogHostButton.Cancel;
                    }
                    // The entry's stored mask chooses the form. The dialog outcome, including any
                    // rights error from the fallback, is merged into the returned result.
                    result.Merge(InstancierProxy(result.Value.EcritureInfosComplementaire.MasqueSaisieEcriture, contexteSaisie, boutons));
                    // Invalidation runs after the dialog returns, whether it was confirmed or
                    // cancelled.
                    contexte.InstanceFor<EcritureDataProvider>(EcritureDataProvider.Description).InvaliderEcriture(ecritureId);
                }
                else if (result.IsSuccess && result.Value == null)
                {
                    // The error message is given as a resource key.
                    result.AddError(BusinessErrorKindsCompta.Common.DonneeIntrouvable, "ComptaGenerale.Ecritures.EcrituresErrors.EcritureNonTrouvee");
                }
            }
			else
			{
				throw new ArgumentException("L'écritureId n'est pas renseigné");
			}

			// Violations other than DonneeIncorrecte are not shown here; the caller has to display
			// them.
			return result;
		}

		/// <summary>
        /// Ouvre une feuille de saisie à l'état modification
		/// </summary>
		/// <param name="ecriture">Mouvements à éditer si on a déjà les mouvements en mémoire</param>
        /// <param name="modeAffichage"></param>
		public static void ShowDialog(Ecriture ecriture, ModeAffichageSaisieEcriture modeAffichage)
		{
			// A null entry is silently ignored.
			if (ecriture != null)
			{
				var contexteSaisie = new ContexteSaisieEcriture();
				contexteSaisie.ModeAffichage = modeAffichage;
				contexteSaisie.EcritureChargee = ecriture;
				contexteSaisie.MvtIdASelectionner = null;

				// Unlike the id-based overload, the buttons are always OK and Cancel, even in
				// Visualisation mode, and the DialogResult is discarded.
				BusinessResult br = InstancierProxy(ecriture.EcritureInfosComplementaire.MasqueSaisieEcriture, contexteSaisie, DialogHostButton.OK | DialogHostButton.Cancel);
				if (!br.IsSuccess)
				{
					UIBusinessResultHelper.ShowViolations(br);
				}
			}
		}

        /// <summary>
        /// Ouverture de la saisie à partir d'un modèle d'écriture
        /// </summary>
        /// <param name="ecritureModeleDesc"></param>
        public static void ShowDialog(EcritureModeleDescription ecritureModeleDesc, Guid exerciceId, Guid journalId)
        {
            // Both the description and its linked entry must be present, otherwise nothing opens
            // and nothing is reported.
            if (ecritureModeleDesc != null && ecritureModeleDesc.EcritureLiee != null)
            {
                var contexteSaisie = new ContexteSaisieEcriture();
                contexteSaisie.ModeAffichage = ModeAffichageSaisieEcriture.SaisieModele;

                // The linked entry's mask is nullable; a missing mask falls back to Normal, so
                // InstancierProxy always receives a value here.
                if (ecritureModeleDesc.EcritureLiee.MasqueSaisieEcriture != null)
                {
                    contexteSaisie.MasqueSaisieEcriture = (MasqueSaisieEcriture)ecritureModeleDesc.EcritureLiee.MasqueSaisieEcriture;
                }
                else
                {
                    contexteSaisie.MasqueSaisieEcriture = MasqueSaisieEcriture.Normal;
                }
                
                // Lorsque qu'on travaille avec un modèle d'écriture il nous faut son identifiant.                                     
                contexteSaisie.ModeleEcritureId = ecritureModeleDesc.Id;
                contexteSaisie.MvtIdASelectionner = null;
                // A blank entry is seeded with the template's dossier and the chosen exercise and
                // journal; the form fills in the rest from the template id.
                contexteSaisie.EcritureChargee = new Ecriture();
                contexteSaisie.EcritureChargee.DossierId = ecritureModeleDesc.IdDossier;

                contexteSaisie.EcritureChargee.EcritureInfosBase = new EcritureInfosBase();
                contexteSaisie.EcritureChargee.EcritureInfosBase.ExerciceId = exerciceId;
                contexteSaisie.EcritureChargee.EcritureInfosBase.JournalId = journalId;
                var boutons = DialogHostButton.OK | DialogHostButton.Cancel;
                // The mask is read back from the context, so the value settled above decides which
                // form opens if the right allows it.
                BusinessResult br = InstancierProxy(contexteSaisie.MasqueSaisieEcriture, contexteSaisie, boutons);
                if (!br.IsSuccess)
                {
                    UIBusinessResultHelper.ShowViolations(br);
                }
            }
        }

	    /// <summary>
	    /// Ouverture de la saisie à partir d'un modèle d'écriture
	    /// </summary>
	    /// <param name="ecritureModele"></param>
	    public static Ecriture ShowModeleEcriture(Ecriture ecritureModele)
	    {
	        // The caller's entry object itself is placed in the context and returned on
	        // confirmation, so the form's edits reach the caller through it.
	        var contexteSaisie = new ContexteSaisieEcriture();
	        contexteSaisie.ModeAffichage = ModeAffichageSaisieEcriture.Saisie;
	        contexteSaisie.EcritureChargee = ecritureModele;
	        contexteSaisie.MvtIdASelectionner = null;
	        // Marking the input as a template makes EstSaisieAccessibleSuivantMasque return true,
	        // so user rights never block this path.
	        contexteSaisie.TypeSaisieEcriture = TypeSaisieEcriture.ModeleEcriture;

	        var boutons = DialogHostButton.OK | DialogHostButton.Cancel;
	        // The stored mask may be null. The fallback in InstancierProxy then also opens the
	        // piece form, because the template type passes its check.
	        var br = InstancierProxy(ecritureModele.EcritureInfosComplementaire.MasqueSaisieEcriture, contexteSaisie, boutons);

	        // Cancel or any failure returns null, so callers must test for null before using the
	        // result.
	        if (br.IsSuccess && br.Value != DialogResult.Cancel)
	        {
	            return contexteSaisie.EcritureChargee;
	        }

	        return null;
	    }

        /// <summary>
        /// Maps an input mask to the user right that allows it and returns whether
        /// ManagerDroitsCompta grants that right.
        /// </summary>
        private static bool EstSaisieAccessibleSuivantMasque(MasqueSaisieEcriture masque, ContexteSaisieEcriture contexteSaisie)
        {
            // Template entries skip the rights check for every mask.
            if(contexteSaisie.TypeSaisieEcriture == TypeSaisieEcriture.ModeleEcriture)
            {
                return true;
            }
            // The Normal mask is tied to the SaisieSurPiece right; every other mask has a right of
            // the same name.
            switch (masque)
            {
                case MasqueSaisieEcriture.Normal:
                    return ManagerDroitsCompta.Droit(IdentifiantsPrefUtilisateur.SaisieSurPiece);

                case MasqueSaisieEcriture.Bordereau:
                    return ManagerDroitsCompta.Droit(IdentifiantsPrefUtilisateur.SaisieBordereaux);

                case MasqueSaisieEcriture.Achat:
                    return ManagerDroitsCompta.Droit(IdentifiantsPrefUtilisateur.SaisieAchat);

                case MasqueSaisieEcriture.Vente:
                    return ManagerDroitsCompta.Droit(IdentifiantsPrefUtilisateur.SaisieVente);

                case MasqueSaisieEcriture.Tresorerie:
                    return ManagerDroitsCompta.Droit(IdentifiantsPrefUtilisateur.SaisieTresorerie);

                case MasqueSaisieEcriture.OD:
                    return ManagerDroitsCompta.Droit(IdentifiantsPrefUtilisateur.SaisieOD);

                // Any mask value with no case is refused.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Instanciation et ouverture du proxy d'Etat adapté au masque de saisie de l'écriture
        /// </summary>
        /// <param name="masqueSaisie">Masque de saisie de l'écriture à saisir</param>
        /// <param name="contexteSaisie"></param>
        /// <param name="boutons"></param>
        private static BusinessResult<DialogResult> InstancierProxy(MasqueSaisieEcriture? masqueSaisie, ContexteSaisieEcriture contexteSaisie, DialogHostButton boutons)
        {
            // A mask the user may not use is cleared, so the stored mask is never opened without
            // its right and the fallback below runs instead.
            if (masqueSaisie != null && !EstSaisieAccessibleSuivantMasque((MasqueSaisieEcriture)masqueSaisie, contexteSaisie))
            {
                masqueSaisie = null;
            }

            // Value keeps the DialogResult default unless a form is actually shown.
            var result = new BusinessResult<DialogResult>();
            //masqueSaisie ne doit pas etre nulle
            if (masqueSaisie != null)
            {
                // Each case writes the mask into the context before opening, so the form sees the
                // mask that was actually chosen, then returns at once with the dialog's result.
                switch (masqueSaisie)
                {
                    case MasqueSaisieEcriture.Normal:
                        contexteSaisie.MasqueSaisieEcriture = MasqueSaisieEcriture.Normal;
                        var db = new SaisiePieceFormProxy();
                        // ShowDialog takes the buttons chosen by the caller.
                        result.Value = db.ShowDialog(contexteSaisie,boutons);
                        return result;

                    case MasqueSaisieEcriture.Achat:
                        contexteSaisie.MasqueSaisieEcriture = MasqueSaisieEcriture.Achat;
                        var df = new SaisieAchatsFormProxy();
                        result.Value = df.ShowDialog(contexteSaisie, boutons);
                        return result;

                    case MasqueSaisieEcriture.Vente:
                        contexteSaisie.MasqueSaisieEcriture = MasqueSaisieEcriture.Vente;
                        var de = new SaisieVentesFormProxy();
                        result.Value = de.ShowDialog(contexteSaisie, boutons);
                        return result;

                    case MasqueSaisieEcriture.Bordereau:
                        contexteSaisie.MasqueSaisieEcriture = MasqueSaisieEcriture.Bordereau;
                        var df1 = new SaisieBordereauFormProxy();
                        result.Value = df1.ShowDialog(contexteSaisie, boutons);
                        return result;

                    case MasqueSaisieEcriture.Tresorerie:
                        contexteSaisie.MasqueSaisieEcriture = MasqueSaisieEcriture.Tresorerie;
                        var df2 = new SaisieTresorerieFormProxy();
                        result.Value = df2.ShowDialog(contexteSaisie, boutons);
                        return result;

                    case MasqueSaisieEcriture.OD:
                        contexteSaisie.MasqueSaisieEcriture = MasqueSaisieEcriture.OD;
                        var df3 = new SaisieODFormProxy();
                        result.Value = df3.ShowDialog(contexteSaisie, boutons);
                        return result;
                }
            }

            //Dans le cas où l'ouverture ne s'est pas faire (Champ masque pas renseigné ou non autorisé),
            //on cherche dans les droits sur les modes de saisies
            var br = ServiceProviderHelper<IEcritureService>.Instance.DonneSaisieParDefaut(UIContext.DefaultContext.DossierId, UIContext.DefaultContext.UtilisateurId);
            // Merging makes a failed service call stop the fallback and travel back to the caller.
            result.Merge(br);
            
            if (result.IsSuccess)
            {
                
                //Il existe des préférences pour ce droit
                if (br.Value!=null)
                {
                    contexteSaisie.MasqueSaisieEcriture = (MasqueSaisieEcriture)br.Value;
                }
                else
                {
                    contexteSaisie.MasqueSaisieEcriture = MasqueSaisieEcriture.Normal;
                }
                

                //Il existe des préférences pour ce droit
                //On veut savoir si c'est un modèle d'écriture ou bien si la Saisie est autorisée par ce droit
                if( contexteSaisie.TypeSaisieEcriture == TypeSaisieEcriture.ModeleEcriture ||
                    contexteSaisie.ModeAffichage == ModeAffichageSaisieEcriture.Visualisation ||
                    EstSaisieAccessibleSuivantMasque((MasqueSaisieEcriture)contexteSaisie.MasqueSaisieEcriture, contexteSaisie))
                {
                    // Whatever fallback mask was chosen, the piece form is used here; only the
                    // context's mask field reflects that choice.
                    var df = new SaisiePieceFormProxy();

                    // Example: viewing a Vente entry without SaisieVente clears the mask; if the
                    // default is Achat and SaisieAchat is also missing, the condition above still
                    // passes through Visualisation, and this sets EnLectureSeule.
                    if (contexteSaisie.ModeAffichage == ModeAffichageSaisieEcriture.Visualisation && !EstSaisieAccessibleSuivantMasque((MasqueSaisieEcriture)contexteSaisie.MasqueSaisieEcriture, contexteSaisie))
                    {
                        contexteSaisie.EnLectureSeule = true;
                    }
                    result.Value = df.ShowDialog(contexteSaisie, boutons);
                }
                else
                {
                    // Nothing opens. The caller gets a DroitFonctionnalite error and Value keeps
                    // its default.
                    result.AddError(BusinessErrorKindsCompta.Common.DroitFonctionnalite, BusinessErrorResCompta.Common.FonctionaliteNonAutorisee);
                }
            }
            return result;
        }

		/// <summary>
        /// Ouverture de la saisie par défaut
		/// </summary>
        /// <param name="masqueSaisieEcriture"></param>
        public static void Show(MasqueSaisieEcriture masqueSaisieEcriture)
        {
            // Delegates to SaisieEcriFormProxyManager without checking rights here.
            SaisieEcriFormProxyManager.Show(masqueSaisieEcriture);
        }

		/// <summary>
        /// Permet d'afficher la feuille de Saisie/Vérification sur document
		/// </summary>
		/// <param name="listeEcriture">Liste des écritures</param>
        public static BusinessResult ShowSaisieSurDocument(IEnumerable<Ecriture> listeEcriture)
		{
		  // A null or empty list returns an empty result without opening anything.
		  var result = new BusinessResult();
			if (!EnumerableHelper.IsNullOrEmpty(listeEcriture))
			{
				// The list is opened with the Normal mask and the plain entry type, so the
				// SaisieSurPiece right decides access. ModePresentationInitial records the current
				// form's swapper mode.
				ContexteSaisieEcriture contexteSaisie = new ContexteSaisieEcriture
				{
					ModeAffichage = ModeAffichageSaisieEcriture.SaisieSurDocument,
					ListeEcriture = listeEcriture,
					TypeSaisieEcriture = TypeSaisieEcriture.Ecriture,
					MasqueSaisieEcriture = MasqueSaisieEcriture.Normal,
					ModePresentationInitial = ObtenirModePresentation()
				};

				// The private overload does the rights check and the opening; its errors are
				// passed back up.
				result.Merge(ShowSaisieSurDocument(contexteSaisie));
			}

		  return result;
		}

	    /// <summary>
        /// Permet d'afficher la feuille de Saisie/Vérification sur document
	    /// </summary>
	    /// <param name="contexteSaisie">Contexte de saisie</param>
	    private static BusinessResult ShowSaisieSurDocument(ContexteSaisieEcriture contexteSaisie)
		{
		    var result = new BusinessResult();
            // The rights check comes first; with no right, the form is never opened and the error
            // is returned.
            if (!SaisieEcrituresFormManager.EstSaisieAccessibleSuivantMasque(contexteSaisie.MasqueSaisieEcriture, contexteSaisie))
			{
				result.AddError(BusinessErrorKindsCompta.Common.DroitFonctionnalite, BusinessErrorResCompta.Common.FonctionaliteNonAutorisee);
			}
			else
			{
				// The form opens only once; if an instance already exists, the call does nothing
				// and still returns success.
				if (!UIFormProxy<SaisieSurDocumentFormProxy>.Instance.HasInstance())
				{
					// A null presentation mode, when the current form is not hosted in a swapper,
					// leaves the layout unchanged.
					if (contexteSaisie.ModePresentationInitial != null)
					{
						if (contexteSaisie.ModePresentationInitial == SwapperMode.CutView)
						{
							// When the current form was shown in CutView, the panel is split
							// vertically before the document form appears.
							Commands.SplitPanelVerticallyCommand.Execute(null);
						}
					}
                    UIFormProxy<SaisieSurDocumentFormProxy>.Instance.Show(contexteSaisie);
				}
			}
		    return result;
		}

        /// <summary>
        /// Returns the display mode of the ItemsSwapper hosting the current form, or null.
        /// </summary>
        private static SwapperMode? ObtenirModePresentation()
        {
            SwapperMode? modePresentation = null;
            // No current form means no mode, so the caller keeps the layout as it is.
            UIFormBase currentForm = UIManager.Instance.CurrentForm;
            if (currentForm != null)
            {
                // ItemsControlFromItemContainer gives the ItemsControl that owns the form as an
                // item container; the cast yields null when that control is not an ItemsSwapper.
                ItemsSwapper swapper = ItemsControl.ItemsControlFromItemContainer(currentForm) as ItemsSwapper;
                if (swapper != null)
                {
                    modePresentation = swapper.Mode;
                }
            }
            return modePresentation;
        }

	    /// <summary>
        /// Ouvre une feuille de saisie à l'état modification
	    /// </summary>
	    /// <param name="dossierId">Identifiant du dossier</param>
	    /// <param name="ecritureId">Identifiant de l'écriture désirée</param>
	    /// <param name="mvtIdASelectionner">Guid du mouvement à sélectionner à l'ouverture. Null si aucun.</param>
	    /// <param name="contexte">Objet à partir duquel va être cherché le bon provider</param>
        public static void ShowModification(Guid dossierId, Guid ecritureId, Guid? mvtIdASelectionner, IObjectProvider contexte)
	    {
	        // The loading steps match the id-based ShowDialog; the form here is opened with Show
	        // in Modification mode.
	        BusinessResult<Ecriture> result = null;
            // An empty id throws, as in ShowDialog, rather than producing an error result.
            if (!Guid.Empty.Equals(ecritureId))
            {
                NiveauContenuEcriture filtreEcriture = NiveauContenuEcriture.Base
                                                       | NiveauContenuEcriture.EcritureAuxiliaire
                                                       | NiveauContenuEcriture.EcritureImmobilisation
                                                       | NiveauContenuEcriture.InfoComplementaire
                                                       | NiveauContenuEcriture.EcritureInfosComplementaireImmo
                                                       | NiveauContenuEcriture.EcritureInfosComplementaireTVA
                                                       | NiveauContenuEcriture.EcritureTVA;

                NiveauContenuMouvement filtreMouvement = NiveauContenuMouvement.InfoAnalytique
                                                         | NiveauContenuMouvement.MouvementAuxiliaire
                                                         | NiveauContenuMouvement.InfoBase
                                                         | NiveauContenuMouvement.MouvementStatistique
                                                         | NiveauContenuMouvement.InfoTVA;

                result = contexte.InstanceFor<EcritureDataProvider>(EcritureDataProvider.Description).ChargerEcriture(dossierId, ecritureId, filtreEcriture, filtreMouvement, TypeControleChargementEcriture.ChargerSiNonEquilibreAvecWarning);
                // Data violations are displayed and then cleared, so they are not shown a second
                // time by the check at the end.
                if (result.IsSuccess && result.HasViolations(COBusinessErrorKinds.DonneeIncorrecte))
                {
                    UIBusinessResultHelper.ShowViolations(result);
                    result.Clear(COBusinessErrorKinds.DonneeIncorrecte);
                }

                if (result.IsSuccess && result.Value != null)
                {
                    ContexteSaisieEcriture contexteSaisie = new ContexteSaisieEcriture();
                    contexteSaisie.ModeAffichage = ModeAffichageSaisieEcriture.Modification;
                    contexteSaisie.EcritureChargee = result.Value;
                    contexteSaisie.MvtIdASelectionner = mvtIdASelectionner;

                    // Rights errors raised while opening are displayed inside
                    // InstancierProxyModification and are not merged into this result.
                    InstancierProxyModification(contexteSaisie, result.Value.EcritureInfosComplementaire.MasqueSaisieEcriture);
                    // Invalidation runs right after Show returns.
                    contexte.InstanceFor<EcritureDataProvider>(EcritureDataProvider.Description).InvaliderEcriture(ecritureId);
                }
                else if (result.IsSuccess && result.Value == null)
                {
                    // A missing entry becomes a DonneeIntrouvable error, which the block below
                    // displays.
                    result.AddError(BusinessErrorKindsCompta.Common.DonneeIntrouvable, "ComptaGenerale.Ecritures.EcrituresErrors.EcritureNonTrouvee");
                }
            }
            else
            {
                throw new ArgumentException("L'écritureId n'est pas renseigné");
            }

	        // Unlike ShowDialog, violations are displayed here instead of being returned.
	        if (!result.IsSuccess)
	        {
	            UIBusinessResultHelper.ShowViolations(result);
	        }
	    }

        /// <summary>
        /// Instanciation et ouverture du proxy d'Etat adapté au masque de saisie de l'écriture
        /// </summary>
        /// <param name="contexteSaisie"></param>
        /// <param name="masqueSaisie">Masque de saisie de l'écriture à saisir</param>
        private static void InstancierProxyModification(ContexteSaisieEcriture contexteSaisie, MasqueSaisieEcriture? masqueSaisie)
        {
			// As in InstancierProxy, a mask the user may not use is cleared so the default-mask
			// fallback takes over.
			if (masqueSaisie != null && !EstSaisieAccessibleSuivantMasque((MasqueSaisieEcriture)masqueSaisie, contexteSaisie))
			{
				masqueSaisie = null;
			}

	        // This result is only filled by the fallback; the direct cases return without touching
	        // it.
	        var result = new BusinessResult<DialogResult>();
			//masqueSaisie ne doit pas etre nulle
			if (masqueSaisie != null)
			{
                // Each case stores the mask in the context and opens the matching form with Show,
                // with no buttons argument.
                switch (masqueSaisie)
                {
                    case MasqueSaisieEcriture.Normal:
                        contexteSaisie.MasqueSaisieEcriture = MasqueSaisieEcriture.Normal;
                        var db = new SaisiePieceFormProxy();
                        db.Show(contexteSaisie);
                        return;

                    case MasqueSaisieEcriture.Achat:
                        contexteSaisie.MasqueSaisieEcriture = MasqueSaisieEcriture.Achat;
                        var df = new SaisieAchatsFormProxy();
                        df.Show(contexteSaisie);
                        return;

                    case MasqueSaisieEcriture.Vente:
                        contexteSaisie.MasqueSaisieEcriture = MasqueSaisieEcriture.Vente;
                        var de = new SaisieVentesFormProxy();
                        de.Show(contexteSaisie);
                        return;

                    case MasqueSaisieEcriture.Bordereau:
                        contexteSaisie.MasqueSaisieEcriture = MasqueSaisieEcriture.Bordereau;
                        var df1 = new SaisieBordereauFormProxy();
                        df1.Show(contexteSaisie);
                        return;

                    case MasqueSaisieEcriture.Tresorerie:
                        contexteSaisie.MasqueSaisieEcriture = MasqueSaisieEcriture.Tresorerie;
                        var df2 = new SaisieTresorerieFormProxy();
                        df2.Show(contexteSaisie);
                        return;

                    case MasqueSaisieEcriture.OD:
                        contexteSaisie.MasqueSaisieEcriture = MasqueSaisieEcriture.OD;
                        var df3 = new SaisieODFormProxy();
                        df3.Show(contexteSaisie);
                        return;
                }
			}

			//Dans le cas où l'ouverture ne s'est pas faire (Champ masque pas renseigné ou non autorisé),
			//on cherche dans les droits sur les modes de saisies
            InstancierProxyModificationParDefaut(contexteSaisie, result);

            // Errors from the fallback are shown here because this method returns nothing to its
            // caller.
            if (!result.IsSuccess)
            {
                UIBusinessResultHelper.ShowViolations(result);
            }
        }

		/// <summary>
        /// Instanciation et ouverture du proxy de saisie par défaut
		/// </summary>
        /// <param name="contexteSaisie"></param>
        private static void InstancierProxyModificationParDefaut(ContexteSaisieEcriture contexteSaisie, BusinessResult<DialogResult> br)
        {
	        // The default mask is read for UIContext.DefaultContext's dossier and user.
	        var result2 = ServiceProviderHelper<IEcritureService>.Instance.DonneSaisieParDefaut(UIContext.DefaultContext.DossierId, UIContext.DefaultContext.UtilisateurId);

			// The service result is merged into the caller's result, so a failed call skips
			// opening and is displayed by the caller.
			br.Merge(result2);
			if (br.IsSuccess)
			{
				//Il existe des préférences pour ce droit
				if (result2.Value != null)
				{
					// A non-null preference becomes the context's mask; a null one falls back to
					// Normal below.
					contexteSaisie.MasqueSaisieEcriture = (MasqueSaisieEcriture)result2.Value;
				}
				else
				{
					contexteSaisie.MasqueSaisieEcriture = MasqueSaisieEcriture.Normal;
				}

				
				//Il existe des préférences pour ce droit
				if( contexteSaisie.TypeSaisieEcriture == TypeSaisieEcriture.ModeleEcriture ||
                    contexteSaisie.ModeAffichage == ModeAffichageSaisieEcriture.Visualisation ||
				    EstSaisieAccessibleSuivantMasque((MasqueSaisieEcriture)contexteSaisie.MasqueSaisieEcriture, contexteSaisie))
				{
					// The piece form is always used here, whatever default mask was chosen.
					var df = new SaisiePieceFormProxy();

					// Viewing without the right for the default mask opens the form read-only
					// instead of refusing it.
					if (contexteSaisie.ModeAffichage == ModeAffichageSaisieEcriture.Visualisation && !EstSaisieAccessibleSuivantMasque((MasqueSaisieEcriture)contexteSaisie.MasqueSaisieEcriture, contexteSaisie))
                    {
                        contexteSaisie.EnLectureSeule = true;
                    }
                    // The form is opened with Show and no buttons, unlike the modal path.
                    df.Show(contexteSaisie);
				}
				else
				{
					// The added DroitFonctionnalite error is shown by InstancierProxyModification
					// once this method returns.
					br.AddError(BusinessErrorKindsCompta.Common.DroitFonctionnalite, BusinessErrorResCompta.Common.FonctionaliteNonAutorisee);
				}
			}
        }
        #endregion
    }
}
