using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System.Linq.Expressions;
using Lanlavik.Windows;
using Lanlavik.Rights;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class ContenuMenuCategorieView : EntityViewBase<ContenuMenuCategorie>, IValoriserView
    {
        #region Descripteurs

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ContenuMenuCategorie, ContenuMenuCategorieView> ContenuMenuCategorieViewInstance = new EntityInstanceProperty<ContenuMenuCategorie, ContenuMenuCategorieView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ContenuMenuCategorie, ContenuMenuCategorieView, Guid> IdProperty = new EntityValueProperty<ContenuMenuCategorie, ContenuMenuCategorieView, Guid>("Id");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ContenuMenuCategorie, ContenuMenuCategorieView, CategorieNuple, CategorieNupleView> CategorieProperty = new EntityReferenceProperty<ContenuMenuCategorie, ContenuMenuCategorieView, CategorieNuple, CategorieNupleView>("Categorie");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ContenuMenuCategorie, ContenuMenuCategorieView, Guid> PerimetreIdProperty = new EntityValueProperty<ContenuMenuCategorie, ContenuMenuCategorieView, Guid>("PerimetreId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ContenuMenuCategorie, ContenuMenuCategorieView, int?> IndiceProperty = new EntityValueProperty<ContenuMenuCategorie, ContenuMenuCategorieView, int?>("Indice");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ContenuMenuCategorie, ContenuMenuCategorieView, bool?> EstModifieProperty = new EntityValueProperty<ContenuMenuCategorie, ContenuMenuCategorieView, bool?>("EstModifie");

        #endregion // Descripteurs

        #region Proprietes

        public string LibelleBranche
        {
            get { return Categorie.LibelleBranche; }
        }

        public Guid Identifiant
        {
            get { return Id; }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return GetValue<Guid>(IdProperty); }
            set { SetValue<Guid>(IdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CategorieNupleView Categorie
        {
            get { return GetValue<CategorieNupleView>(CategorieProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid PerimetreId
        {
            get { return GetValue<Guid>(PerimetreIdProperty); }
            set { SetValue<Guid>(PerimetreIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? Indice
        {
            get { return GetValue<int?>(IndiceProperty); }
            set { SetValue<int?>(IndiceProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstModifie
        {
            get { return GetValue<bool?>(EstModifieProperty); }
            set { SetValue<bool?>(EstModifieProperty, value); }
        }

        #endregion

        public ContenuMenuCategorieView()
        {
        }
    }
}
