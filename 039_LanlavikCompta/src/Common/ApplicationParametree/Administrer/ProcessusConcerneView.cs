#region Using directives

using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows.Rights;
using Lanlavik.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Data;

#endregion

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer 
{
    #region ProcessusConcerneView

    /// <summary>
    /// <see cref="ProcessusConcerne"/> view.
    /// </summary>
    public class ProcessusConcerneView : EntityViewBase<ProcessusConcerne> 
    {
	#region Dynamic properties

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly EntityInstanceProperty<ProcessusConcerne, ProcessusConcerneView> ProcessusConcerneViewInstance = new EntityInstanceProperty<ProcessusConcerne, ProcessusConcerneView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProcessusConcerne,ProcessusConcerneView,Guid> VersionParametrageIdProperty =
            new EntityValueProperty<ProcessusConcerne, ProcessusConcerneView, Guid>("VersionParametrageId");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid VersionParametrageId
        {
            get { return GetValue(VersionParametrageIdProperty); }
            set { SetValue(VersionParametrageIdProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProcessusConcerne,ProcessusConcerneView,Guid> ProcessusIdProperty =
            new EntityValueProperty<ProcessusConcerne, ProcessusConcerneView, Guid>("ProcessusId");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid ProcessusId
        {
            get { return GetValue(ProcessusIdProperty); }
            set { SetValue(ProcessusIdProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProcessusConcerne,ProcessusConcerneView,EnumTypeProcessusConcerne> TypeProcessusConcerneProperty =
            new EntityValueProperty<ProcessusConcerne, ProcessusConcerneView, EnumTypeProcessusConcerne>("TypeProcessusConcerne");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EnumTypeProcessusConcerne TypeProcessusConcerne
        {
            get { return GetValue(TypeProcessusConcerneProperty); }
            set { SetValue(TypeProcessusConcerneProperty, value); }
        }
	#endregion
    }
	#endregion
}
