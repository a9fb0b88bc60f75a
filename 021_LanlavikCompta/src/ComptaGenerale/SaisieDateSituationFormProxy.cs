using Lanlavik.Windows;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale
{
    /// <summary>
    /// Ecran de saisie d'une date de situation
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class SaisieDateSituationFormProxy : UIFormProxy<SaisieDateSituationFormProxy>
    {
        /// <summary>
        /// ctor
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public SaisieDateSituationFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.SaisieDateSituationForm")
        {
        }

        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public DialogResult ShowModal(Lanlavik.Compta.Common.UIEntities.FiltrageSaisieDateSituation filtrageSaisieDateSituation)
        {
            object[] parametersValue = new object[] {filtrageSaisieDateSituation};
            var result = (DialogResult) base.InvokeFunction("ShowModal", parametersValue);
            return result;
        }

    }
}
