/*
 * Hosts the report-criteria area. When its DataContext becomes a type-edition module, it asks a
 * factory for the criteria control matching the module's report type, wires that control to the
 * module's filters and criteria, and shows it in the group box. Three dependency properties carry
 * visibility settings; DestinataireVisibility is read at that moment to tell the module whether a
 * recipient can be entered. CriteresUIControlBase is the base for those criteria controls and
 * edits criteria in an advanced window on a deep copy.
 */
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Editions.UIControls
{
    public partial class TypeEditionUIControl : UIControl
    {
        public RightType CriteresVisibility
        {
            get { return (RightType)GetValue(CriteresVisibilityProperty); }
            set { SetValue(CriteresVisibilityProperty, value); }
        }
        /// <summary>
        /// Defaults to Hidden, while the two Visibility properties below default to Visible.
        /// </summary>
        public static readonly DependencyProperty CriteresVisibilityProperty =
            DependencyProperty.Register("CriteresVisibility", typeof(RightType), typeof(TypeEditionUIControl),
                                                                     new PropertyMetadata(RightType.Hidden));

        public Visibility SelectionEtatVisibility
        {
            get { return (Visibility)GetValue(SelectionEtatVisibilityProperty); }
            set { SetValue(SelectionEtatVisibilityProperty, value); }
        }
        public static readonly DependencyProperty SelectionEtatVisibilityProperty =
            DependencyProperty.Register("SelectionEtatVisibility", typeof(Visibility), typeof(TypeEditionUIControl),
                                                                     new PropertyMetadata(Visibility.Visible));

        public Visibility DestinataireVisibility
        {
            get { return (Visibility)GetValue(DestinataireVisibilityProperty); }
            set { SetValue(DestinataireVisibilityProperty, value); }
        }
        public static readonly DependencyProperty DestinataireVisibilityProperty =
            DependencyProperty.Register("DestinataireVisibility", typeof(Visibility), typeof(TypeEditionUIControl),
                                                                     new PropertyMetadata(Visibility.Visible));

        public TypeEditionUIControl()
        {
            InitializeComponent();
            DataContextChanged += TypeEditionUIControl_DataContextChanged;
        }

        private void TypeEditionUIControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A null DataContext is ignored, so the current criteria control stays in place.
            if (e.NewValue != null)
            {
                var typeEditionModule = e.NewValue as TypeEditionModuleBase;
                // Any other non-null DataContext type throws, so the control only works bound to a
                // TypeEditionModuleBase.
                if (typeEditionModule == null)
                {
                    throw new ArgumentException("Le DataContext doit être du type TypeEditionModule.");
                }

                // The report type is converted to a form type, and both types are passed to the
                // factory and stored on the control.
                var typeForme = EditionsRules.TransformeTypeEtatEnTypeFormePourCriteres(typeEditionModule.TypeEdition);
                CriteresUIControlBase critereUIControl = CriteresUIControlFactory.GetTypeEditionUIControl(typeForme, typeEditionModule.TypeEdition);
                // The factory may return null; the group box content is then set to null, which
                // clears any previous criteria control.
                if (critereUIControl != null)
                {
                    critereUIControl.Filtres = typeEditionModule.ModuleOwner.Filtres.UpdatingEntity;
                    critereUIControl.Criteres = typeEditionModule.CriteresEditionBase;
                    critereUIControl.TypeEtat = typeEditionModule.TypeEdition;
                    critereUIControl.TypeForme = typeForme;
                }

                xCriteresGroupBox.Content = critereUIControl;

                // The value is read only when the DataContext changes, so changing
                // DestinataireVisibility afterwards does not update the module.
                typeEditionModule.EstDestinataireRenseignable = DestinataireVisibility == Visibility.Visible;
            }
        }
    }

    public class CriteresUIControlBase : UIControl
    {
        public FiltresEditionUI Filtres
        {
            get;
            set;
        }

        public CriteresEditionBase Criteres
        {
            get;
            set;
        }

        public Enumerations.TypeForme TypeForme
        {
            get;
            set;
        }

        public Enumerations.TypeEtat TypeEtat { get; set; }

        /// <summary>
        /// Expects the DataContext to be an EntityViewBase of the same criteria type.
        /// </summary>
        public void OuvrirFenetreCriteresAvances<TCritere>() where TCritere : CriteresEditionBase
        {
            var criteresView = DataContext as EntityViewBase<TCritere>;
            // If validation fails, no window opens and the criteria stay as they are.
            if (criteresView.Validate(CultureInfo.CurrentUICulture))
            {
                // The window edits a deep copy, so the live entity is untouched until a result is
                // applied.
                TCritere clone = CloneableManager.DeepCopy(criteresView.UpdatingEntity);
                TCritere result = new SaisieCriteresEditionForm().AfficherFenetreCriteresAvances(ModeFonctionnementFenetreCriteres.Modification, clone, TypeForme, TypeEtat, Filtres);
                // A null result leaves the current criteria unchanged; a returned result replaces
                // the view's values through SetValues.
                if (result != null)
                {
                    criteresView.SetValues(result, true);
                }
            }
        }
    }
}
