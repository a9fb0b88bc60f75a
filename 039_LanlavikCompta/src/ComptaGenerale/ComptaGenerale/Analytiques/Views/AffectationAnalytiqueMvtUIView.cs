#pragma warning disable 1591
#pragma warning disable 436
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views
{
using System;
using System.Linq;
using System.Windows;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Rights;
using Lanlavik.Runtime;
using Lanlavik.Windows;
using Lanlavik.Windows.Prototype;


using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules;

/// <summary>
///
///             classe de vue générée pour l'entité: 
///     Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.AffectationAnalytiqueMvtUI
/// 
///             dans l'assembly: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
///             version assembly: 1.00.0.9102
///             version schéma:   9.003
///             
/// </summary>
public class AffectationAnalytiqueMvtUIView : EntityViewBase<AffectationAnalytiqueMvtUI>
    {
        /// 
        /// <summary>
        /// Définition de la propriété "AffectationAnalytiqueMvtUIViewInstance"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: AffectationAnalytiqueMvtUI
        /// 					Généré automatiquement
        /// 				</remarks>
        #region AffectationAnalytiqueMvtUIViewInstance
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<AffectationAnalytiqueMvtUI, AffectationAnalytiqueMvtUIView> AffectationAnalytiqueMvtUIViewInstance
            = new EntityInstanceProperty<AffectationAnalytiqueMvtUI, AffectationAnalytiqueMvtUIView>();
        #endregion

        
        /// 
        /// <summary>
        /// Définition de la propriété "AxeIdProperty"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: System.Guid
        /// 					Généré automatiquement
        /// 				</remarks>
        #region AxeIdProperty
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AffectationAnalytiqueMvtUI, AffectationAnalytiqueMvtUIView, System.Guid> AxeIdProperty
            = new EntityValueProperty<AffectationAnalytiqueMvtUI, AffectationAnalytiqueMvtUIView, System.Guid>(nameof(AffectationAnalytiqueMvtUI.AxeId));
        #endregion

        
        /// 
        /// <summary>
        /// Définition de la propriété "EstModifiableProperty"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: System.Nullable`1[[System.Boolean, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]
        /// 					Généré automatiquement
        /// 				</remarks>
        #region EstModifiableProperty
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AffectationAnalytiqueMvtUI, AffectationAnalytiqueMvtUIView, System.Nullable<System.Boolean>> EstModifiableProperty
            = new EntityValueProperty<AffectationAnalytiqueMvtUI, AffectationAnalytiqueMvtUIView, System.Nullable<System.Boolean>>(nameof(AffectationAnalytiqueMvtUI.EstModifiable));
        #endregion

        
        /// 
        /// <summary>
        /// Définition de la propriété "ListeAffectationsProperty"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: LigneAffectationAnalytiqueView
        /// 					Variante de la spécification: Details
        /// 					Généré automatiquement
        /// 				</remarks>
        #region ListeAffectationsProperty
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<AffectationAnalytiqueMvtUI, AffectationAnalytiqueMvtUIView, Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnalytique, Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views.LigneAffectationAnalytiqueView> ListeAffectationsProperty
                = new EntityListProperty<AffectationAnalytiqueMvtUI, AffectationAnalytiqueMvtUIView, Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnalytique, Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views.LigneAffectationAnalytiqueView>(nameof(AffectationAnalytiqueMvtUI.ListeAffectations));
        #endregion

        /// <summary>
        /// DependOn ties this value to EstModifiable, so a change to EstModifiable also refreshes
        /// this rights value. Only an explicit false gives Read; true and null both give Write. For
        /// example, EstModifiable = null gives Write and EstModifiable = false gives Read.
        /// </summary>
        [DependOn(nameof(EstModifiable))]
        public RightType EstModifiableRighType { get { return (EstModifiable.HasValue && EstModifiable.Value==false)?RightType.ReadOnly:RightType.Update; } }
        /// <summary>
        /// Propriété "AxeId"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: System.Guid
        /// 					Source: AffectationAnalytiqueMvtUI
        /// 					Id source: AxeId
        /// 					Généré automatiquement
        /// 				</remarks>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid AxeId
        {
            // Axis identifier for the whole allocation, held behind AxeIdProperty.
            get
            {
                // Non-nullable Guid, so a value is always returned.
                return this.GetValue(AxeIdProperty);
            }
            set
            {
                // Written through the descriptor; the lines in ListeAffectations carry their own
                // AxeAnalytiqueId and are not changed by this setter.
                this.SetValue(AxeIdProperty, value);
            }
        }

        /// <summary>
        /// Propriété "EstModifiable"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: System.Nullable`1[[System.Boolean, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]
        /// 					Source: AffectationAnalytiqueMvtUI
        /// 					Id source: EstModifiable
        /// 					Généré automatiquement
        /// 				</remarks>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstModifiable
        {
            // Three states: true, false and null. EstModifiableRighType treats null the same as
            // true.
            get
            {
                // Read through EstModifiableProperty, which is the value EstModifiableRighType
                // depends on.
                return this.GetValue(EstModifiableProperty);
            }
            set
            {
                // Setting it through the descriptor is what lets the DependOn on
                // EstModifiableRighType react to the change.
                this.SetValue(EstModifiableProperty, value);
            }
        }

        /// <summary>
        /// Liste "ListeAffectations"
        /// </summary>
        /// <remarks>
        /// 					Type de la liste: LigneAffectationAnalytiqueView
        /// 					Variante de spécification: Details
        /// 					Généré automatiquement
        /// 				</remarks>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<LigneAffectationAnalytiqueView> ListeAffectations
        {
            // Get-only list of line views (Details variant); lines are added or removed in the
            // ListView itself, never by replacing the property.
            get
            {
                 // Resolved through ListeAffectationsProperty, linked to
                 // AffectationAnalytiqueMvtUI.ListeAffectations by nameof.
                 return this.GetValue(ListeAffectationsProperty);
            }
        }
        /// <summary>
        /// Sort key rebuilt on every read from the underlying entity of each line (UpdatingEntity),
        /// not from the view values. Line order in ListeAffectations is the order passed to the
        /// rule. An empty list hands the rule an empty sequence.
        /// </summary>
        public string TriAffectations { get { return CodeActiviteUIRules.DonnerCodeActivitePourAffectations(ListeAffectations.Select(v => v.UpdatingEntity)); }  }
    }
}
#pragma warning restore 1591
#pragma warning restore 436
