using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SaisieForme
{
    /// <summary>
    /// <para>Gére les interactions sur les propriétés de <see cref="VersionFormeClasseMetier"/></para>
    /// </summary>
    public class VersionFormeClasseMetierView : EntityViewBase<VersionFormeClasseMetier>
    {
        #region Properties

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView> VersionFormeClasseMetierViewInstance = new EntityInstanceProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView>();

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, Guid> IdProperty = new EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, Guid>("Id");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, string> ClasseMetierProperty = new EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, string>("ClasseMetier");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, System.Nullable<bool>> EstIterableProperty = new EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, System.Nullable<bool>>("EstIterable");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, System.Nullable<bool>> EstIterableMultiPeriodeProperty = new EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, System.Nullable<bool>>("EstIterableMultiPeriode");

        /// <summary>
        /// Constructeur statique : abonnement aux changements des propriétés.
        /// </summary>
        static VersionFormeClasseMetierView()
        {
            EstIterableProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<VersionFormeClasseMetier, VersionFormeClasseMetierView, bool?>>(EstIterableProperty_Changed);
        }

        /// <summary>
        /// Décoche EstIterableMultiPeriode lorsque EstIterable est décoché
        /// </summary>
        private static void EstIterableProperty_Changed(
                                            object sender,
                                            UpdatablePropertyChangedEventArgs<VersionFormeClasseMetier, VersionFormeClasseMetierView, bool?> e)
        {
            if (e.CurrentValue.HasValue)
            {
                if (!e.CurrentValue.Value)
                {
                    e.EntityView.EstIterableMultiPeriode = false;
                }
            }
        }

        /// <summary>
        /// Niveau de droit de la case à cocher EstIterableMultiPeriode en fonction de la valeur de la case à cocher
        /// EstIterable
        /// </summary>
        [DependOn("EstIterable")]
        public RightType EstIterableMultiPeriodeRightType
        {
            get
            {
                if (EstIterable == null || !(EstIterable.Value))
                    return RightType.None;
                else
                    return RightType.None;
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get
            {
                return GetValue<Guid>(IdProperty);
            }
            set
            {
                SetValue<Guid>(IdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ClasseMetier
        {
            get
            {
                return GetValue<string>(ClasseMetierProperty);
            }
            set
            {
                SetValue<string>(ClasseMetierProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstIterable
        {
            get
            {
                return GetValue<System.Nullable<bool>>(EstIterableProperty);
            }
            set
            {
                SetValue<System.Nullable<bool>>(EstIterableProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstIterableMultiPeriode
        {
            get
            {
                return GetValue<System.Nullable<bool>>(EstIterableMultiPeriodeProperty);
            }
            set
            {
                SetValue<System.Nullable<bool>>(EstIterableMultiPeriodeProperty, value);
            }
        }
        #endregion Properties
    }
}
