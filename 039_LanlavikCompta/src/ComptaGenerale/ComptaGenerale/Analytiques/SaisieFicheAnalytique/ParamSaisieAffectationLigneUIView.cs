#pragma warning disable 1591
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieFicheAnalytique
{
    using System.CodeDom.Compiler;
    using Lanlavik;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
    using Lanlavik.Exceptions;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    public class ParamSaisieAffectationLigneUIView : EntityViewBase<ParamSaisieAffectationLigneUI>
    {
        #region IEntityView Members

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamSaisieAffectationLigneUI, ParamSaisieAffectationLigneUIView> ParamSaisieAffectationLigneUIViewInstance = new EntityInstanceProperty<ParamSaisieAffectationLigneUI, ParamSaisieAffectationLigneUIView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamSaisieAffectationLigneUI, ParamSaisieAffectationLigneUIView, bool?> EstLigneActiviteDecoupeProperty = new EntityValueProperty<ParamSaisieAffectationLigneUI, ParamSaisieAffectationLigneUIView, bool?>("EstLigneActiviteDecoupe");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamSaisieAffectationLigneUI, ParamSaisieAffectationLigneUIView, bool?> EstMultiAxeProperty = new EntityValueProperty<ParamSaisieAffectationLigneUI, ParamSaisieAffectationLigneUIView, bool?>("EstMultiAxe");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ParamSaisieAffectationLigneUI, ParamSaisieAffectationLigneUIView, ParamSaisieAffectationCelluleUI, ParamSaisieAffectationCelluleUIView> ListeCelluleProperty = new EntityListProperty<ParamSaisieAffectationLigneUI, ParamSaisieAffectationLigneUIView, ParamSaisieAffectationCelluleUI, ParamSaisieAffectationCelluleUIView>("ListeCellule");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamSaisieAffectationLigneUI, ParamSaisieAffectationLigneUIView, PropParamSaisieAffectation> PropParamSaisieAffectationProperty = new EntityValueProperty<ParamSaisieAffectationLigneUI, ParamSaisieAffectationLigneUIView, PropParamSaisieAffectation>("PropParamSaisieAffectation");

        public string InfoBulleLigneParametre
        {
            get
            {
                switch (this.PropParamSaisieAffectation)
                {
                    case PropParamSaisieAffectation.AxeVisible:
                        return this.EstMultiAxe.GetValueOrDefault() ? ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.SaisieFicheUIControl.LigneAxeVisibleLibelleMultiAxeInfoBulle") : ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.SaisieFicheUIControl.LigneAxeVisibleLibelleMonoAxeInfoBulle");
                    case PropParamSaisieAffectation.ActiviteDecoupe:
                        return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.SaisieFicheUIControl.LigneActiviteDecoupeLibelleInfoBulle");
                    case PropParamSaisieAffectation.ArretZoneEnSaisie:
                        return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.SaisieFicheUIControl.LigneArretZoneEnSaisieLibelleInfoBulle");
                    case PropParamSaisieAffectation.AffectationObligEnSaisie:
                        return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.SaisieFicheUIControl.LigneAffectationObligEnSaisieLibelleInfoBulle");
                    default:
                        throw new EnumException(this.PropParamSaisieAffectation);
                }
            }
        }

        public string LibelleLigneParametre
        {
            get
            {
                switch (this.PropParamSaisieAffectation)
                {
                    case PropParamSaisieAffectation.AxeVisible:
                        return this.EstMultiAxe.GetValueOrDefault() ? ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.SaisieFicheUIControl.LigneAxeVisibleLibelleMultiAxe") : ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.SaisieFicheUIControl.LigneAxeVisibleLibelleMonoAxe");
                    case PropParamSaisieAffectation.ActiviteDecoupe:
                        return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.SaisieFicheUIControl.LigneActiviteDecoupeLibelle");
                    case PropParamSaisieAffectation.ArretZoneEnSaisie:
                        return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.SaisieFicheUIControl.LigneArretZoneEnSaisieLibelle");
                    case PropParamSaisieAffectation.AffectationObligEnSaisie:
                        return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.SaisieFicheUIControl.LigneAffectationObligEnSaisieLibelle");
                    default:
                        throw new EnumException(this.PropParamSaisieAffectation);
                }
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstLigneActiviteDecoupe
        {
            get
            {
                return this.GetValue(EstLigneActiviteDecoupeProperty);
            }

            set
            {
                this.SetValue(EstLigneActiviteDecoupeProperty, value);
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
        public ListView<ParamSaisieAffectationCelluleUIView> ListeCellule
        {
            get
            {
                return this.GetValue(ListeCelluleProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public PropParamSaisieAffectation PropParamSaisieAffectation
        {
            get
            {
                return this.GetValue(PropParamSaisieAffectationProperty);
            }

            set
            {
                this.SetValue(PropParamSaisieAffectationProperty, value);
            }
        }

        #endregion // IEntityView Members
    }
}
#pragma warning restore 1591
