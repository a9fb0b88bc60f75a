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


using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules;

/// <summary>
///
///             classe de vue générée pour l'entité: 
///     Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.MtQtAnalytique
/// 
///             dans l'assembly: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
///             version assembly: 1.00.0.10053
///             version schéma:   9.003
///             
/// </summary>
public class MtQtAnalytiqueView : EntityViewBase<MtQtAnalytique>
    {
        /// 
        /// <summary>
        /// Définition de la propriété "MtQtAnalytiqueViewInstance"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: MtQtAnalytique
        /// 					Généré automatiquement
        /// 				</remarks>
        #region MtQtAnalytiqueViewInstance
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<MtQtAnalytique, MtQtAnalytiqueView> MtQtAnalytiqueViewInstance
            = new EntityInstanceProperty<MtQtAnalytique, MtQtAnalytiqueView>();
        #endregion

        
        /// 
        /// <summary>
        /// Définition de la propriété "MontantProperty"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: System.Nullable`1[[System.Decimal, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]
        /// 					Généré automatiquement
        /// 				</remarks>
        #region MontantProperty
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MtQtAnalytique, MtQtAnalytiqueView, System.Nullable<System.Decimal>> MontantProperty
            = new EntityValueProperty<MtQtAnalytique, MtQtAnalytiqueView, System.Nullable<System.Decimal>>(nameof(MtQtAnalytique.Montant));
        #endregion

        
        /// 
        /// <summary>
        /// Définition de la propriété "Quantite1Property"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: System.Nullable`1[[System.Decimal, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]
        /// 					Généré automatiquement
        /// 				</remarks>
        #region Quantite1Property
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MtQtAnalytique, MtQtAnalytiqueView, System.Nullable<System.Decimal>> Quantite1Property
            = new EntityValueProperty<MtQtAnalytique, MtQtAnalytiqueView, System.Nullable<System.Decimal>>(nameof(MtQtAnalytique.Quantite1));
        #endregion

        
        /// 
        /// <summary>
        /// Définition de la propriété "Quantite2Property"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: System.Nullable`1[[System.Decimal, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]
        /// 					Généré automatiquement
        /// 				</remarks>
        #region Quantite2Property
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MtQtAnalytique, MtQtAnalytiqueView, System.Nullable<System.Decimal>> Quantite2Property
            = new EntityValueProperty<MtQtAnalytique, MtQtAnalytiqueView, System.Nullable<System.Decimal>>(nameof(MtQtAnalytique.Quantite2));
        #endregion

        /// <summary>
        /// Propriété "Montant"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: System.Nullable`1[[System.Decimal, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]
        /// 					Source: MtQtAnalytique
        /// 					Id source: Montant
        /// 					Généré automatiquement
        /// 				</remarks>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Decimal> Montant
        {
            // Nullable decimal: null (no amount) is distinct from 0.
            get
            {
                // Read through MontantProperty, bound by nameof to MtQtAnalytique.Montant.
                return this.GetValue(MontantProperty);
            }
            set
            {
                // Stored as given; this view does not tie Montant to Quantite1 or Quantite2.
                this.SetValue(MontantProperty, value);
            }
        }

        /// <summary>
        /// Propriété "Quantite1"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: System.Nullable`1[[System.Decimal, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]
        /// 					Source: MtQtAnalytique
        /// 					Id source: Quantite1
        /// 					Généré automatiquement
        /// 				</remarks>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Decimal> Quantite1
        {
            // First of two independent nullable quantities; null means unset rather than zero.
            get
            {
                // Read through Quantite1Property.
                return this.GetValue(Quantite1Property);
            }
            set
            {
                // Set without any check against Montant or Quantite2.
                this.SetValue(Quantite1Property, value);
            }
        }

        /// <summary>
        /// Propriété "Quantite2"
        /// </summary>
        /// <remarks>
        /// 					Type de la propriété: System.Nullable`1[[System.Decimal, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]
        /// 					Source: MtQtAnalytique
        /// 					Id source: Quantite2
        /// 					Généré automatiquement
        /// 				</remarks>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Decimal> Quantite2
        {
            // Second quantity, handled the same way as Quantite1 and with no link to it.
            get
            {
                // Read through Quantite2Property.
                return this.GetValue(Quantite2Property);
            }
            set
            {
                // Stored through the descriptor as given, null included.
                this.SetValue(Quantite2Property, value);
            }
        }
    }
}
#pragma warning restore 1591
#pragma warning restore 436
