namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.Views
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Controls;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Data;
    using Lanlavik.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.SaisieIntervallesComptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.Enumeration;

    [SuppressMessage("Lanlavik.Rules", "IS00234:3.3.c A ViewModel whose DataSource is an entity without children and without enumeration shall follow the standard template", Justification = "Template validé")]
    [SuppressMessage("Lanlavik.PropertyDescriptionRules", "IS14014:A ViewModel with several views should have a viewInstance", Justification = "Duplique le nombrenalyseurs existant, non corrigeable sans risque ")]
    [SuppressMessage("Lanlavik.PropertyDescriptionRules", "IS11004:Un ViewModel devrait avoir un nommage spécifique", Justification = "Template validé")]
    public class IntervalleCompteView : EntityViewBase<IntervalleCompte>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<IntervalleCompte, IntervalleCompteView> IntervalleCompteViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<IntervalleCompte, IntervalleCompteView, System.Guid> DossierIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<IntervalleCompte, IntervalleCompteView, System.Nullable<System.Int16>> CodeProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<IntervalleCompte, IntervalleCompteView, System.Nullable<bool>> EstSurchargeableProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<IntervalleCompte, IntervalleCompteView, string> LibelleProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<IntervalleCompte, IntervalleCompteView, TypeCategorie> CategorieProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<IntervalleCompte, IntervalleCompteView, System.Nullable<bool>> EstEtalonProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<IntervalleCompte, IntervalleCompteView, IntervalleDetail, IntervalleDetailView> ListeIntervalleProperty;

        static IntervalleCompteView()
        {
            IntervalleCompteViewInstance = new EntityInstanceProperty<IntervalleCompte, IntervalleCompteView>();
            DossierIdProperty = new EntityValueProperty<IntervalleCompte, IntervalleCompteView, System.Guid>("DossierId");
            CodeProperty = new EntityValueProperty<IntervalleCompte, IntervalleCompteView, System.Nullable<System.Int16>>("Code");
            EstSurchargeableProperty = new EntityValueProperty<IntervalleCompte, IntervalleCompteView, System.Nullable<bool>>("EstSurchargeable");
            LibelleProperty = new EntityValueProperty<IntervalleCompte, IntervalleCompteView, string>("Libelle");
            CategorieProperty = new EntityValueProperty<IntervalleCompte, IntervalleCompteView, TypeCategorie>("Categorie");
            EstEtalonProperty = new EntityValueProperty<IntervalleCompte, IntervalleCompteView, System.Nullable<bool>>("EstEtalon");
            ListeIntervalleProperty = new EntityListProperty<IntervalleCompte, IntervalleCompteView, IntervalleDetail, IntervalleDetailView>("ListeIntervalle");
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get
            {
                return base.GetValue(DossierIdProperty);
            }
            set
            {
                base.SetValue(DossierIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Int16> Code
        {
            get
            {
                return base.GetValue(CodeProperty);
            }
            set
            {
                base.SetValue(CodeProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstSurchargeable
        {
            get
            {
                return base.GetValue(EstSurchargeableProperty);
            }
            set
            {
                base.SetValue(EstSurchargeableProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return base.GetValue(LibelleProperty);
            }
            set
            {
                base.SetValue(LibelleProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeCategorie Categorie
        {
            get
            {
                return base.GetValue(CategorieProperty);
            }
            set
            {
                base.SetValue(CategorieProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstEtalon
        {
            get
            {
                return base.GetValue(EstEtalonProperty);
            }
            set
            {
                base.SetValue(EstEtalonProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<IntervalleDetailView> ListeIntervalle
        {
            get
            {
                return base.GetValue(ListeIntervalleProperty);
            }
        }
    }

}
