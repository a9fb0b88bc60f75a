using System;

namespace Lanlavik.CFGIP.General.Tiers
{
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public class TiersView<T> : Lanlavik.Windows.Data.EntityViewBase<T>
        where T : Lanlavik.CFGIP.General.Tiers.Tiers
    {
        #region Public fields

        /// <summary>
        /// Identifie la propriété instance <see cref="TiersView"/> de <see cref="TiersView"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<T, Lanlavik.CFGIP.General.Tiers.TiersView<T>> TiersViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<T, Lanlavik.CFGIP.General.Tiers.TiersView<T>>();
        /// <summary>
        /// Identifie la propriété Id de <see cref="Tiers"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<T, Lanlavik.CFGIP.General.Tiers.TiersView<T>, System.Guid> IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<T, Lanlavik.CFGIP.General.Tiers.TiersView<T>, System.Guid>("Id");
        /// <summary>
        /// Identifie la propriété Coordonnees de <see cref="Tiers"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<T, Lanlavik.CFGIP.General.Tiers.TiersView<T>, Lanlavik.CFGIP.General.Tiers.Coordonnees, Lanlavik.CFGIP.General.Tiers.CoordonneesView> CoordonneesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<T, Lanlavik.CFGIP.General.Tiers.TiersView<T>, Lanlavik.CFGIP.General.Tiers.Coordonnees, Lanlavik.CFGIP.General.Tiers.CoordonneesView>("Coordonnees");
        /// <summary>
        /// Identifie la propriété ComptesBancaires de <see cref="Tiers"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<T, Lanlavik.CFGIP.General.Tiers.TiersView<T>, Lanlavik.CFGIP.General.Tiers.CompteBancaire, Lanlavik.CFGIP.General.Tiers.CompteBancaireView> ComptesBancairesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<T, Lanlavik.CFGIP.General.Tiers.TiersView<T>, Lanlavik.CFGIP.General.Tiers.CompteBancaire, Lanlavik.CFGIP.General.Tiers.CompteBancaireView>("ComptesBancaires");
        /// <summary>
        /// Identifie la propriété TiersExport de <see cref="Tiers"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<T, Lanlavik.CFGIP.General.Tiers.TiersView<T>, Lanlavik.CFGIP.General.Tiers.TiersExport, Lanlavik.CFGIP.General.Tiers.TiersExportView> TiersExportProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<T, Lanlavik.CFGIP.General.Tiers.TiersView<T>, Lanlavik.CFGIP.General.Tiers.TiersExport, Lanlavik.CFGIP.General.Tiers.TiersExportView>("TiersExport");
        #endregion
        #region Public properties

        /// <summary>
        /// Obtient ou définit la valeur de Id de l'entité sous-jacente <see cref="Tiers"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return base.GetValue<System.Guid>(IdProperty);
            }

            set
            {
                base.SetValue(IdProperty, value);
            }
        }

        /// <summary>
        /// Obtient la valeur de Coordonnees de l'entité sous-jacente <see cref="Tiers"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.CFGIP.General.Tiers.CoordonneesView Coordonnees
        {
            get
            {
                return base.GetValue<Lanlavik.CFGIP.General.Tiers.CoordonneesView>(CoordonneesProperty);
            }
        }

        /// <summary>
        /// Obtient la liste des vues d'éléments de ComptesBancaires de l'entité sous-jacente <see cref="Tiers"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<Lanlavik.CFGIP.General.Tiers.CompteBancaireView> ComptesBancaires
        {
            get
            {
                return base.GetValue<Lanlavik.Windows.Data.ListView<Lanlavik.CFGIP.General.Tiers.CompteBancaireView>>(ComptesBancairesProperty);
            }
        }

        /// <summary>
        /// Obtient la valeur de TiersExport de l'entité sous-jacente <see cref="Tiers"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.CFGIP.General.Tiers.TiersExportView TiersExport
        {
            get
            {
                return base.GetValue<Lanlavik.CFGIP.General.Tiers.TiersExportView>(TiersExportProperty);
            }
        }
        #endregion
    }
}
