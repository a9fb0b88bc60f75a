/*
 * Lets the user pick Etat and Forme rows from a filtered list, collect them in a basket
 * (`_panier`), and pass that basket to save dialogs or store it as a reusable model. The filter
 * flags decide what `ChargerListeEtatFormeDiffusion` loads. They also decide which grids
 * `AppliquerFiltre` shows. Each row view has an `EstAjouteAuPanier` flag that must match the
 * basket's contents. It is the only guard against adding the same row twice. So whenever the
 * basket is replaced, by a dialog, a model or a history entry, the code refreshes the status text
 * (`MettreAjourStatutPanier`) and recomputes the row flags
 * (`SynchroniserEtatFormeDataGridAvecPanier`). The commands all follow this path: fill or replace
 * the basket, then refresh status and flags.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows;

using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.Rules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// The current item is a `ListeEtatFormeDiffusion` holding the Etat and Forme lists for the
    /// grids. `FiltreSvgGE` is the filter entity that drives what gets loaded.
    /// </summary>
    public class SauvegardeGEModule : COItemAvecFiltreModule<ListeEtatFormeDiffusion, ListeEtatFormeDiffusionView, FiltreSvgGE, FiltreSvgGEView>
    {
        #region Fields

        /// <summary>
        /// The constructor creates the basket with non-null lists. `ReinitialiserPanier` and
        /// `MettreAjourStatutPanier` call `Clear` and `Count` on those lists directly, so they must
        /// never be null. Several commands replace this whole object with the one a dialog returns.
        /// </summary>
        private PanierSvgGE _panier;

        /// <summary>
        /// Backing field for `CodeModeleCourant`. Set it through the property so that
        /// `AffichageCodeModeleCourant` is rebuilt too.
        /// </summary>
        private string pCodeModeleCourant;

        /// <summary>
        /// Visible only when the filter selects Etat. Recomputed on every `AppliquerFiltre` call.
        /// </summary>
        private Visibility _visibiliteEtat;

        /// <summary>
        /// Visible only when the filter selects Forme. Recomputed on every `AppliquerFiltre` call.
        /// </summary>
        private Visibility _visibiliteForme;

        /// <summary>
        /// Collapsed only when the filter selects neither Etat nor Forme.
        /// </summary>
        private Visibility _visibiliteUCEtatForme;

        /// <summary>
        /// Starts collapsed. `OnInitialized` makes it visible only when
        /// `DomaineRules.EstDomaineLanlavik` accepts the current domain id. Nothing shown here sets
        /// it back.
        /// </summary>
        private Visibility _visibiliteFiltreNoBug = Visibility.Collapsed;

        /// <summary>
        /// View value properties that carry change notification, so the bound status and model-code
        /// texts refresh when they are assigned.
        /// </summary>
        public static readonly ViewValueProperty<SauvegardeGEModule, string> StatutPanierProperty = new ViewValueProperty<SauvegardeGEModule, string>("StatutPanier");
        public static readonly ViewValueProperty<SauvegardeGEModule, string> AffichageCodeModeleCourantProperty = new ViewValueProperty<SauvegardeGEModule, string>("AffichageCodeModeleCourant");

        /// <summary>
        /// Each command property binds to a static handler. The handler reaches the module instance
        /// through `e.EntityView`.
        /// </summary>
        public static readonly ViewCommandProperty<SauvegardeGEModule> AjoutPanierCommandProperty = new ViewCommandProperty<SauvegardeGEModule>("AjoutPanierCommand", AjoutPanierCommandProperty_Execute);
        public static readonly ViewCommandProperty<SauvegardeGEModule> ViderPanierCommandProperty = new ViewCommandProperty<SauvegardeGEModule>("ViderPanierCommand", ViderPanierCommandProperty_Execute);
        public static readonly ViewCommandProperty<SauvegardeGEModule> OuvrirFenetreSauvegardeCommandProperty = new ViewCommandProperty<SauvegardeGEModule>("OuvrirFenetreSauvegardeCommand", OuvrirFenetreSauvegardeCommandProperty_Execute);
        public static readonly ViewCommandProperty<SauvegardeGEModule> SauvegarderToutCommandProperty = new ViewCommandProperty<SauvegardeGEModule>("SauvegarderToutCommand", SauvegarderToutCommandProperty_Execute);
        public static readonly ViewCommandProperty<SauvegardeGEModule> OuvrirModeleCommandProperty = new ViewCommandProperty<SauvegardeGEModule>("OuvrirModeleCommand", OuvrirModeleCommandProperty_Execute);
        public static readonly ViewCommandProperty<SauvegardeGEModule> EnregistrerModeleCommandProperty = new ViewCommandProperty<SauvegardeGEModule>("EnregistrerModeleCommand", EnregistrerModeleCommandProperty_Execute);
        public static readonly ViewCommandProperty<SauvegardeGEModule> AppliquerFiltresCommandProperty = new ViewCommandProperty<SauvegardeGEModule>("AppliquerFiltresCommand", AppliquerFiltresCommandProperty_Execute);

        #endregion

        #region Properties

        /// <summary>
        /// Read-only to outside callers. Handlers in this class replace the basket by assigning
        /// `_panier` directly.
        /// </summary>
        public PanierSvgGE Panier
        {
            get
            {
                return _panier;
            }
        }

        /// <summary>
        /// The text is built only by `MettreAjourStatutPanier`, from the basket's two list counts.
        /// </summary>
        public string StatutPanier
        {
            get
            {
                return GetValue(StatutPanierProperty);
            }
            set
            {
                SetValue(StatutPanierProperty, value);
            }
        }

        /// <summary>
        /// A plain auto-property with no change notification. It is set from the model dialogs and
        /// copied into the `ModeleSvgGE` that is built for saving.
        /// </summary>
        public string LibelleModeleCourant { get; set; }

        public string AffichageCodeModeleCourant
        {
            get
            {
                return GetValue(AffichageCodeModeleCourantProperty);
            }
            set
            {
                SetValue(AffichageCodeModeleCourantProperty, value);
            }
        }

        public string CodeModeleCourant
        {
            get
            {
                return pCodeModeleCourant;
            }
            // Also rebuilds the displayed text by formatting a localized resource with the new
            // code. Writing `pCodeModeleCourant` directly would leave the display stale.
            set
            {
                pCodeModeleCourant = value;
                AffichageCodeModeleCourant = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.SauvegardeGEForm.LibAffichageCodeModeleCourant", pCodeModeleCourant);
            }
        }

        public Visibility VisibiliteEtat
        {
            get
            {
                return _visibiliteEtat;
            }
        }

        public Visibility VisibiliteForme
        {
            get
            {
                return _visibiliteForme;
            }
        }

        public Visibility VisibiliteUCEtatForme
        {
            get
            {
                return _visibiliteUCEtatForme;
            }
        }

        public Visibility VisibiliteFiltreNoBug
        {
            get
            {
                return _visibiliteFiltreNoBug;
            }
        }

        #endregion //Properties

        /// <summary>
        /// Hooks the filter's Etat flag, Forme flag and perimeter changes to
        /// `ValeurFiltreProperty_Changed`. Changes to the `ListeNoBug` list instead show a
        /// filter-being-modified notification.
        /// </summary>
        public SauvegardeGEModule()
        {
            FiltreSvgGEView.EstEtatSelectionneProperty.Changed += ValeurFiltreProperty_Changed;
            FiltreSvgGEView.EstFormeSelectionneProperty.Changed += ValeurFiltreProperty_Changed;
            FiltreSvgGEView.ListeNoBugProperty.ItemsChanged += ListeNoBugProperty_ItemsChanged;
            FiltreSvgGEView.PerimetreIdProperty.Changed += ValeurFiltreProperty_Changed;

            // The lists are created here before `ReinitialiserPanier` runs. That method calls
            // `Clear` on them and would throw a `NullReferenceException` if they were null.
            _panier = new PanierSvgGE()
            {
                ListeEtatForme = new ListeEtatFormeDiffusion()
                {
                    ListeEtat = new List<ParamEtat>(),
                    ListeForme = new List<ParamForme>()
                },
                ListeStatutVersion = new List<StatutVersion>(),
            };

            // Sets the basket's defaults: empty file name, `EstEtatAvecLiens` true,
            // `EstSauvegardeAvecModifications` false, and a status text showing zero Etat and zero
            // Forme.
            ReinitialiserPanier();
        }

        protected override void ChargerDonneesInterne()
        {
            ChargerListeEtatFormeDiffusion();
        }

        /// <summary>
        /// Recomputes the row flags after each load, so rows already in the basket show as added
        /// after the filter reloads the grids.
        /// </summary>
        protected override void FaireApresChargerDonnees()
        {
            base.FaireApresChargerDonnees();

            SynchroniserEtatFormeDataGridAvecPanier();
        }

        /// <summary>
        /// Builds the default filter for the perimeter of the current domain. If the lookup fails
        /// `CheckBusinessResult` or returns no value, `Guid.Empty` is passed to
        /// `DiffusionUIRules.DonnerFiltreSvgParDefaut` instead.
        /// </summary>
        protected override FiltreSvgGE CreerFiltreEntity()
        {
            Guid perimetreId = Guid.Empty;
            BusinessResult<Lanlavik.CFGIP.Common.Perimetre> res = this.InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerPerimetreParDomaineId(ClientContext.Current.DomainId);
            if (CheckBusinessResult(res) &&
                res.Value != null)
            {
                perimetreId = res.Value.Id;
            }


            return DiffusionUIRules.DonnerFiltreSvgParDefaut(perimetreId);
        }

        protected override string ObtenirCodeFenetre()
        {
            return Transverses.Vues.Constantes.CstVueCodeFenetre.SauvegardeGE;
        }

        /// <summary>
        /// The module subscribes to no notification message types.
        /// </summary>
        protected override TypeMessageNotification TypesMessageAEcouter => TypeMessageNotification.None;

        /// <summary>
        /// Sets the visibility fields from the filter flags before the base call. For example, Etat
        /// true and Forme false gives Etat visible, Forme collapsed and the combined control
        /// visible. Both false collapses all three.
        /// </summary>
        protected override void AppliquerFiltre()
        {
            if (Filtres.UpdatingEntity.EstEtatSelectionne)
            {
                _visibiliteEtat = Visibility.Visible;
            }
            else
            {
                _visibiliteEtat = Visibility.Collapsed;
            }

            if (Filtres.UpdatingEntity.EstFormeSelectionne)
            {
                _visibiliteForme = Visibility.Visible;
            }
            else
            {
                _visibiliteForme = Visibility.Collapsed;
            }

            if (!Filtres.UpdatingEntity.EstFormeSelectionne && !Filtres.UpdatingEntity.EstEtatSelectionne)
            {
                _visibiliteUCEtatForme = Visibility.Collapsed;
            }
            else
            {
                _visibiliteUCEtatForme = Visibility.Visible;
            }

            base.AppliquerFiltre();
        }

        #region AjoutPanierCommand

        public ViewCommand AjoutPanierCommand
        {
            get
            {
                return GetValue(AjoutPanierCommandProperty);
            }
        }

        /// <summary>
        /// Adds the current selection to the basket. The returned flag is ignored here.
        /// </summary>
        private static void AjoutPanierCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SauvegardeGEModule> e)
        {
            e.EntityView.AjouterEtatFormeSelectionAuPanier();
        }

        #endregion

        #region ViderPanierCommand

        public ViewCommand ViderPanierCommand
        {
            get
            {
                return GetValue(ViderPanierCommandProperty);
            }
        }
        /// <summary>
        /// Resets every row flag, then empties the basket and restores its defaults. When there is
        /// no current item, nothing is cleared, not even the basket.
        /// </summary>
        private static void ViderPanierCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SauvegardeGEModule> e)
        {
            if (e.EntityView.CurrentItem != null)
            {
                if (e.EntityView.CurrentItem.ListeEtat != null)
                {
                    foreach (ParamEtatView etat in e.EntityView.CurrentItem.ListeEtat)
                    {
                        etat.EstAjouteAuPanier = false;
                    }
                }
                if (e.EntityView.CurrentItem.ListeForme != null)
                {
                    foreach (ParamFormeView forme in e.EntityView.CurrentItem.ListeForme)
                    {
                        forme.EstAjouteAuPanier = false;
                    }
                }
                e.EntityView.ReinitialiserPanier();
            }

        }

        #endregion

        #region OuvrirFenetreSauvegardeCommand

        public ViewCommand OuvrirFenetreSauvegardeCommand
        {
            get
            {
                return GetValue(OuvrirFenetreSauvegardeCommandProperty);
            }
        }

        /// <summary>
        /// If the basket is empty, it first tries to fill it from the current selection. When
        /// nothing new gets added, it raises the `DonneeObligatoire` business error with the
        /// empty-basket message.
        /// </summary>
        private static void OuvrirFenetreSauvegardeCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SauvegardeGEModule> e)
        {
            if (!e.EntityView.Panier.ListeEtatForme.ListeEtat.HasElement() && !e.EntityView.Panier.ListeEtatForme.ListeForme.HasElement())
            {
                if (!e.EntityView.AjouterEtatFormeSelectionAuPanier())
                {
                    e.EntityView.CheckBusinessError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Administrations.GenerateurEtats.ConsultationPanierSauvegardeGEForm.ErrPanierVide");
                }
            }

            // The dialog opens only when the basket holds at least one Etat or Forme. A null
            // return leaves the module unchanged. A returned basket replaces the current one,
            // after which status and row flags are recomputed.
            if (e.EntityView.Panier.ListeEtatForme.ListeEtat.HasElement() || e.EntityView.Panier.ListeEtatForme.ListeForme.HasElement())
            {
                PanierSvgGE panier = UIFormProxy<ConsultationPanierSauvegardeGEFormProxy>.Instance.AfficherFenetreSauvegardePanier(e.EntityView.Panier);

                if (panier != null)
                {
                    e.EntityView._panier = panier;
                    e.EntityView.MettreAjourStatutPanier();
                    e.EntityView.SynchroniserEtatFormeDataGridAvecPanier();
                }
            }
        }

        #endregion

        #region SauvegarderToutCommand

        public ViewCommand SauvegarderToutCommand
        {
            get
            {
                return GetValue(SauvegarderToutCommandProperty);
            }
        }

        /// <summary>
        /// Selects every row in both grids and adds them. Rows already flagged as in the basket are
        /// skipped, so nothing is duplicated. It then runs the open-save-window command with the
        /// module as its parameter.
        /// </summary>
        private static void SauvegarderToutCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SauvegardeGEModule> e)
        {
            if (e.EntityView.CurrentItem != null)
            {
                if (e.EntityView.CurrentItem.ListeEtat != null)
                {
                    // The null checks guard against a current item that lacks one of its lists.
                    e.EntityView.CurrentItem.ListeEtat.SelectAll();
                }
                if (e.EntityView.CurrentItem.ListeForme != null)
                {
                    e.EntityView.CurrentItem.ListeForme.SelectAll();
                }
            }

            e.EntityView.AjouterEtatFormeSelectionAuPanier();

            e.EntityView.OuvrirFenetreSauvegardeCommand.Execute(e.EntityView);
        }

        #endregion

        #region OuvrirModeleCommand

        public ViewCommand OuvrirModeleCommand
        {
            get
            {
                return GetValue(OuvrirModeleCommandProperty);
            }
        }

        /// <summary>
        /// Shows the model picker. On a non-null result it takes the model's label and code,
        /// rebuilds the basket from the model through `DiffusionGERules`, then refreshes status and
        /// row flags. Cancelling leaves everything as it was.
        /// </summary>
        private static void OuvrirModeleCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SauvegardeGEModule> e)
        {
            ModeleSvgGE modeleSvg = UIFormProxy<SelectionModeleGEFormProxy>.Instance.AfficherFenetreSelectionModele();
            if (modeleSvg != null)
            {
                e.EntityView.LibelleModeleCourant = modeleSvg.Libelle;
                e.EntityView.CodeModeleCourant = modeleSvg.Code;
                e.EntityView._panier = DiffusionGERules.ModeleSvgVersPanierSvg(modeleSvg);
                e.EntityView.MettreAjourStatutPanier();
                e.EntityView.SynchroniserEtatFormeDataGridAvecPanier();
            }
        }

        #endregion

        #region EnregistrerModeleCommand

        public ViewCommand EnregistrerModeleCommand
        {
            get
            {
                return GetValue(EnregistrerModeleCommandProperty);
            }
        }

        /// <summary>
        /// Uses the same empty-basket guard as the open-save-window command. When the basket is
        /// still empty after trying the selection, the business error is raised and no dialog is
        /// shown.
        /// </summary>
        private static void EnregistrerModeleCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SauvegardeGEModule> e)
        {
            if (!e.EntityView.Panier.ListeEtatForme.ListeEtat.HasElement() && !e.EntityView.Panier.ListeEtatForme.ListeForme.HasElement())
            {
                if (!e.EntityView.AjouterEtatFormeSelectionAuPanier())
                {
                    e.EntityView.CheckBusinessError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Administrations.GenerateurEtats.ConsultationPanierSauvegardeGEForm.ErrPanierVide");
                }
            }

            if (e.EntityView.Panier.ListeEtatForme.ListeEtat.HasElement() || e.EntityView.Panier.ListeEtatForme.ListeForme.HasElement())
            {
                // The model gets the current domain and the current code and label. Code and label
                // are whatever the last opened or saved model set; they are unset until then. All
                // other fields are copied from the basket.
                ModeleSvgGE modeleGE = new ModeleSvgGE()
                {
                    DomaineId = ClientContext.Current.DomainId,
                    Code = e.EntityView.CodeModeleCourant,
                    Libelle = e.EntityView.LibelleModeleCourant,
                    EstEtatAvecLiens = e.EntityView.Panier.EstEtatAvecLiens,
                    EstSauvegardeAvecModifications = e.EntityView.Panier.EstSauvegardeAvecModifications,
                    ListeEtatForme = e.EntityView.Panier.ListeEtatForme,
                    ListeStatutVersion = e.EntityView.Panier.ListeStatutVersion,
                    NomFichier = e.EntityView.Panier.NomFichier,
                };

                // A non-null result is the model as saved. The basket is rebuilt from it, so the
                // basket reflects what was stored, and the current code and label follow the saved
                // model.
                ModeleSvgGE modeleSvg = UIFormProxy<SauvegardeModeleGEFormProxy>.Instance.AfficherFenetreEnregistrementModele(modeleGE);
                if (modeleSvg != null)
                {
                    e.EntityView.LibelleModeleCourant = modeleSvg.Libelle;
                    e.EntityView.CodeModeleCourant = modeleSvg.Code;
                    e.EntityView._panier = DiffusionGERules.ModeleSvgVersPanierSvg(modeleSvg);
                    e.EntityView.MettreAjourStatutPanier();
                    e.EntityView.SynchroniserEtatFormeDataGridAvecPanier();
                }
            }
        }

        #endregion

        #region AppliquerFiltresCommand
        public ViewCommand AppliquerFiltresCommand
        {
            get
            {
                return this.GetValue(AppliquerFiltresCommandProperty);
            }
        }

        /// <summary>
        /// Re-runs `AppliquerFiltre`, which recomputes the visibility fields before the base filter
        /// logic.
        /// </summary>
        static void AppliquerFiltresCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SauvegardeGEModule> e)
        {
            e.EntityView.AppliquerFiltre();
        }

        #endregion //AppliquerFiltresCommand

        #region Gestion Filtre

        /// <summary>
        /// Any add or remove in the `ListeNoBug` filter list only shows the notification. It does
        /// not reapply the filter.
        /// </summary>
        private void ListeNoBugProperty_ItemsChanged(object sender, PrimitiveItemsChangedEventArgs<string> e)
        {
            this.AfficherNotificationFiltreEnModification();
        }

        #region OnInitialized

        /// <summary>
        /// Applies the filter once so the visibility fields are set before display. It then opens
        /// the `ListeNoBug` filter for the accepted domain and writes the initial status text.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();

            AppliquerFiltre();

            if (DomaineRules.EstDomaineLanlavik(ClientContext.Current.DomainId))
            {
                _visibiliteFiltreNoBug = Visibility.Visible;
            }

            MettreAjourStatutPanier();
        }
        #endregion //OnInitialized

        /// <summary>
        /// Calls the service only when the filter selects Etat or Forme, or both. When neither is
        /// selected, empty lists are used without a call.
        /// </summary>
        private void ChargerListeEtatFormeDiffusion()
        {
            ListeEtatFormeDiffusion listeEtatFormeDiffusion = null;
            if (Filtres.UpdatingEntity.EstEtatSelectionne || Filtres.UpdatingEntity.EstFormeSelectionne)
            {
                BusinessResult<ListeEtatFormeDiffusion> res = ServiceProviderHelper<IDiffusionGEService>.Instance.ChargerListeEtatFormeDiffusion(Filtres.UpdatingEntity);
                // If the result fails `CheckBusinessResult` or has no value, the local variable
                // stays null, and null is what gets passed to `MoveCurrentTo`.
                if (CheckBusinessResult(res) &&
                    res.Value != null)
                {
                    listeEtatFormeDiffusion = res.Value;
                }
            }
            else
            {
                listeEtatFormeDiffusion = new ListeEtatFormeDiffusion()
                {
                    ListeEtat = new List<ParamEtat>(),
                    ListeForme = new List<ParamForme>()
                };
            }

            Manager.MoveCurrentTo(listeEtatFormeDiffusion);
        }

        /// <summary>
        /// Returns true only if at least one selected row was actually added. For example, with
        /// three selected Etat rows of which one is already flagged, two are added and the result
        /// is true. If all three are flagged, the result is false and the basket is unchanged.
        /// </summary>
        private bool AjouterEtatFormeSelectionAuPanier()
        {
            bool resultat = false;
            if (CurrentItem != null)
            {
                if (CurrentItem.ListeEtat != null && CurrentItem.ListeEtat.SelectedItems != null)
                {
                    foreach (ParamEtatView etat in CurrentItem.ListeEtat.SelectedItems)
                    {
                        if (!etat.EstAjouteAuPanier)
                        {
                            // The view's `Entity` goes into the basket, and the flag is set right
                            // away. A second call with the same selection then skips the row.
                            _panier.ListeEtatForme.ListeEtat.Add(etat.Entity);
                            etat.EstAjouteAuPanier = true;
                            resultat = true;
                        }
                    }
                }
                if (CurrentItem.ListeForme != null && CurrentItem.ListeForme.SelectedItems != null)
                {
                    foreach (ParamFormeView forme in CurrentItem.ListeForme.SelectedItems)
                    {
                        if (!forme.EstAjouteAuPanier)
                        {
                            _panier.ListeEtatForme.ListeForme.Add(forme.Entity);
                            forme.EstAjouteAuPanier = true;
                            resultat = true;
                        }
                    }
                }

                // The status is refreshed whenever a current item exists, even if nothing was
                // added.
                MettreAjourStatutPanier();
            }

            return resultat;
        }

        /// <summary>
        /// Builds a heading line followed by one line per count. For example, with two Etat and no
        /// Forme: heading " :", then "- 2" plus the Etat label, then "- 0" plus the Forme label.
        /// Each part is on its own line, separated by `Environment.NewLine`.
        /// </summary>
        private void MettreAjourStatutPanier()
        {
            StatutPanier = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.SauvegardeGEForm.StatutPanierSelection") + " :"
                            + Environment.NewLine + "- " + Panier.ListeEtatForme.ListeEtat.Count + " " + ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.SauvegardeGEForm.StatutPanierEtatsLibelle")
                            + Environment.NewLine + "- " + Panier.ListeEtatForme.ListeForme.Count + " " + ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.SauvegardeGEForm.StatutPanierFormesLibelle");
        }

        /// <summary>
        /// Empties the basket object in place rather than creating a new one. The status is
        /// refreshed right after the lists are cleared, since it depends only on their counts.
        /// </summary>
        private void ReinitialiserPanier()
        {
            _panier.ListeEtatForme.ListeEtat.Clear();
            _panier.ListeEtatForme.ListeForme.Clear();
            MettreAjourStatutPanier();

            _panier.NomFichier = string.Empty;
            _panier.ListeStatutVersion.Clear();
            // These are the same defaults the constructor applies to a new basket: links kept on,
            // modifications not included, no file name and no version statuses.
            _panier.EstEtatAvecLiens = true;
            _panier.EstSauvegardeAvecModifications = false;
        }

        /// <summary>
        /// Synchronise le panier avec les état et forme déjà sélectionné
        /// </summary>
        private void SynchroniserEtatFormeDataGridAvecPanier()
        {
            // Before the first load there are no rows to flag, so it returns without doing
            // anything.
            if (CurrentItem == null)
            {
                return;
            }

            // Each flag is recomputed both ways. Rows found in the basket become true, and all
            // others become false, which clears stale flags after the basket is replaced.
            // Membership is decided by `EtatRules.EstEtatDansListe` on the view's
            // `UpdatingEntity`.
            if (CurrentItem.ListeEtat != null && Panier.ListeEtatForme.ListeEtat != null)
            {
                foreach (ParamEtatView etat in CurrentItem.ListeEtat)
                {
                    etat.EstAjouteAuPanier = EtatRules.EstEtatDansListe(etat.UpdatingEntity, Panier.ListeEtatForme.ListeEtat);
                }
            }

            // Same recomputation for the Forme rows, using `FormeRules.EstFormeDansListe`.
            if (CurrentItem.ListeForme != null && Panier.ListeEtatForme.ListeForme != null)
            {
                foreach (ParamFormeView forme in CurrentItem.ListeForme)
                {
                    forme.EstAjouteAuPanier = FormeRules.EstFormeDansListe(forme.UpdatingEntity, Panier.ListeEtatForme.ListeForme);
                }
            }
        }

        #endregion //Gestion Filtre

        /// <summary>
        /// Public entry for callers holding a save history entry. `DiffusionGERules` derives the
        /// new basket from the history and the current basket. The result replaces `_panier`, and
        /// status and row flags are then recomputed to match it.
        /// </summary>
        public void InitialiserPanierAvecHistorique(HistoSvgGE historique)
        {
            _panier = DiffusionGERules.MettreAJourPanierAvecHistoSvgGE(historique, _panier);
            MettreAjourStatutPanier();
            SynchroniserEtatFormeDataGridAvecPanier();
        }
    }
}
