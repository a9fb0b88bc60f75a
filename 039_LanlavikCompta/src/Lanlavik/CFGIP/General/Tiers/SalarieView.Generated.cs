using System;

namespace Lanlavik.CFGIP.General.Tiers
{
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public class SalarieView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.CFGIP.General.Tiers.Salarie>
    {
        #region Public fields

        /// <summary>
        /// Identifie la propriété instance <see cref="SalarieView"/> de <see cref="SalarieView"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.Salarie, Lanlavik.CFGIP.General.Tiers.SalarieView> SalarieViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.Salarie, Lanlavik.CFGIP.General.Tiers.SalarieView>();
        /// <summary>
        /// Identifie la propriété PersonnePhysiqueTiersId de <see cref="Salarie"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Salarie, Lanlavik.CFGIP.General.Tiers.SalarieView, System.Guid> PersonnePhysiqueTiersIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Salarie, Lanlavik.CFGIP.General.Tiers.SalarieView, System.Guid>("PersonnePhysiqueTiersId");
        /// <summary>
        /// Identifie la propriété PerimetreId de <see cref="Salarie"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Salarie, Lanlavik.CFGIP.General.Tiers.SalarieView, System.Guid> PerimetreIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Salarie, Lanlavik.CFGIP.General.Tiers.SalarieView, System.Guid>("PerimetreId");
        /// <summary>
        /// Identifie la propriété Code de <see cref="Salarie"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Salarie, Lanlavik.CFGIP.General.Tiers.SalarieView, string> CodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Salarie, Lanlavik.CFGIP.General.Tiers.SalarieView, string>("Code");
        /// <summary>
        /// Identifie la propriété Commentaire de <see cref="Salarie"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Salarie, Lanlavik.CFGIP.General.Tiers.SalarieView, string> CommentaireProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Salarie, Lanlavik.CFGIP.General.Tiers.SalarieView, string>("Commentaire");
        /// <summary>
        /// Identifie la propriété ListeNumeroCompte de <see cref="Salarie"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<Lanlavik.CFGIP.General.Tiers.Salarie, Lanlavik.CFGIP.General.Tiers.SalarieView, string> ListeNumeroCompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<Lanlavik.CFGIP.General.Tiers.Salarie, Lanlavik.CFGIP.General.Tiers.SalarieView, string>("ListeNumeroCompte");
        #endregion
        #region Public properties

        /// <summary>
        /// Obtient ou définit la valeur de PersonnePhysiqueTiersId de l'entité sous-jacente <see cref="Salarie"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PersonnePhysiqueTiersId
        {
            get
            {
                return base.GetValue<System.Guid>(PersonnePhysiqueTiersIdProperty);
            }

            set
            {
                base.SetValue(PersonnePhysiqueTiersIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de PerimetreId de l'entité sous-jacente <see cref="Salarie"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PerimetreId
        {
            get
            {
                return base.GetValue<System.Guid>(PerimetreIdProperty);
            }

            set
            {
                base.SetValue(PerimetreIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de Code de l'entité sous-jacente <see cref="Salarie"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get
            {
                return base.GetValue<string>(CodeProperty);
            }

            set
            {
                base.SetValue(CodeProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de Commentaire de l'entité sous-jacente <see cref="Salarie"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Commentaire
        {
            get
            {
                return base.GetValue<string>(CommentaireProperty);
            }

            set
            {
                base.SetValue(CommentaireProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de ListeNumeroCompte de l'entité sous-jacente <see cref="Salarie"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Collections.Generic.IList<string> ListeNumeroCompte
        {
            get
            {
                return base.GetValue<System.Collections.Generic.IList<string>>(ListeNumeroCompteProperty);
            }

            set
            {
                base.SetValue(ListeNumeroCompteProperty, value);
            }
        }
        #endregion
    }
}
