using System;
using Lanlavik.Diagnostics;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail
{
    ///<summary>      
    ///<para> 
    ///
	///ProgTravailUIView 
	///</para>
	/// 
    ///</summary>        
    ///
    public class ProgTravailUIView
        : Lanlavik.Windows.Data.EntityViewBase<ProgTravailUI>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ProgTravailUI, ProgTravailUIView> ProgTravailUIViewInstance;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTravailUI, ProgTravailUIView, System.Guid> KeyProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<ProgTravailUI, ProgTravailUIView, ProgTravailDomaine, ProgTravailDomaineView> ProgrammeProperty;
        
        static ProgTravailUIView()
        {
			ProgTravailUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ProgTravailUI, ProgTravailUIView>();
			KeyProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTravailUI, ProgTravailUIView, System.Guid>("Key");
			ProgrammeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<ProgTravailUI, ProgTravailUIView, ProgTravailDomaine, ProgTravailDomaineView>("Programme");
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Key
        {
            get
            {
                return base.GetValue<System.Guid>(ProgTravailUIView.KeyProperty);
            }
            set
            {
                base.SetValue<System.Guid>(ProgTravailUIView.KeyProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ProgTravailDomaineView Programme
        {
            get
            {
                return base.GetValue<ProgTravailDomaineView>(ProgTravailUIView.ProgrammeProperty);
            }
        }
    }
}
