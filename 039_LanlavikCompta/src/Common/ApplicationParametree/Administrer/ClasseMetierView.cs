using System;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
/// <summary>
    /// Propriétés exposées sur l'entité avec gestion de la localisation des données.
    /// </summary>
    public class ClasseMetierView : Windows.Data.EntityViewBase<ClasseMetier>
    {
        #region Variables Générique

        private static readonly Lanlavik.ComponentModel.IObjectProvider _objectProvider = new Lanlavik.ComponentModel.ObjectContext();
        private string _suffixe;

        /// <summary>
        /// Propriété portant les valeurs de l'entité.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ClasseMetier, ClasseMetierView> ClasseMetierViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ClasseMetier, ClasseMetierView>();

        /// <summary>
        /// Property Id Descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Windows.Data.PropertyDescription.EntityValueProperty<ClasseMetier, ClasseMetierView, System.Guid> IdProperty = new Windows.Data.PropertyDescription.EntityValueProperty<ClasseMetier, ClasseMetierView, System.Guid>("Id");
        /// <summary>
        /// Property PerimetreId Descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Windows.Data.PropertyDescription.EntityValueProperty<ClasseMetier, ClasseMetierView, System.Guid> PerimetreIdProperty = new Windows.Data.PropertyDescription.EntityValueProperty<ClasseMetier, ClasseMetierView, System.Guid>("PerimetreId");
        /// <summary>
        /// Property ProcessusId Descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Windows.Data.PropertyDescription.EntityValueProperty<ClasseMetier, ClasseMetierView, System.Guid> ProcessusIdProperty = new Windows.Data.PropertyDescription.EntityValueProperty<ClasseMetier, ClasseMetierView, System.Guid>("ProcessusId");
        /// <summary>
        /// Property Libelle Descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Windows.Data.PropertyDescription.EntityValueProperty<ClasseMetier, ClasseMetierView, string> LibelleProperty = new Windows.Data.PropertyDescription.EntityValueProperty<ClasseMetier, ClasseMetierView, string>("Libelle");
        /// <summary>
        /// Property EstLivree Descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Windows.Data.PropertyDescription.EntityValueProperty<ClasseMetier, ClasseMetierView, System.Nullable<bool>> EstLivreeProperty = new Windows.Data.PropertyDescription.EntityValueProperty<ClasseMetier, ClasseMetierView, System.Nullable<bool>>("EstLivree");
        /// <summary>
        /// Property TypeDateApplication Descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Windows.Data.PropertyDescription.EntityValueProperty<ClasseMetier, ClasseMetierView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDateApplication> TypeDateApplicationProperty = new Windows.Data.PropertyDescription.EntityValueProperty<ClasseMetier, ClasseMetierView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDateApplication>("TypeDateApplication");
        /// <summary>
        /// Property TypeClasseMappage Descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Windows.Data.PropertyDescription.EntityValueProperty<ClasseMetier, ClasseMetierView, System.Nullable<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeClasseMappage>> TypeClasseMappageProperty = new Windows.Data.PropertyDescription.EntityValueProperty<ClasseMetier, ClasseMetierView, System.Nullable<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeClasseMappage>>("TypeClasseMappage");
        /// <summary>
        /// Property EstSingleton Descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Windows.Data.PropertyDescription.EntityValueProperty<ClasseMetier, ClasseMetierView, System.Nullable<bool>> EstSingletonProperty = new Windows.Data.PropertyDescription.EntityValueProperty<ClasseMetier, ClasseMetierView, System.Nullable<bool>>("EstSingleton");
        /// <summary>
        /// Property EstEtalon Descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Windows.Data.PropertyDescription.EntityValueProperty<ClasseMetier, ClasseMetierView, System.Nullable<bool>> EstEtalonProperty = new Windows.Data.PropertyDescription.EntityValueProperty<ClasseMetier, ClasseMetierView, System.Nullable<bool>>("EstEtalon");
        /// <summary>
        /// Property Description Descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Windows.Data.PropertyDescription.EntityValueProperty<ClasseMetier, ClasseMetierView, string> DescriptionProperty = new Windows.Data.PropertyDescription.EntityValueProperty<ClasseMetier, ClasseMetierView, string>("Description");
        /// <summary>
        /// Property Commentaire Descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Windows.Data.PropertyDescription.EntityValueProperty<ClasseMetier, ClasseMetierView, string> CommentaireProperty = new Windows.Data.PropertyDescription.EntityValueProperty<ClasseMetier, ClasseMetierView, string>("Commentaire");
    
        #endregion

        #region Constructeur de classe

        static ClasseMetierView()
        {
            ClasseMetierViewInstance.SetDefaultValues += new EventHandler<Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<ClasseMetier, ClasseMetierView>>(ClasseMetierViewInstance_SetDefaultValues);
            ClasseMetierViewInstance.Validating += new EventHandler<Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<ClasseMetier, ClasseMetierView>>(ClasseMetierViewInstance_Validating);
            LibelleProperty.MaxLength = 80;
            TypeClasseMappageProperty.IsNullable = true;
            LibelleProperty.FilterChar = "abcdefghijklmnopqrstuvwxyz0123456789_";
        }

        #endregion

        #region GetValue/SetValue

        #region Evènements

        private static void ClasseMetierViewInstance_Validating(object sender, Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<ClasseMetier, ClasseMetierView> e)
        {
            var entity = e.EntityView.Entity;
            var view = e.EntityView;

            if (Lanlavik.GuidHelper.IsNullOrEmpty(view.ProcessusId))
            {
                e.BusinessResult.AddError(() => entity.ProcessusId, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }

            if (string.IsNullOrWhiteSpace(view.Libelle))
            {
                e.BusinessResult.AddError(() => entity.Libelle, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }
            else if (!System.Text.RegularExpressions.Regex.IsMatch(view.Libelle, "^[A-Za-z]", System.Text.RegularExpressions.RegexOptions.None, Lanlavik.Constants.RegexDefaultMatchTimeout))
            {
                e.BusinessResult.AddError(() => entity.Libelle, BusinessErrorKindsApplicationParametree.DoitCommencerParLettre, BusinessErrorResApplicationParametree.ClasseMetier.NomDoitCommencerParLettre);
            }

            if (view.TypeDateApplication == EnumTypeDateApplication.Individuelle || view.TypeDateApplication == EnumTypeDateApplication.NonDefinit)
            {
                e.BusinessResult.AddError(() => entity.TypeDateApplication, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }
        }

        private static void ClasseMetierViewInstance_SetDefaultValues(object sender, Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<ClasseMetier, ClasseMetierView> e)
        {
            e.NewEntity.Id = Guid.NewGuid();
            e.NewEntity.PerimetreId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif;
        }

        #endregion

        /// <summary>
        /// Gets a value indicating if the active perimeter grants update right on ClasseMetier.
        /// </summary>
        [Lanlavik.Data.DependOnAttribute("PerimetreId")]
        public Lanlavik.Rights.RightType DroitModificationClasseMetier
        {
            get
            {
                return Lanlavik.GuidHelper.IsEqual(PerimetreId, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif) ? Lanlavik.Rights.RightType.Update : Lanlavik.Rights.RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Gets a value indicating if the active perimeter grants update right on ClasseMetier before delivery.
        /// </summary>
        [Lanlavik.Data.DependOnAttribute("EstLivree")]
        public Lanlavik.Rights.RightType DroitModificationClasseMetierApresLivraison
        {
            get
            {
                return DroitModificationClasseMetier == Lanlavik.Rights.RightType.Update && EstLivree == false
                    ? Lanlavik.Rights.RightType.Update
                    : Lanlavik.Rights.RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Gets a value indicating if TypeClasseMappage can be updated, with access right on the perimeter and before delivery.
        /// </summary>
        [Lanlavik.Data.DependOnAttribute("PerimetreId")]
        public bool DroitModificationTypeClasseMappage
        {
            get
            {
                return (Lanlavik.GuidHelper.IsEqual(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, PerimetreId) && EstLivree == false);
            }
        }

        /// <summary>
        /// Gets a value indicating if EstSingleton can be updated on ClasseMetier.
        /// </summary>
        [Lanlavik.Data.DependOnAttribute("DroitModificationClasseMetier")]
        [Lanlavik.Data.DependOnAttribute("DroitModificationClasseMetierApresLivraison")]
        [Lanlavik.Data.DependOnAttribute("TypeClasseMappage")]
        public bool DroitModificationEstSingleton
        {
            get
            {
                return DroitModificationClasseMetier == Lanlavik.Rights.RightType.Update &&
                DroitModificationClasseMetierApresLivraison == Lanlavik.Rights.RightType.Update &&
                !TypeClasseMappage.HasValue;
            }
        }

        /// <summary>
        /// Gets a value indicating if EstEtalon can be updated on ClasseMetier.
        /// </summary>
        [Lanlavik.Data.DependOnAttribute("DroitModificationClasseMetier")]
        [Lanlavik.Data.DependOnAttribute("DroitModificationClasseMetierApresLivraison")]
        [Lanlavik.Data.DependOnAttribute("TypeClasseMappage")]
        [Lanlavik.Data.DependOnAttribute("EstSingleton")]
        [Lanlavik.Data.DependOnAttribute("TypeDateApplication")]
        public bool DroitModificationEstEtalon
        {
            get
            {
                return DroitModificationClasseMetier == Lanlavik.Rights.RightType.Update
                    && DroitModificationClasseMetierApresLivraison == Lanlavik.Rights.RightType.Update
                    && !TypeClasseMappage.HasValue
                    && EstSingleton == true
                    && TypeDateApplication == Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDateApplication.ProceduraleExceptionIndividuelle;
            }
        }

        public string Suffixe
        {
            get
            {
                if (string.IsNullOrEmpty(_suffixe))
                {
                    Data.BusinessResult<VuePerimetre> suffixe = UIVuePerimetreRules.ObtenirPerimetre(PerimetreId, _objectProvider);

                    if (base.CheckBusinessResult(suffixe))
                    {
                        _suffixe = suffixe.Value.Suffixe;
                    }
                }
                return _suffixe;
            }
        }


        /// <summary>
        /// Gets or sets the value corresponding to the column Id.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return base.GetValue(IdProperty);
            }
            set
            {
                base.SetValue(IdProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the value corresponding to the column PerimetreId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PerimetreId
        {
            get
            {
                return base.GetValue(PerimetreIdProperty);
            }
            set
            {
                base.SetValue(PerimetreIdProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the value corresponding to the column ProcessusId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ProcessusId
        {
            get
            {
                return base.GetValue(ProcessusIdProperty);
            }
            set
            {
                base.SetValue(ProcessusIdProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the value corresponding to the column Libelle.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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
        /// <summary>
        /// Gets or sets the value corresponding to the column EstLivree.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstLivree
        {
            get
            {
                return base.GetValue(EstLivreeProperty);
            }
            set
            {
                base.SetValue(EstLivreeProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the value corresponding to the column TypeDateApplication.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDateApplication TypeDateApplication
        {
            get
            {
                return base.GetValue(TypeDateApplicationProperty);
            }
            set
            {
                base.SetValue(TypeDateApplicationProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the value corresponding to the column TypeClasseMappage.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeClasseMappage> TypeClasseMappage
        {
            get
            {
                return base.GetValue(TypeClasseMappageProperty);
            }
            set
            {
                base.SetValue(TypeClasseMappageProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the value corresponding to the column EstSingleton.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstSingleton
        {
            get
            {
                return base.GetValue(EstSingletonProperty);
            }
            set
            {
                base.SetValue(EstSingletonProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the value corresponding to the column EstEtalon.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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
        /// <summary>
        /// Gets or sets the value corresponding to the column Description.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Description
        {
            get
            {
                return base.GetValue(DescriptionProperty);
            }
            set
            {
                base.SetValue(DescriptionProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the value corresponding to the column Commentaire.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Commentaire
        {
            get
            {
                return base.GetValue(CommentaireProperty);
            }
            set
            {
                base.SetValue(CommentaireProperty, value);
            }
        }
        #endregion
    }
}
