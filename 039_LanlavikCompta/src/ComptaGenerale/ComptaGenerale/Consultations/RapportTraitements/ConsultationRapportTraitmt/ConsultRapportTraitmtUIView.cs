using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System;
using System.CodeDom.Compiler;

#nullable disable
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitmt
{
    /// <summary>L'objet view représente le contrôle utilisateur à transmettre au contrôle parent</summary>
    public class ConsultRapportTraitmtUIView : EntityViewBase<ConsultRapportTraitmtUI>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ConsultRapportTraitmtUI, ConsultRapportTraitmtUIView> ConsultRapportTraitmtUIViewInstance = new EntityInstanceProperty<ConsultRapportTraitmtUI, ConsultRapportTraitmtUIView>();
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultRapportTraitmtUI, ConsultRapportTraitmtUIView, Guid> KeyProperty = new EntityValueProperty<ConsultRapportTraitmtUI, ConsultRapportTraitmtUIView, Guid>("Key");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultRapportTraitmtUI, ConsultRapportTraitmtUIView, string> TitreFenetreProperty = new EntityValueProperty<ConsultRapportTraitmtUI, ConsultRapportTraitmtUIView, string>("TitreFenetre");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultRapportTraitmtUI, ConsultRapportTraitmtUIView, string> RapportProperty = new EntityValueProperty<ConsultRapportTraitmtUI, ConsultRapportTraitmtUIView, string>("Rapport");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Key
        {
            get
            {
                return GetValue<Guid>((IInputPropertyDescriptor<Guid>)KeyProperty);
            }

            set
            {
                SetValue<Guid>((IInputPropertyDescriptor<Guid>) KeyProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string TitreFenetre
        {
            get
            {
                return GetValue<string>((IInputPropertyDescriptor<string>)TitreFenetreProperty);
            }

            set
            {
                SetValue<string>((IInputPropertyDescriptor<string>) TitreFenetreProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Rapport
        {
            get
            {
                return GetValue<string>((IInputPropertyDescriptor<string>)RapportProperty);
            }

            set
            {
                SetValue<string>((IInputPropertyDescriptor<string>) RapportProperty, value);
            }
        }
    }
}
