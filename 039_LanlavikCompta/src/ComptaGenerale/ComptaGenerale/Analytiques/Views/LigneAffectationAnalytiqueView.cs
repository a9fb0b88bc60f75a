#pragma warning disable 1591
#pragma warning disable 436
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views
{
using System;
using System.Windows;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Rights;
using Lanlavik.Runtime;
using Lanlavik.Windows;
using Lanlavik.Windows.Prototype;


using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views;

/// <summary>
///
///             classe de vue générée pour l'entité: 
///     Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnalytique
/// 
///             dans l'assembly: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
///             version assembly: 1.00.0.10942
///             version schéma:   9.003
///             
/// </summary>
public class LigneAffectationAnalytiqueView : EntityViewBase<LigneAffectationAnalytique>
    {
        /// 
        /// <summary>
        /// Définition de la propriété "LigneAffectationAnalytiqueViewInstance"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: LigneAffectationAnalytique
        /// 					Généré automatiquement
        /// 				</remarks>
        #region LigneAffectationAnalytiqueViewInstance
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView> LigneAffectationAnalytiqueViewInstance
            = new EntityInstanceProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView>();
        #endregion

        
        /// 
        /// <summary>
        /// Définition de la propriété "RadicalCodeActiviteProperty"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: CodeActiviteView
        /// 					Variante de la spécification: ListMain
        /// 					Généré automatiquement
        /// 				</remarks>
        #region RadicalCodeActiviteProperty
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.CodeActivite, Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView> RadicalCodeActiviteProperty
                = new EntityReferenceProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.CodeActivite, Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView>(nameof(LigneAffectationAnalytique.RadicalCodeActivite));
        #endregion

        
        /// 
        /// <summary>
        /// Définition de la propriété "DonneeAffectationProperty"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: MtQtAnalytiqueView
        /// 					Variante de la spécification: ListMain
        /// 					Généré automatiquement
        /// 				</remarks>
        #region DonneeAffectationProperty
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, Compta.ComptaGenerale.ComptaGenerale.Analytiques.MtQtAnalytique, Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views.MtQtAnalytiqueView> DonneeAffectationProperty
                = new EntityReferenceProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, Compta.ComptaGenerale.ComptaGenerale.Analytiques.MtQtAnalytique, Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views.MtQtAnalytiqueView>(nameof(LigneAffectationAnalytique.DonneeAffectation));
        #endregion

        
        /// 
        /// <summary>
        /// Définition de la propriété "ActiviteIdProperty"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: System.Nullable`1[[System.Guid, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]
        /// 					Généré automatiquement
        /// 				</remarks>
        #region ActiviteIdProperty
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, System.Nullable<System.Guid>> ActiviteIdProperty
            = new EntityValueProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, System.Nullable<System.Guid>>(nameof(LigneAffectationAnalytique.ActiviteId));
        #endregion

        
        /// 
        /// <summary>
        /// Définition de la propriété "AxeAnalytiqueIdProperty"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: System.Guid
        /// 					Généré automatiquement
        /// 				</remarks>
        #region AxeAnalytiqueIdProperty
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, System.Guid> AxeAnalytiqueIdProperty
            = new EntityValueProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, System.Guid>(nameof(LigneAffectationAnalytique.AxeAnalytiqueId));
        #endregion

        
        /// 
        /// <summary>
        /// Définition de la propriété "EstRepartitionProrataProperty"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: System.Nullable`1[[System.Boolean, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]
        /// 					Généré automatiquement
        /// 				</remarks>
        #region EstRepartitionProrataProperty
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, System.Nullable<System.Boolean>> EstRepartitionProrataProperty
            = new EntityValueProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, System.Nullable<System.Boolean>>(nameof(LigneAffectationAnalytique.EstRepartitionProrata));
        #endregion

        
        /// 
        /// <summary>
        /// Définition de la propriété "PourcentageProperty"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: System.Nullable`1[[System.Decimal, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]
        /// 					Généré automatiquement
        /// 				</remarks>
        #region PourcentageProperty
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, System.Nullable<System.Decimal>> PourcentageProperty
            = new EntityValueProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, System.Nullable<System.Decimal>>(nameof(LigneAffectationAnalytique.Pourcentage));
        #endregion

        
        /// 
        /// <summary>
        /// Définition de la propriété "OrdreProperty"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: System.Nullable`1[[System.Int32, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]
        /// 					Généré automatiquement
        /// 				</remarks>
        #region OrdreProperty
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, System.Nullable<System.Int32>> OrdreProperty
            = new EntityValueProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, System.Nullable<System.Int32>>(nameof(LigneAffectationAnalytique.Ordre));
        #endregion

        
        /// 
        /// <summary>
        /// Définition de la propriété "QteAnalytiqueIdProperty"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: System.Nullable`1[[System.Guid, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]
        /// 					Généré automatiquement
        /// 				</remarks>
        #region QteAnalytiqueIdProperty
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, System.Nullable<System.Guid>> QteAnalytiqueIdProperty
            = new EntityValueProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, System.Nullable<System.Guid>>(nameof(LigneAffectationAnalytique.QteAnalytiqueId));
        #endregion

        /// <summary>
        /// Référence "RadicalCodeActivite"
        /// </summary>
        /// <remarks>
        /// 					Type de la référence: Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView
        /// 					Source: LigneAffectationAnalytique
        /// 					Type source: Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.CodeActivite
        /// 					Variante de spécification: ListMain
        /// 					Généré automatiquement
        /// 				</remarks>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CodeActiviteView RadicalCodeActivite
        {
            // Get-only reference to the activity code, ListMain variant; it cannot be reassigned
            // through this view.
            get
            {
                 // Resolved through RadicalCodeActiviteProperty, bound by nameof to
                 // LigneAffectationAnalytique.RadicalCodeActivite.
                 return this.GetValue(RadicalCodeActiviteProperty);
            }
        }

        /// <summary>
        /// Référence "DonneeAffectation"
        /// </summary>
        /// <remarks>
        /// 					Type de la référence: Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views.MtQtAnalytiqueView
        /// 					Source: LigneAffectationAnalytique
        /// 					Type source: Compta.ComptaGenerale.ComptaGenerale.Analytiques.MtQtAnalytique
        /// 					Variante de spécification: ListMain
        /// 					Généré automatiquement
        /// 				</remarks>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public MtQtAnalytiqueView DonneeAffectation
        {
            // Get-only reference to the amount and quantities of the line; the values inside it
            // are edited on the MtQtAnalytiqueView itself.
            get
            {
                 // Resolved through DonneeAffectationProperty, linked by nameof to
                 // LigneAffectationAnalytique.DonneeAffectation.
                 return this.GetValue(DonneeAffectationProperty);
            }
        }

        /// <summary>
        /// Propriété "ActiviteId"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: System.Nullable`1[[System.Guid, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]
        /// 					Source: LigneAffectationAnalytique
        /// 					Id source: ActiviteId
        /// 					Généré automatiquement
        /// 				</remarks>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> ActiviteId
        {
            // Nullable, so a line may have no activity; callers must handle null here, unlike
            // ActiviteCalculAnalytiqueView.ActiviteId.
            get
            {
                // Null means no activity is set, which is not the same as any Guid value.
                return this.GetValue(ActiviteIdProperty);
            }
            set
            {
                // Stored through the descriptor; RadicalCodeActivite is not updated by this
                // setter.
                this.SetValue(ActiviteIdProperty, value);
            }
        }

        /// <summary>
        /// Propriété "AxeAnalytiqueId"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: System.Guid
        /// 					Source: LigneAffectationAnalytique
        /// 					Id source: AxeAnalytiqueId
        /// 					Généré automatiquement
        /// 				</remarks>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid AxeAnalytiqueId
        {
            // Non-nullable, so every line always carries an axis value.
            get
            {
                // Read through AxeAnalytiqueIdProperty.
                return this.GetValue(AxeAnalytiqueIdProperty);
            }
            set
            {
                // Not checked against the AxeId of the owning allocation here.
                this.SetValue(AxeAnalytiqueIdProperty, value);
            }
        }

        /// <summary>
        /// Propriété "EstRepartitionProrata"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: System.Nullable`1[[System.Boolean, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]
        /// 					Source: LigneAffectationAnalytique
        /// 					Id source: EstRepartitionProrata
        /// 					Généré automatiquement
        /// 				</remarks>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstRepartitionProrata
        {
            // Three states: true, false and null. Code reading it must decide how null is treated,
            // since this view does not choose.
            get
            {
                // Read through EstRepartitionProrataProperty.
                return this.GetValue(EstRepartitionProrataProperty);
            }
            set
            {
                // Written through the descriptor with no check of the other line values.
                this.SetValue(EstRepartitionProrataProperty, value);
            }
        }

        /// <summary>
        /// Propriété "Pourcentage"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: System.Nullable`1[[System.Decimal, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]
        /// 					Source: LigneAffectationAnalytique
        /// 					Id source: Pourcentage
        /// 					Généré automatiquement
        /// 				</remarks>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Decimal> Pourcentage
        {
            // Nullable decimal: null means no percentage, which is different from 0. Nothing here
            // limits its range or makes the lines add up to any total.
            get
            {
                // Read through PourcentageProperty.
                return this.GetValue(PourcentageProperty);
            }
            set
            {
                // Accepted as given; this setter does not recompute DonneeAffectation.
                this.SetValue(PourcentageProperty, value);
            }
        }

        /// <summary>
        /// Propriété "Ordre"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: System.Nullable`1[[System.Int32, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]
        /// 					Source: LigneAffectationAnalytique
        /// 					Id source: Ordre
        /// 					Généré automatiquement
        /// 				</remarks>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Int32> Ordre
        {
            // Nullable position of the line. Null is allowed, and this view does not enforce
            // uniqueness or a gap-free sequence.
            get
            {
                // Read through OrdreProperty.
                return this.GetValue(OrdreProperty);
            }
            set
            {
                // Changing it does not reorder ListeAffectations by itself.
                this.SetValue(OrdreProperty, value);
            }
        }

        /// <summary>
        /// Propriété "QteAnalytiqueId"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: System.Nullable`1[[System.Guid, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]
        /// 					Source: LigneAffectationAnalytique
        /// 					Id source: QteAnalytiqueId
        /// 					Généré automatiquement
        /// 				</remarks>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> QteAnalytiqueId
        {
            // Nullable Guid: null means no quantity identifier is set on the line.
            get
            {
                // Read through QteAnalytiqueIdProperty.
                return this.GetValue(QteAnalytiqueIdProperty);
            }
            set
            {
                // Written through the descriptor with no lookup or check.
                this.SetValue(QteAnalytiqueIdProperty, value);
            }
        }
    }
}
#pragma warning restore 1591
#pragma warning restore 436
