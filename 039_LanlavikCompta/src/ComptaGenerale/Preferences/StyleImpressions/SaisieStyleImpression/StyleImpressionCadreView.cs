using System;
using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Data;
using Lanlavik.Reporting.Data.ReportDescription.Graphic;
using LineStyle = Lanlavik.Windows.Media.LineStyle;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Windows.Media;

namespace Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.SaisieStyleImpression
{
    /// <summary>
    /// View of <see cref="StyleImpressionCadre"/>.
    /// </summary>
    public class StyleImpressionCadreView : EntityViewBase<StyleImpressionCadre>
    {
        /// <summary>
        /// View instance property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<StyleImpressionCadre, StyleImpressionCadreView> StyleImpressionCadreViewInstance = new EntityInstanceProperty<StyleImpressionCadre, StyleImpressionCadreView>();

        /// <summary>
        /// Droits de l'utilisateur sur la propriét&eacute; EstParamForme du cadre.
        /// </summary>
        public static readonly ViewValueProperty<StyleImpressionCadreView, RightType> LookUpRightTypeEstParamProperty = new ViewValueProperty<StyleImpressionCadreView, RightType>("LookUpRightTypeEstParam");

        /// <summary>
        /// Le type du cadre pour le visuel.
        /// </summary>
        public static readonly ViewValueProperty<StyleImpressionCadreView, string> TypeCadreVVPProperty = new ViewValueProperty<StyleImpressionCadreView, string>("TypeCadreVVP");

        /// <summary>
        /// La couleur du contour pour le visuel.
        /// </summary>
        public static readonly ViewValueProperty<StyleImpressionCadreView, Color> CouleurContourVVPProperty = new ViewValueProperty<StyleImpressionCadreView, Color>("CouleurContourVVP");

        /// <summary>
        /// La couleur du fond pour le visuel.
        /// </summary>
        public static readonly ViewValueProperty<StyleImpressionCadreView, Color> CouleurFondVVPProperty = new ViewValueProperty<StyleImpressionCadreView, Color>("CouleurFondVVP");

        /// <summary>
        /// EstParamForme property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<StyleImpressionCadre, StyleImpressionCadreView, System.Nullable<bool>> EstParamFormeProperty = new EntityValueProperty<StyleImpressionCadre, StyleImpressionCadreView, System.Nullable<bool>>("EstParamForme");

        /// <summary>
        /// CouleurFond property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<StyleImpressionCadre, StyleImpressionCadreView, System.Nullable<int>> CouleurFondProperty = new EntityValueProperty<StyleImpressionCadre, StyleImpressionCadreView, System.Nullable<int>>("CouleurFond");

        /// <summary>
        /// CouleurContour property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<StyleImpressionCadre, StyleImpressionCadreView, System.Nullable<int>> CouleurContourProperty = new EntityValueProperty<StyleImpressionCadre, StyleImpressionCadreView, System.Nullable<int>>("CouleurContour");

        /// <summary>
        /// StyleContour property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<StyleImpressionCadre, StyleImpressionCadreView, LineStyle> StyleContourProperty = new EntityValueProperty<StyleImpressionCadre, StyleImpressionCadreView, LineStyle>("StyleContour");

        /// <summary>
        /// EstAnglesArrondis property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<StyleImpressionCadre, StyleImpressionCadreView, System.Nullable<bool>> EstAnglesArrondisProperty = new EntityValueProperty<StyleImpressionCadre, StyleImpressionCadreView, System.Nullable<bool>>("EstAnglesArrondis");

        /// <summary>
        /// TypeCadreStyle property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<StyleImpressionCadre, StyleImpressionCadreView, TypeCadre> TypeCadreStyleProperty = new EntityValueProperty<StyleImpressionCadre, StyleImpressionCadreView, TypeCadre>("TypeCadreStyle");

        /// <summary>
        /// Constructs a new instance of <see cref="StyleImpressionCadreView"/>.
        /// </summary>
        public StyleImpressionCadreView()
        {
            StyleImpressionCadreViewInstance.Initialized+= new EventHandler<EntityInstancePropertyInitializedEventArgs<StyleImpressionCadre, StyleImpressionCadreView>>(StyleImpressionCadreViewInstance_Initialized);
            EstParamFormeProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<StyleImpressionCadre, StyleImpressionCadreView, bool?>>(EstParamFormeProperty_Changed);
            CouleurContourVVPProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<StyleImpressionCadre, StyleImpressionCadreView, Color>>(CouleurCountourVVPProperty_Changed);
            CouleurFondVVPProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<StyleImpressionCadre, StyleImpressionCadreView, Color>>(CouleurFondVVPProperty_Changed);
        }

        /// <summary>
        /// Lors de l'initialisation de l'instance de la vue.
        /// </summary>
        /// <param name="sender">L'objet ayant émis l'&eacute;vènement.</param>
        /// <param name="e">Les param&egrave;tres de l'&eacute;v&egrave;nement.</param>
        private void StyleImpressionCadreViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<StyleImpressionCadre, StyleImpressionCadreView> e)
        {
            if (e.Trigger != EntityInstancePropertyInitializedTrigger.SetValues)
            {
                LookUpRightTypeEstParam = (this.EstParamForme == true) ? RightType.ReadOnly : RightType.Update;

                TypeCadreVVP = EnumHelper.GetResourceString(e.EntityView.TypeCadreStyle);

                CouleurFondVVP = StyleImpressionUIRules.IntVersCouleur(e.EntityView.CouleurFond, -1);
                CouleurContourVVP = StyleImpressionUIRules.IntVersCouleur(e.EntityView.CouleurContour, 255);
            }
        }

        /// <summary>
        /// Lors de la le changement de la propri&eacute;t&eacute; EstParamFormeProperty.
        /// </summary>
        /// <param name="sender">L'objet ayant &eacute;mis l'&eacute;v&egrave;nement.</param>
        /// <param name="e">le param&egrave;tre de l'&eacute;v&egrave;nement.</param>
        private void EstParamFormeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<StyleImpressionCadre, StyleImpressionCadreView, bool?> e)
        {
            LookUpRightTypeEstParam = (e.CurrentValue == true) ? RightType.ReadOnly : RightType.Update;
        }

        /// <summary>
        /// Lors du changement de la propri&eacute;t&eacute; CouleurFondVVPProperty.
        /// </summary>
        /// <param name="sender">L'objet ayant &eacute;mis l'&eacute;v&egrave;nement.</param>
        /// <param name="e">le param&egrave;tre de l'&eacute;v&egrave;nement.</param>
        static private void CouleurFondVVPProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<StyleImpressionCadre, StyleImpressionCadreView, Color> e)
        {
            if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI)
            {
                e.EntityView.BeginEdit();
                e.EntityView.CouleurFond = StyleImpressionUIRules.CouleurVersArgb(e.CurrentValue);
            }
        }

        /// <summary>
        /// Lors du changement de la propri&eacute;t&eacute; CouleurContourVVPProperty.
        /// </summary>
        /// <param name="sender">L'objet ayant &eacute;mis l'&eacute;v&egrave;nement.</param>
        /// <param name="e">le param&egrave;tre de l'&eacute;v&egrave;nement.</param>
        static private void CouleurCountourVVPProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<StyleImpressionCadre, StyleImpressionCadreView, Color> e)
        {
            if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI)
            {
                e.EntityView.BeginEdit();
                e.EntityView.CouleurContour = StyleImpressionUIRules.CouleurVersArgb(e.CurrentValue);
            }
        }

        /// <summary>
        /// Accesseur au droit sur la saisie de la proprit&eacute; EstParamForme.
        /// </summary>
        public RightType LookUpRightTypeEstParam
        {
            get
            {
                return this.GetValue(LookUpRightTypeEstParamProperty);
            }
            set
            {
                this.SetValue(LookUpRightTypeEstParamProperty, value);
            }
        }

        /// <summary>
        /// Accesseur au type de cadre.
        /// </summary>
        public string TypeCadreVVP
        {
            get
            {
                return this.GetValue(TypeCadreVVPProperty);
            }
            set
            {
                this.SetValue(TypeCadreVVPProperty, value);
            }
        }

        /// <summary>
        /// Accesseur à la couleur de contour.
        /// </summary>
        public Color CouleurContourVVP
        {
            get
            {
                return this.GetValue(CouleurContourVVPProperty);
            }
            set
            {
                this.SetValue(CouleurContourVVPProperty, value);
            }
        }

        /// <summary>
        /// Accesseur à la couleur de fond.
        /// </summary>
        public Color CouleurFondVVP
        {
            get
            {
                return this.GetValue(CouleurFondVVPProperty);
            }
            set
            {
                this.SetValue(CouleurFondVVPProperty, value);
            }
        }

        /// <summary>
        /// Accesseur à la propriétée EstParamForme.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstParamForme
        {
            get
            {
                return this.GetValue(EstParamFormeProperty);
            }
            set
            {
                this.SetValue(EstParamFormeProperty, value);
            }
        }

        /// <summary>
        /// Accesseur à la propriétée CouleurFond.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> CouleurFond
        {
            get
            {
                return this.GetValue(CouleurFondProperty);
            }
            set
            {
                this.SetValue(CouleurFondProperty, value);
            }
        }

        /// <summary>
        /// Accesseur à la propriétée CouleurContour.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> CouleurContour
        {
            get
            {
                return this.GetValue(CouleurContourProperty);
            }
            set
            {
                this.SetValue(CouleurContourProperty, value);
            }
        }

        /// <summary>
        /// Accesseur à la propriétée StyleContour.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public LineStyle StyleContour
        {
            get
            {
                return this.GetValue(StyleContourProperty);
            }
            set
            {
                this.SetValue(StyleContourProperty, value);
            }
        }

        /// <summary>
        /// Accesseur à la propriétée EstAnglesArrondis.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstAnglesArrondis
        {
            get
            {
                return this.GetValue(EstAnglesArrondisProperty);
            }
            set
            {
                this.SetValue(EstAnglesArrondisProperty, value);
            }
        }

        /// <summary>
        /// Accesseur à la propriétée TypeCadreStyle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeCadre TypeCadreStyle
        {
            get
            {
                return this.GetValue(TypeCadreStyleProperty);
            }
            set
            {
                this.SetValue(TypeCadreStyleProperty, value);
            }
        }
    }
}
