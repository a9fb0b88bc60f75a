using System;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class SaisieContratFormProxy : UIFormProxy<SaisieContratFormProxy>
    {
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public SaisieContratFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContratForm")
        {
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public void InitialiserEvenementsShowModalCreation()
        {
            Object[] p = new object[0];
            InvokeFunction("InitialiserEvenementsShowModalCreation", p);
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public void RetirerEvenementsShowModalCreation()
        {
            Object[] p = new object[0];
            InvokeFunction("RetirerEvenementsShowModalCreation", p);
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public Lanlavik.Windows.DialogResult ShowModalCreationMono()
        {
            Object[] p = new object[0];
            return (Lanlavik.Windows.DialogResult)InvokeFunction("ShowModalCreationMono", p);
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public Lanlavik.Windows.DialogResult ShowModalCreationMonoParametres(ParametresSaisieContrat parametres, out System.Nullable<System.Guid> contratId)
        {
            contratId = null;
            Object[] p = new object[2] {parametres, contratId};
            Lanlavik.Windows.DialogResult result = (Lanlavik.Windows.DialogResult)InvokeFunction("ShowModalCreationMonoParametres", p);
            contratId = (System.Nullable<System.Guid>)p[1];
            return result;
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public Lanlavik.Windows.DialogResult ShowModalCreationMulti(System.Guid exerciceConsultation)
        {
            Object[] p = new object[1] {exerciceConsultation};
            return (Lanlavik.Windows.DialogResult)InvokeFunction("ShowModalCreationMulti", p);
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public Lanlavik.Windows.DialogResult ShowModalCreationMultiParametres(ParametresSaisieContrat parametres)
        {
            Object[] p = new object[1] { parametres };
            return (Lanlavik.Windows.DialogResult)InvokeFunction("ShowModalCreationMultiParametres", p);
        }
    }
}
