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


using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views;

/// <summary>
///
///             classe de vue générée pour l'entité: 
///     Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ActiviteCalculAnalytique
/// 
///             dans l'assembly: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
///             version assembly: 1.00.5.9102
///             version schéma:   9.003
///             
/// </summary>
public class ActiviteCalculAnalytiqueView : EntityViewBase<ActiviteCalculAnalytique>
    {
        /// 
        /// <summary>
        /// Définition de la propriété "ActiviteCalculAnalytiqueViewInstance"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: ActiviteCalculAnalytique
        /// 					Généré automatiquement
        /// 				</remarks>
        #region ActiviteCalculAnalytiqueViewInstance
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ActiviteCalculAnalytique, ActiviteCalculAnalytiqueView> ActiviteCalculAnalytiqueViewInstance
            = new EntityInstanceProperty<ActiviteCalculAnalytique, ActiviteCalculAnalytiqueView>();
        #endregion

        
        /// 
        /// <summary>
        /// Définition de la propriété "ExerciceIdProperty"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: System.Guid
        /// 					Généré automatiquement
        /// 				</remarks>
        #region ExerciceIdProperty
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ActiviteCalculAnalytique, ActiviteCalculAnalytiqueView, System.Guid> ExerciceIdProperty
            = new EntityValueProperty<ActiviteCalculAnalytique, ActiviteCalculAnalytiqueView, System.Guid>(nameof(ActiviteCalculAnalytique.ExerciceId));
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
        public static readonly EntityValueProperty<ActiviteCalculAnalytique, ActiviteCalculAnalytiqueView, System.Guid> AxeIdProperty
            = new EntityValueProperty<ActiviteCalculAnalytique, ActiviteCalculAnalytiqueView, System.Guid>(nameof(ActiviteCalculAnalytique.AxeId));
        #endregion

        
        /// 
        /// <summary>
        /// Définition de la propriété "CodeAxeProperty"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: string
        /// 					Généré automatiquement
        /// 				</remarks>
        #region CodeAxeProperty
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ActiviteCalculAnalytique, ActiviteCalculAnalytiqueView, System.String> CodeAxeProperty
            = new EntityValueProperty<ActiviteCalculAnalytique, ActiviteCalculAnalytiqueView, System.String>(nameof(ActiviteCalculAnalytique.CodeAxe));
        #endregion

        
        /// 
        /// <summary>
        /// Définition de la propriété "ActiviteIdProperty"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: System.Guid
        /// 					Généré automatiquement
        /// 				</remarks>
        #region ActiviteIdProperty
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ActiviteCalculAnalytique, ActiviteCalculAnalytiqueView, System.Guid> ActiviteIdProperty
            = new EntityValueProperty<ActiviteCalculAnalytique, ActiviteCalculAnalytiqueView, System.Guid>(nameof(ActiviteCalculAnalytique.ActiviteId));
        #endregion

        
        /// 
        /// <summary>
        /// Définition de la propriété "CodeActiviteProperty"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: CodeActiviteView
        /// 					Variante de la spécification: ListMain
        /// 					Généré automatiquement
        /// 				</remarks>
        #region CodeActiviteProperty
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ActiviteCalculAnalytique, ActiviteCalculAnalytiqueView, Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.CodeActivite, Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView> CodeActiviteProperty
                = new EntityReferenceProperty<ActiviteCalculAnalytique, ActiviteCalculAnalytiqueView, Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.CodeActivite, Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView>(nameof(ActiviteCalculAnalytique.CodeActivite));
        #endregion

        
        /// <summary>
        /// Propriété "ExerciceId"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: System.Guid
        /// 					Source: ActiviteCalculAnalytique
        /// 					Id source: ExerciceId
        /// 					Généré automatiquement
        /// 				</remarks>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ExerciceId
        {
            // The value is read and written through ExerciceIdProperty rather than a field, so the
            // view and its descriptor share one storage path; renaming the entity member breaks
            // the nameof link in the descriptor, not this accessor.
            get
            {
                // Returns the value held under ExerciceIdProperty; as a non-nullable Guid it
                // cannot be null, so "no exercise" can only show up as a particular Guid value.
                return this.GetValue(ExerciceIdProperty);
            }
            set
            {
                // Goes through SetValue so the change passes through the same property descriptor
                // that the getter reads.
                this.SetValue(ExerciceIdProperty, value);
            }
        }

        /// <summary>
        /// Propriété "AxeId"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: System.Guid
        /// 					Source: ActiviteCalculAnalytique
        /// 					Id source: AxeId
        /// 					Généré automatiquement
        /// 				</remarks>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid AxeId
        {
            // Same pattern as ExerciceId: storage sits behind AxeIdProperty, which is bound by
            // nameof to ActiviteCalculAnalytique.AxeId.
            get
            {
                // Non-nullable Guid, so this always yields a value.
                return this.GetValue(AxeIdProperty);
            }
            set
            {
                // Written through the descriptor so readers of AxeIdProperty see the same value.
                this.SetValue(AxeIdProperty, value);
            }
        }

        /// <summary>
        /// Propriété "CodeAxe"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: string
        /// 					Source: ActiviteCalculAnalytique
        /// 					Id source: CodeAxe
        /// 					Généré automatiquement
        /// 				</remarks>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeAxe
        {
            // CodeAxe is kept next to AxeId as a separate value; this view does nothing to keep
            // the two consistent.
            get
            {
                // A string, so unlike the Guid properties it can come back null.
                return this.GetValue(CodeAxeProperty);
            }
            set
            {
                // Stored through CodeAxeProperty and not checked here; any string, null included,
                // is passed on.
                this.SetValue(CodeAxeProperty, value);
            }
        }

        /// <summary>
        /// Propriété "ActiviteId"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: System.Guid
        /// 					Source: ActiviteCalculAnalytique
        /// 					Id source: ActiviteId
        /// 					Généré automatiquement
        /// 				</remarks>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ActiviteId
        {
            // Identifier of the activity, kept apart from the CodeActivite reference below; this
            // view does not derive one from the other.
            get
            {
                // Non-nullable here, while LigneAffectationAnalytiqueView exposes its ActiviteId
                // as Guid?.
                return this.GetValue(ActiviteIdProperty);
            }
            set
            {
                // Set through the descriptor; CodeActivite is not updated by this setter.
                this.SetValue(ActiviteIdProperty, value);
            }
        }

        /// <summary>
        /// Référence "CodeActivite"
        /// </summary>
        /// <remarks>
        /// 					Type de la référence: Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView
        /// 					Source: ActiviteCalculAnalytique
        /// 					Type source: Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.CodeActivite
        /// 					Variante de spécification: ListMain
        /// 					Généré automatiquement
        /// 				</remarks>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CodeActiviteView CodeActivite
        {
            // Get-only: the referenced CodeActiviteView cannot be replaced through this view, only
            // read, and it is shaped by the ListMain variant named on its descriptor.
            get
            {
                 // Resolved through CodeActiviteProperty, which links to
                 // ActiviteCalculAnalytique.CodeActivite by nameof.
                 return this.GetValue(CodeActiviteProperty);
            }
        }
    }
}
#pragma warning restore 1591
#pragma warning restore 436
