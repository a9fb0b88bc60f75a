using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossier
{
    public class InformationDossierLocalView : InformationDossierBaseView<InformationDossierLocal>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<InformationDossierLocal, InformationDossierLocalView> InformationDossierLocalViewInstance
        = new EntityInstanceProperty<InformationDossierLocal, InformationDossierLocalView>();
    }
}
