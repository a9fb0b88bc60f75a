namespace Lanlavik.CFGIP.General.Sms
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Classe qui permet d'utiliser les services de SaisieEnvoiSmsForm
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class SaisieEnvoiSmsFormProxy : Lanlavik.Windows.UIFormProxy<SaisieEnvoiSmsFormProxy>
    {
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public SaisieEnvoiSmsFormProxy()
            : base("CFGIP.General.UI", "Lanlavik.CFGIP.General.Sms.SaisieEnvoiSmsForm")
        {
        }

        /// <summary>
        /// Ouvre la saisie du SMS pré-remplie de <paramref name="entiteSms"/>, les destinataires limités à
        /// <paramref name="destinatairesAutorises"/> ; rend le SMS saisi.
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public Lanlavik.Data.BusinessResult<EntiteSms> EditionSms(EntiteSms entiteSms, System.Collections.Generic.IList<string> destinatairesAutorises)
        {
            object[] fonctionParams = new object[]
                {
                    entiteSms,
                    destinatairesAutorises
                };
            Lanlavik.Data.BusinessResult<EntiteSms> ret = (Lanlavik.Data.BusinessResult<EntiteSms>) this.InvokeFunction("EditionSms", fonctionParams);
            return (ret);
        }
    }
}
