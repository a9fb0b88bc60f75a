#region Using directives

using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;


#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires
{
    public class ParamReleveBancaireCFONBPrefDomaineView : EntityViewBase<ParamReleveBancaireCFONBPrefDomaine>
    {


        #region Metadata definition

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamReleveBancaireCFONBPrefDomaine, ParamReleveBancaireCFONBPrefDomaineView> ParamReleveBancaireCFONBPrefDomaineViewInstance
            = new EntityInstanceProperty<ParamReleveBancaireCFONBPrefDomaine, ParamReleveBancaireCFONBPrefDomaineView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamReleveBancaireCFONBPrefDomaine, ParamReleveBancaireCFONBPrefDomaineView, bool?> EstActiveReleveBancaireCFONBAjoutLibProperty
            = new EntityValueProperty<ParamReleveBancaireCFONBPrefDomaine, ParamReleveBancaireCFONBPrefDomaineView, bool?>("EstActiveReleveBancaireCFONBAjoutLib");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamReleveBancaireCFONBPrefDomaine, ParamReleveBancaireCFONBPrefDomaineView, bool?> EstActiveReleveBancaireCFONBCorrespondanceLibProperty
            = new EntityValueProperty<ParamReleveBancaireCFONBPrefDomaine, ParamReleveBancaireCFONBPrefDomaineView, bool?>("EstActiveReleveBancaireCFONBCorrespondanceLib");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamReleveBancaireCFONBPrefDomaine, ParamReleveBancaireCFONBPrefDomaineView, bool?> EstActiveReleveBancaireCFONBExclusionLibComplementaireProperty
            = new EntityValueProperty<ParamReleveBancaireCFONBPrefDomaine, ParamReleveBancaireCFONBPrefDomaineView, bool?>("EstActiveReleveBancaireCFONBExclusionLibComplementaire");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamReleveBancaireCFONBPrefDomaine, ParamReleveBancaireCFONBPrefDomaineView, bool?> EstActiveReleveBancaireCFONBInversionLibProperty
            = new EntityValueProperty<ParamReleveBancaireCFONBPrefDomaine, ParamReleveBancaireCFONBPrefDomaineView, bool?>("EstActiveReleveBancaireCFONBInversionLib");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamReleveBancaireCFONBPrefDomaine, ParamReleveBancaireCFONBPrefDomaineView, Guid> IdProperty
            = new EntityValueProperty<ParamReleveBancaireCFONBPrefDomaine, ParamReleveBancaireCFONBPrefDomaineView, Guid>("Id");






        #endregion

        #region Entity properties

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstActiveReleveBancaireCFONBAjoutLib
        {
            get { return GetValue(EstActiveReleveBancaireCFONBAjoutLibProperty); }
            set { SetValue(EstActiveReleveBancaireCFONBAjoutLibProperty, value); }
        }


        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstActiveReleveBancaireCFONBCorrespondanceLib
        {
            get { return GetValue(EstActiveReleveBancaireCFONBCorrespondanceLibProperty); }
            set { SetValue(EstActiveReleveBancaireCFONBCorrespondanceLibProperty, value); }
        }


        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstActiveReleveBancaireCFONBExclusionLibComplementaire
        {
            get { return GetValue(EstActiveReleveBancaireCFONBExclusionLibComplementaireProperty); }
            set { SetValue(EstActiveReleveBancaireCFONBExclusionLibComplementaireProperty, value); }
        }


        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstActiveReleveBancaireCFONBInversionLib
        {
            get { return GetValue(EstActiveReleveBancaireCFONBInversionLibProperty); }
            set { SetValue(EstActiveReleveBancaireCFONBInversionLibProperty, value); }
        }


        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }


        #endregion
    }
}
