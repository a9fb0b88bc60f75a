using System;
using System.Collections.Generic;
using System.ComponentModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public class AffectationLotCodeTVAFormProxy : UIFormProxy<AffectationLotCodeTVAFormProxy>
    {
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public AffectationLotCodeTVAFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AffectationLotCodeTVAForm")
        {
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public Lanlavik.Windows.DialogResult AfficherModale(System.Guid dossierId, System.Guid exerciceId, System.Guid declarationTVAId, System.DateTime dateDeclaration, System.Collections.Generic.List<DeclarationTVATiersMvtDetailUI> mouvementsCandidats, System.Collections.Generic.List<DeclarationTVATiersMvtDetailUI> mouvementsModifies, System.ComponentModel.SortDescriptionCollection triParDefaut)
        {
            Object[] p = new object[7] {dossierId, exerciceId, declarationTVAId, dateDeclaration, mouvementsCandidats, mouvementsModifies, triParDefaut};
            return (Lanlavik.Windows.DialogResult)InvokeFunction("AfficherModale", p);
        }
    }
}
