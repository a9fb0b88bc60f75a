namespace Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Classe qui permet d'utiliser les services de SaisieCarnetAdressesForm
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class SaisieCarnetAdressesFormProxy : Lanlavik.Windows.UIFormProxy<SaisieCarnetAdressesFormProxy>
    {
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public SaisieCarnetAdressesFormProxy()
            : base("CFGIP.General.UI", "Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses.SaisieCarnetAdressesForm")
        {
        }

        /// <summary>
        /// Ouvre le carnet d'adresses en modal ; les adresses choisies sont rendues dans <paramref name="conteneurAdresses"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public Lanlavik.Windows.DialogResult ShowModale(ParamsSaisieCarnetAdresses paramsSaisieCarnetAdresses, out Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurCarnetAdresses conteneurAdresses)
        {
            conteneurAdresses = default(Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurCarnetAdresses);
            object[] fonctionParams = new object[]
                {
                    paramsSaisieCarnetAdresses,
                    conteneurAdresses
                };
            Lanlavik.Windows.DialogResult ret = (Lanlavik.Windows.DialogResult) this.InvokeFunction("ShowModale", fonctionParams);
            conteneurAdresses = (Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurCarnetAdresses) fonctionParams[1];
            return (ret);
        }
    }
}
