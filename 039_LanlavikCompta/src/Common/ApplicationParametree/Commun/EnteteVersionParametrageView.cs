using System;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data;
using Lanlavik.Windows;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    public class EnteteVersionParametrageView : EntityViewBase<EnteteVersionParametrage>
    {
        #region Ressources Locales

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<EnteteVersionParametrage, EnteteVersionParametrageView> EnteteVersionParametrageViewInstance =
            new EntityInstanceProperty<EnteteVersionParametrage, EnteteVersionParametrageView>();

        #endregion Ressources Locales

        #region Propriétés

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EnteteVersionParametrage, EnteteVersionParametrageView, Guid> IdProperty =
            new EntityValueProperty<EnteteVersionParametrage, EnteteVersionParametrageView, Guid>("Id");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EnteteVersionParametrage, EnteteVersionParametrageView, string> LibelleProperty =
            new EntityValueProperty<EnteteVersionParametrage, EnteteVersionParametrageView, string>("Libelle") { MaxLength = 80 };

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return GetValue(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EnteteVersionParametrage, EnteteVersionParametrageView, Guid> PerimetreIdProperty =
            new EntityValueProperty<EnteteVersionParametrage, EnteteVersionParametrageView, Guid>("PerimetreId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid PerimetreId
        {
            get { return GetValue(PerimetreIdProperty); }
            set { SetValue(PerimetreIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EnteteVersionParametrage, EnteteVersionParametrageView, bool?> MasquerProperty =
            new EntityValueProperty<EnteteVersionParametrage, EnteteVersionParametrageView, bool?>("Masquer");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? Masquer
        {
            get { return GetValue(MasquerProperty); }
            set { SetValue(MasquerProperty, value); }
        }

        #endregion Propriétés
    }
}
