using System.CodeDom.Compiler;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class ConsultationExercicesCollaboratifFormProxy : UIFormProxy<ConsultationExercicesCollaboratifFormProxy>
    {
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public ConsultationExercicesCollaboratifFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ConsultationExercicesCollaboratifForm")
        {
        }
    }
}
