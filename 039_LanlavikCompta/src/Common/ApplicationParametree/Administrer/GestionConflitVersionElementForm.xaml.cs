/*
 * Shows one element-version conflict at a time in a modal dialog and reports the user's choice
 * back through the caller's callback. When its parameter is prepared, the form receives a
 * ParamGestionConflit, sets the overwrite button's arrow from the merge direction, and hands the
 * parameter to its module. The module keeps that parameter and exposes the first conflict with
 * side-by-side labels for the two versions. Each resolution command calls ActionRetour with the
 * chosen conflicts in one of three slots, then closes the dialog with OK. Initialiser must run
 * before any command, since every command except Annuler reads the stored parameter.
 */
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public partial class GestionConflitVersionElementForm : Lanlavik.Progiciel.Windows.UIForm
    {
        /// <summary>
        /// Creates the module that backs the form's bindings; the constructor calls this right
        /// after InitializeComponent, before the parameter handler is attached.
        /// </summary>
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<GestionConflitVersionElementModule>();
        }

        /// <summary>
        /// Typed view of InternalModule through an "as" cast, so it is null if InternalModule is
        /// not a GestionConflitVersionElementModule.
        /// </summary>
        public GestionConflitVersionElementModule Module
        {
            get
            {
                return this.InternalModule as GestionConflitVersionElementModule;
            }
        }

        public GestionConflitVersionElementForm()
        {
            InitializeComponent();
            InitializeModule();

            // Every parameter passed to the form goes through this handler, which is the only
            // place the module receives its data.
            this.PrepareParamChanged += new System.EventHandler<ParamChangeEventArgs>(GestionConflitVersionElementForm_PrepareParamChanged);
        }

        private void GestionConflitVersionElementForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // A parameter of any other type leaves both the button icon and the module untouched.
            ParamGestionConflit paramConflit = e.Param as ParamGestionConflit;
            if (paramConflit != null)
            {
                // The arrow follows AjoutDansComposition, the same flag Initialiser uses to decide
                // which side of the conflict is shown as the current one.
                if (paramConflit.AjoutDansComposition)
                {
                    this.xBtnEcraser.Icon = this.FindResource("IconeFlecheDroite") as System.Windows.Media.DrawingImage;
                }
                else
                {
                    this.xBtnEcraser.Icon = this.FindResource("IconeFlecheGauche") as System.Windows.Media.DrawingImage;
                }
                // Runs after the icon is chosen; the module stores the parameter and fills its
                // labels from the first conflict.
                Module.Initialiser(paramConflit);
            }
        }
    }

    /// <summary>
    /// Item module whose current entity is the conflict on display; it builds the view values and
    /// commands that the form binds to from the caller's parameter.
    /// </summary>
    public class GestionConflitVersionElementModule : UIItemModule<UIConflitVersionElement, UIConflitVersionElementView>
    {
        /// <summary>
        /// Set only by Initialiser and read by AppliquerResolution and VisualiserTous, so those
        /// need Initialiser to have run first.
        /// </summary>
        private ParamGestionConflit _paramConflit;

        public static readonly ViewValueProperty<GestionConflitVersionElementModule, string> LibelleVersionEnCoursProperty = new ViewValueProperty<GestionConflitVersionElementModule, string>("LibelleVersionEnCours");
        public string LibelleVersionEnCours
        {
            get { return GetValue(LibelleVersionEnCoursProperty); }
            set { SetValue(LibelleVersionEnCoursProperty, value); }
        }

        public static readonly ViewValueProperty<GestionConflitVersionElementModule, VersionElementView> ElementEnCoursProperty = new ViewValueProperty<GestionConflitVersionElementModule, VersionElementView>("ElementEnCours");
        public VersionElementView ElementEnCours
        {
            get { return GetValue(ElementEnCoursProperty); }
            set { SetValue(ElementEnCoursProperty, value); }
        }

        public static readonly ViewValueProperty<GestionConflitVersionElementModule, string> LibelleVersionEnCompositionProperty = new ViewValueProperty<GestionConflitVersionElementModule, string>("LibelleVersionEnComposition");
        public string LibelleVersionEnComposition
        {
            get { return GetValue(LibelleVersionEnCompositionProperty); }
            set { SetValue(LibelleVersionEnCompositionProperty, value); }
        }

        public static readonly ViewValueProperty<GestionConflitVersionElementModule, VersionElementView> ElementEnCompositionProperty = new ViewValueProperty<GestionConflitVersionElementModule, VersionElementView>("ElementEnComposition");
        public VersionElementView ElementEnComposition
        {
            get { return GetValue(ElementEnCompositionProperty); }
            set { SetValue(ElementEnCompositionProperty, value); }
        }

        /// <summary>
        /// When true, a resolution covers the whole ListeConflit; when false, it covers only the
        /// conflict held in CurrentEntity.
        /// </summary>
        public static readonly ViewValueProperty<GestionConflitVersionElementModule, bool> AppliquerATousProperty = new ViewValueProperty<GestionConflitVersionElementModule, bool>("AppliquerATous");
        public bool AppliquerATous
        {
            get { return GetValue(AppliquerATousProperty); }
            set { SetValue(AppliquerATousProperty, value); }
        }

        /// <summary>
        /// Holds the conflict count minus one, so 3 conflicts give 2 and a single conflict gives 0.
        /// </summary>
        public static readonly ViewValueProperty<GestionConflitVersionElementModule, int> NombreConflitsProperty = new ViewValueProperty<GestionConflitVersionElementModule, int>("NombreConflits");
        public int NombreConflits
        {
            get { return GetValue(NombreConflitsProperty);}
            set { SetValue(NombreConflitsProperty, value);}
        }

        public static readonly ViewValueProperty<GestionConflitVersionElementModule, string> LibelleAideProperty = new ViewValueProperty<GestionConflitVersionElementModule, string>("LibelleAide");
        public string LibelleAide
        {
            get { return GetValue(LibelleAideProperty); }
            set { SetValue(LibelleAideProperty, value); }
        }

        public static readonly ViewCommandProperty<GestionConflitVersionElementModule> ConserverCommandProperty = new ViewCommandProperty<GestionConflitVersionElementModule>("ConserverCommand", ConserverCommandProperty_Execute);
        public ViewCommand ConserverCommand
        {
            get { return GetValue(ConserverCommandProperty); }
        }
        /// <summary>
        /// Keep maps to Conserver, so the chosen conflicts go into ActionRetour's first argument.
        /// </summary>
        private static void ConserverCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<GestionConflitVersionElementModule> e)
        {
            e.EntityView.AppliquerResolution(EnumTypeResolutionConflit.Conserver);
        }

        public static readonly ViewCommandProperty<GestionConflitVersionElementModule> EcraserCommandProperty = new ViewCommandProperty<GestionConflitVersionElementModule>("EcraserCommand", EcraserCommandProperty_Execute);
        public ViewCommand EcraserCommand
        {
            get { return GetValue(EcraserCommandProperty); }
        }
        /// <summary>
        /// Overwrite maps to Remplacer, so the chosen conflicts go into ActionRetour's second
        /// argument.
        /// </summary>
        private static void EcraserCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<GestionConflitVersionElementModule> e)
        {
            e.EntityView.AppliquerResolution(EnumTypeResolutionConflit.Remplacer);
        }

        public static readonly ViewCommandProperty<GestionConflitVersionElementModule> NeRienFaireCommandProperty = new ViewCommandProperty<GestionConflitVersionElementModule>("NeRienFaireCommand", NeRienFaireCommandProperty_Execute);
        public ViewCommand NeRienFaireCommand
        {
            get { return GetValue(NeRienFaireCommandProperty); }
        }
        /// <summary>
        /// NeRienFaire puts the chosen conflicts into ActionRetour's third argument.
        /// </summary>
        private static void NeRienFaireCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<GestionConflitVersionElementModule> e)
        {
            e.EntityView.AppliquerResolution(EnumTypeResolutionConflit.NeRienFaire);
        }

        public static readonly ViewCommandProperty<GestionConflitVersionElementModule> AnnulerCommandProperty = new ViewCommandProperty<GestionConflitVersionElementModule>("AnnulerCommand", AnnulerCommandProperty_Execute);
        public ViewCommand AnnulerCommand
        {
            get { return GetValue(AnnulerCommandProperty); }
        }
        /// <summary>
        /// Closes the form with Cancel without calling ActionRetour, so the caller receives no
        /// resolution at all.
        /// </summary>
        private static void AnnulerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<GestionConflitVersionElementModule> e)
        {
            Lanlavik.Windows.Host.UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.Cancel;
        }

        public static readonly ViewCommandProperty<GestionConflitVersionElementModule> VisualiserTousCommandProperty = new ViewCommandProperty<GestionConflitVersionElementModule>("VisualiserTousCommand", VisualiserTousCommandProperty_Execute);
        public ViewCommand VisualiserTousCommand
        {
            get { return GetValue(VisualiserTousCommandProperty); }
        }

        private static void VisualiserTousCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<GestionConflitVersionElementModule> e)
        {
            // Builds a separate parameter for the list dialog; ActionRetour is not copied, because
            // that dialog's read-only module only loads the list.
            var paramListeConflit = new ParamGestionConflit();
            // Etape : Passer à l’écran de conflits d’éléments de version complet avec le bon sens de fusion pour l’écran de résolution de conflits de version
            paramListeConflit.AjoutDansComposition = e.EntityView._paramConflit.AjoutDansComposition;
            var listeConflits = new List<UIConflitVersionElement>();

            foreach (var conflit in e.EntityView._paramConflit.ListeConflit)
            {
                // When adding to the composition, the original conflict objects are passed as they
                // are; otherwise each one is a new object, so the caller's originals keep their
                // own source and target.
                if (paramListeConflit.AjoutDansComposition)
                {
                    listeConflits.Add(conflit);
                }
                else
                {
                    // Etape : Inversion des objets Element source et cible pour permettre l'affichage des entêtes correctes dans l'écran de résolution de conflits
                    listeConflits.Add(new UIConflitVersionElement()
                    {
                        ElementCible = conflit.ElementSource,
                        ElementSource = conflit.ElementCible,
                        VersionCible = conflit.VersionSource,
                        VersionSource = conflit.VersionCible,
                        TypeElementEnConflit = conflit.TypeElementEnConflit
                    });
                }
            }
            paramListeConflit.ListeConflit = listeConflits;
            // The list dialog offers only a Cancel button and its result is not read, so resolving
            // still has to be done from this form's commands.
            UIFormProxy<GestionListeConflitVersionElementFormProxy>.Instance.ShowDialog(paramListeConflit, Lanlavik.Windows.Host.DialogHostButton.Cancel);
        }

        public static readonly ViewValueProperty<GestionConflitVersionElementModule, bool> ContientPlusieursConflitsProperty = new ViewValueProperty<GestionConflitVersionElementModule, bool>("ContientPlusieursConflits");
        public bool ContientPlusieursConflits
        {
            get { return GetValue(ContientPlusieursConflitsProperty); }
            set { SetValue(ContientPlusieursConflitsProperty, value); }
        }

        /// <summary>
        /// Builds the set of conflicts to resolve and passes it in exactly one of ActionRetour's
        /// three slots, with null in the other two: first for Conserver, second for Remplacer,
        /// third for NeRienFaire. For example, Remplacer with AppliquerATous false and conflict A
        /// current calls ActionRetour(null, [A], null).
        /// </summary>
        private void AppliquerResolution(EnumTypeResolutionConflit typeResolution)
        {
            IEnumerable<UIConflitVersionElement> parcourirConflit = this._paramConflit.ListeConflit;
            // Wrapping CurrentEntity in a one-element list gives the callback the same argument
            // type whichever scope is chosen.
            if (!this.AppliquerATous)
            {
                parcourirConflit = new List<UIConflitVersionElement>(1) 
                {
                    this.CurrentEntity
                };
            }

            switch (typeResolution)
            {
                case EnumTypeResolutionConflit.NeRienFaire:
                    this._paramConflit.ActionRetour(null, null, parcourirConflit);
                    break;
                case EnumTypeResolutionConflit.Conserver:
                    this._paramConflit.ActionRetour(parcourirConflit, null, null);
                    break;
                case EnumTypeResolutionConflit.Remplacer:
                    this._paramConflit.ActionRetour(null, parcourirConflit, null);
                    break;
            }

            // The form closes with OK only after the callback has returned.
            Lanlavik.Windows.Host.UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Stores the parameter, makes the first conflict current, and fills the two version
        /// columns according to the merge direction.
        /// </summary>
        public void Initialiser(ParamGestionConflit paramConflit)
        {
            this._paramConflit = paramConflit;

            // Etape : Modification du currententity 
            this.CurrentEntity = paramConflit.ListeConflit.FirstOrDefault();
            // Etape : Calcul du nombre de conflits - 1 car le compte commence à 0
            this.NombreConflits = paramConflit.ListeConflit.Count() - 1;
            // With 3 conflicts this is true and with 1 it is false; with an empty list
            // NombreConflits is -1, so it is false as well.
            this.ContientPlusieursConflits = this.NombreConflits > 0;

            // With AjoutDansComposition the source side is shown as the current one and the target
            // side as the composition; otherwise the sides are swapped, matching the swap that
            // VisualiserTous applies to its list.
            if (paramConflit.AjoutDansComposition)
            {
                this.LibelleVersionEnCours = this.ObtenirLibelleVersion(this.CurrentItem.VersionSource);
                this.ElementEnCours = this.CurrentItem.ElementSource;
                this.LibelleVersionEnComposition = this.ObtenirLibelleVersion(this.CurrentItem.VersionCible);
                this.ElementEnComposition = this.CurrentItem.ElementCible;
                this.LibelleAide = ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.GestionConflitVersionElementForm.LibelleAideConflitSurComposition");
            }
            else
            {
                this.LibelleVersionEnCours = this.ObtenirLibelleVersion(this.CurrentItem.VersionCible);
                this.ElementEnCours = this.CurrentItem.ElementCible;
                this.LibelleVersionEnComposition = this.ObtenirLibelleVersion(this.CurrentItem.VersionSource);
                this.ElementEnComposition = this.CurrentItem.ElementSource;
                this.LibelleAide = ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.GestionConflitVersionElementForm.LibelleAideConflitSurEnCours");
            }
        }

        /// <summary>
        /// Returns null for a null version, or when the header lookup fails CheckBusinessResult;
        /// otherwise it formats the version together with its header through
        /// VersionParametrageRules, passing false as the last argument.
        /// </summary>
        private string ObtenirLibelleVersion(VersionParametrageView version)
        {
            string libelle = null;
            if (version != null)
            {
                // The header is fetched on each call by EnteteVersionParametrageId, so Initialiser
                // performs one lookup per side.
                var enteteParamVersion = this.InstanceFor<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnteteVersionParametrageDataProvider>(Lanlavik.Compta.Common.ApplicationParametree.Commun.EnteteVersionParametrageDataProvider.DataProviderDescription).ObtenirEnteteVersionParametrage(version.EnteteVersionParametrageId);
                if (CheckBusinessResult(enteteParamVersion))
                {
                    libelle = Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrageRules.ObtenirVersionEnChaine(version.UpdatingEntity, enteteParamVersion.Value, false);
                }
            }
            return libelle;
        }
    }
}
