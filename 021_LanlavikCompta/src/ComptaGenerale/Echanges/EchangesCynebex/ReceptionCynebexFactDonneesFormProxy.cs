using System;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class ReceptionCynebexFactDonneesFormProxy : UIFormProxy<ReceptionCynebexFactDonneesFormProxy>
    {
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public ReceptionCynebexFactDonneesFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.ReceptionCynebexFactDonneesForm")
        {
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public Lanlavik.Windows.DialogResult OuvrirFenetre(System.Collections.Generic.List<ReceptionCynebexFactUI> listeDonnees)
        {
            Object[] p = new object[1] {listeDonnees};
            return (Lanlavik.Windows.DialogResult)InvokeFunction("OuvrirFenetre", p);
        }
    }
}
