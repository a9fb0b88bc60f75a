using System;
using System.CodeDom.Compiler;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Contient la définition de la classe <see cref="UIConflitVersionElementView"/>.
    /// </summary>
    public class UIConflitVersionElementView : EntityViewBase<UIConflitVersionElement>
    {
        #region Propriétés
        #region Descripteurs de propriétés

        /// <summary>
        /// Descripteur d'instance de la vue <see cref="UIConflitVersionElementView"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<UIConflitVersionElement, UIConflitVersionElementView> UIConflitVersionElementViewInstance = new EntityInstanceProperty<UIConflitVersionElement, UIConflitVersionElementView>();

        /// <summary>
        /// Descripteur de la propriété <see cref="TypeElementEnConflit"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIConflitVersionElement, UIConflitVersionElementView, Nullable<EnumPackageElement>> TypeElementEnConflitProperty = new EntityValueProperty<UIConflitVersionElement, UIConflitVersionElementView, Nullable<EnumPackageElement>>("TypeElementEnConflit");
        /// <summary>
        /// Descripteur de la propriété <see cref="VersionSource"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<UIConflitVersionElement, UIConflitVersionElementView, VersionParametrage, VersionParametrageView> VersionSourceProperty = new EntityReferenceProperty<UIConflitVersionElement, UIConflitVersionElementView, VersionParametrage, VersionParametrageView>("VersionSource");
        /// <summary>
        /// Descripteur de la propriété <see cref="ElementSource"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<UIConflitVersionElement, UIConflitVersionElementView, VersionElement, VersionElementView> ElementSourceProperty = new EntityReferenceProperty<UIConflitVersionElement, UIConflitVersionElementView, VersionElement, VersionElementView>("ElementSource");
        /// <summary>
        /// Descripteur de la propriété <see cref="VersionCible"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<UIConflitVersionElement, UIConflitVersionElementView, VersionParametrage, VersionParametrageView> VersionCibleProperty = new EntityReferenceProperty<UIConflitVersionElement, UIConflitVersionElementView, VersionParametrage, VersionParametrageView>("VersionCible");
        /// <summary>
        /// Descripteur de la propriété <see cref="ElementCible"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<UIConflitVersionElement, UIConflitVersionElementView, VersionElement, VersionElementView> ElementCibleProperty = new EntityReferenceProperty<UIConflitVersionElement, UIConflitVersionElementView, VersionElement, VersionElementView>("ElementCible");
        #endregion

        #region Accesseurs

        /// <summary>
        /// Obtient ou définit le type de l'élément (Processus, Périphériques...) en conflit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EnumPackageElement? TypeElementEnConflit
        {
            get => this.GetValue<Nullable<EnumPackageElement>>(TypeElementEnConflitProperty);
            set => this.SetValue<Nullable<EnumPackageElement>>(TypeElementEnConflitProperty, value);
        }

        /// <summary>
        /// Obtient la version origine de l'élément en conflit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public VersionParametrageView VersionSource
        {
            get => this.GetValue<VersionParametrageView>(VersionSourceProperty);
        }

        /// <summary>
        /// Obtient l'élement en conflit dans la version source.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public VersionElementView ElementSource
        {
            get => this.GetValue<VersionElementView>(ElementSourceProperty);
        }

        /// <summary>
        /// Obtient la version cible de l'élément en conflit avec la source.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public VersionParametrageView VersionCible
        {
            get => this.GetValue<VersionParametrageView>(VersionCibleProperty);
        }

        /// <summary>
        /// Obtient l'élément en conflit dans la version cible.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public VersionElementView ElementCible
        {
            get => this.GetValue<VersionElementView>(ElementCibleProperty);
        }
        #endregion
        #endregion
    }
}
