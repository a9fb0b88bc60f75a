namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using System.CodeDom.Compiler;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    public class ParamBrancheDansArbreView : EntityViewBase<ParamBrancheDansArbre>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamBrancheDansArbre, ParamBrancheDansArbreView> ParamBrancheDansArbreViewInstance = new EntityInstanceProperty<ParamBrancheDansArbre, ParamBrancheDansArbreView>();
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamBrancheDansArbre, ParamBrancheDansArbreView, System.Guid> ArbreIdProperty = new EntityValueProperty<ParamBrancheDansArbre, ParamBrancheDansArbreView, System.Guid>("ArbreId");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamBrancheDansArbre, ParamBrancheDansArbreView, System.Guid> BrancheIdProperty = new EntityValueProperty<ParamBrancheDansArbre, ParamBrancheDansArbreView, System.Guid>("BrancheId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamBrancheDansArbre, ParamBrancheDansArbreView, string> ArbreNomAfficheDomProperty = new EntityValueProperty<ParamBrancheDansArbre, ParamBrancheDansArbreView, string>("ArbreNomAfficheDom");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamBrancheDansArbre, ParamBrancheDansArbreView, string> ArbreNomAfficheStdProperty = new EntityValueProperty<ParamBrancheDansArbre, ParamBrancheDansArbreView, string>("ArbreNomAfficheStd");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamBrancheDansArbre, ParamBrancheDansArbreView, System.Guid> ArbrePerimetreIdProperty = new EntityValueProperty<ParamBrancheDansArbre, ParamBrancheDansArbreView, System.Guid>("ArbrePerimetreId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamBrancheDansArbre, ParamBrancheDansArbreView, System.Nullable<System.Guid>> BrancheParentIdProperty = new EntityValueProperty<ParamBrancheDansArbre, ParamBrancheDansArbreView, System.Nullable<System.Guid>>("BrancheParentId");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamBrancheDansArbre, ParamBrancheDansArbreView, System.Nullable<bool>> EstBrancheUtiliseeProperty = new EntityValueProperty<ParamBrancheDansArbre, ParamBrancheDansArbreView, System.Nullable<bool>>("EstBrancheUtilisee");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamBrancheDansArbre, ParamBrancheDansArbreView, System.Nullable<bool>> EstHorsDefilementProperty = new EntityValueProperty<ParamBrancheDansArbre, ParamBrancheDansArbreView, System.Nullable<bool>>("EstHorsDefilement");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamBrancheDansArbre, ParamBrancheDansArbreView, System.Nullable<int>> OrdreBrancheDansParentProperty = new EntityValueProperty<ParamBrancheDansArbre, ParamBrancheDansArbreView, System.Nullable<int>>("OrdreBrancheDansParent");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamBrancheDansArbre, ParamBrancheDansArbreView, System.Guid> MenuIdProperty = new EntityValueProperty<ParamBrancheDansArbre, ParamBrancheDansArbreView, System.Guid>("MenuId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamBrancheDansArbre, ParamBrancheDansArbreView, string> MenuTitreProperty = new EntityValueProperty<ParamBrancheDansArbre, ParamBrancheDansArbreView, string>("MenuTitre");
		
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ArbreId
        {
            get
            {
                return GetValue(ArbreIdProperty);
            }
            set
            {
                SetValue(ArbreIdProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid BrancheId
        {
            get
            {
                return GetValue(BrancheIdProperty);
            }
            set
            {
                SetValue(BrancheIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ArbreNomAfficheDom
        {
            get
            {
                return GetValue(ArbreNomAfficheDomProperty);
            }
            set
            {
                SetValue(ArbreNomAfficheDomProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ArbreNomAfficheStd
        {
            get
            {
                return GetValue(ArbreNomAfficheStdProperty);
            }
            set
            {
                SetValue(ArbreNomAfficheStdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ArbrePerimetreId
        {
            get
            {
                return GetValue(ArbrePerimetreIdProperty);
            }
            set
            {
                SetValue(ArbrePerimetreIdProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> BrancheParentId
        {
            get
            {
                return GetValue(BrancheParentIdProperty);
            }
            set
            {
                SetValue(BrancheParentIdProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstBrancheUtilisee
        {
            get
            {
                return GetValue(EstBrancheUtiliseeProperty);
            }
            set
            {
                SetValue(EstBrancheUtiliseeProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstHorsDefilement
        {
            get
            {
                return GetValue(EstHorsDefilementProperty);
            }
            set
            {
                SetValue(EstHorsDefilementProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> OrdreBrancheDansParent
        {
            get
            {
                return GetValue(OrdreBrancheDansParentProperty);
            }
            set
            {
                SetValue(OrdreBrancheDansParentProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid MenuId
        {
            get
            {
                return GetValue(MenuIdProperty);
            }
            set
            {
                SetValue(MenuIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string MenuTitre
        {
            get
            {
                return GetValue(MenuTitreProperty);
            }
            set
            {
                SetValue(MenuTitreProperty, value);
            }
        }
    }
}
