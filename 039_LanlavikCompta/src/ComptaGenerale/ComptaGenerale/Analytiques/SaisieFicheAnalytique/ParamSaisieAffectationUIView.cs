#pragma warning disable 1591
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieFicheAnalytique
{
    using System;
    using System.CodeDom.Compiler;
    using System.Linq;
    using System.Xml.Serialization;
    using Lanlavik;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.Reflection;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    public partial class ParamSaisieAffectationUIView : EntityViewBase<ParamSaisieAffectationUI>
    {
        public ParamSaisieAffectationUIView()
        {
            ParamSaisieAffectationCelluleUIView.ValeurProperty.Changed += this.ValeurProperty_Changed;
        }

        #region IEntityView Members

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamSaisieAffectationUI, ParamSaisieAffectationUIView> ParamSaisieAffectationUIViewInstance = new EntityInstanceProperty<ParamSaisieAffectationUI, ParamSaisieAffectationUIView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamSaisieAffectationUI, ParamSaisieAffectationUIView, bool?> EstMultiAxeProperty = new EntityValueProperty<ParamSaisieAffectationUI, ParamSaisieAffectationUIView, bool?>("EstMultiAxe");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamSaisieAffectationUI, ParamSaisieAffectationUIView, System.Guid> ContexteDossierIdProperty = new EntityValueProperty<ParamSaisieAffectationUI, ParamSaisieAffectationUIView, System.Guid>("ContexteDossierId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamSaisieAffectationUI, ParamSaisieAffectationUIView, System.Guid> ContexteExerciceIdProperty = new EntityValueProperty<ParamSaisieAffectationUI, ParamSaisieAffectationUIView, System.Guid>("ContexteExerciceId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ParamSaisieAffectationUI, ParamSaisieAffectationUIView, ParamSaisieAffectationColonneUI, ParamSaisieAffectationColonneUIView> ListeColonneProperty = new EntityListProperty<ParamSaisieAffectationUI, ParamSaisieAffectationUIView, ParamSaisieAffectationColonneUI, ParamSaisieAffectationColonneUIView>("ListeColonne");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ParamSaisieAffectationUI, ParamSaisieAffectationUIView, ParamSaisieAffectationLigneUI, ParamSaisieAffectationLigneUIView> ListeLigneProperty = new EntityListProperty<ParamSaisieAffectationUI, ParamSaisieAffectationUIView, ParamSaisieAffectationLigneUI, ParamSaisieAffectationLigneUIView>("ListeLigne");

        public string HeaderColonneParametre
        {
            get
            {
                return this.EstMultiAxe.GetValueOrDefault() ? ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.SaisieFicheUIControl.HeaderColonneParametreMultiAxe") : ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.SaisieFicheUIControl.HeaderColonneParametreMonoAxe");
            }
        }

        public string LongHeaderColonneParametre
        {
            get
            {
                return this.EstMultiAxe.GetValueOrDefault() ? ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.SaisieFicheUIControl.LongHeaderColonneParametreMultiAxe") : ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.SaisieFicheUIControl.LongHeaderColonneParametreMonoAxe");
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstMultiAxe
        {
            get
            {
                return this.GetValue(EstMultiAxeProperty);
            }

            set
            {
                this.SetValue(EstMultiAxeProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ContexteDossierId
        {
            get
            {
                return this.GetValue(ContexteDossierIdProperty);
            }

            set
            {
                this.SetValue(ContexteDossierIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ContexteExerciceId
        {
            get
            {
                return this.GetValue(ContexteExerciceIdProperty);
            }

            set
            {
                this.SetValue(ContexteExerciceIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ParamSaisieAffectationColonneUIView> ListeColonne
        {
            get
            {
                return this.GetValue(ListeColonneProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ParamSaisieAffectationLigneUIView> ListeLigne
        {
            get
            {
                return this.GetValue(ListeLigneProperty);
            }
        }

        static ParamSaisieAffectationUIView()
        {
            // Auto wire-up
            ListeLigneProperty.PreviewFilter += ListeLigneProperty_PreviewFilter;
        }

        #endregion // IEntityView Members
    }
    
    public partial class ParamSaisieAffectationUIView
    {
        private void ValeurProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ParamSaisieAffectationCelluleUI, ParamSaisieAffectationCelluleUIView, object> e)
        {
            ParamSaisieAffectationLigneUIView currentLigne = this.ListeLigne.CurrentItem;
            ParamSaisieAffectationCelluleUIView cellule = e.EntityView;
            int indexCelle = currentLigne == null ? -1 : currentLigne.ListeCellule.IndexOf(cellule);
            if (indexCelle < 0)
            {
                return;
            }

            if (currentLigne.PropParamSaisieAffectation == PropParamSaisieAffectation.ArretZoneEnSaisie)
            {
                if ((bool)e.CurrentValue)
                {
                    this.ListeLigne.First(l => l.PropParamSaisieAffectation == PropParamSaisieAffectation.AxeVisible).ListeCellule[indexCelle].SetValueWithoutEdit(ParamSaisieAffectationCelluleUIView.ValeurProperty, true);
                }
                else
                {
                    this.ListeLigne.First(l => l.PropParamSaisieAffectation == PropParamSaisieAffectation.AffectationObligEnSaisie).ListeCellule[indexCelle].SetValueWithoutEdit(ParamSaisieAffectationCelluleUIView.ValeurProperty, false);
                }
            }
            else if (currentLigne.PropParamSaisieAffectation == PropParamSaisieAffectation.AffectationObligEnSaisie)
            {
                if ((bool)e.CurrentValue)
                {
                    this.ListeLigne.First(l => l.PropParamSaisieAffectation == PropParamSaisieAffectation.ArretZoneEnSaisie).ListeCellule[indexCelle].SetValueWithoutEdit(ParamSaisieAffectationCelluleUIView.ValeurProperty, true);
                    this.ListeLigne.First(l => l.PropParamSaisieAffectation == PropParamSaisieAffectation.AxeVisible).ListeCellule[indexCelle].SetValueWithoutEdit(ParamSaisieAffectationCelluleUIView.ValeurProperty, true);
                }
            }
            else
            {
                if (currentLigne.PropParamSaisieAffectation == PropParamSaisieAffectation.AxeVisible &&
                    !(bool)e.CurrentValue)
                {
                    this.ListeLigne.First(l => l.PropParamSaisieAffectation == PropParamSaisieAffectation.ArretZoneEnSaisie).ListeCellule[indexCelle].SetValueWithoutEdit(ParamSaisieAffectationCelluleUIView.ValeurProperty, false);
                    this.ListeLigne.First(l => l.PropParamSaisieAffectation == PropParamSaisieAffectation.AffectationObligEnSaisie).ListeCellule[indexCelle].SetValueWithoutEdit(ParamSaisieAffectationCelluleUIView.ValeurProperty, false);
                }
            }
        }

        private static void ListeLigneProperty_PreviewFilter(object sender, Lanlavik.Windows.Data.PropertyDescription.PreviewFilterEventArgs<ParamSaisieAffectationLigneUIView> e)
        {
            //On n'affiche pas la ligne Axe car elle est inutilisable (l'utilisateur ne peut rien cocher). En explication elle est cependant assez parlante.
            e.Accept = e.EntityView.PropParamSaisieAffectation != PropParamSaisieAffectation.AxeVisible;
        }
    }
}
#pragma warning restore 1591
