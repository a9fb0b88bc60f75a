using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisieParametrageTransfertServeur
{
    /// <summary>
    /// Cette classe porte la définition de la vue au domaine métier : <see cref="ParametresTransfertsPosteServeurUI"/>.
    /// </summary>
    public class ParametresTransfertsPosteServeurUIView : EntityViewBase<ParametresTransfertsPosteServeurUI>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ServeurTransfertView> ListeServeurTransfert
        {
            get { return GetValue<ListView<ServeurTransfertView>>(ListeServeurTransfertProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<LienSiteServeurView> ListeLienSiteServeur
        {
            get { return GetValue<ListView<LienSiteServeurView>>(ListeLienSiteServeurProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParametresTransfertsPosteServeurUI, ParametresTransfertsPosteServeurUIView> ParametresTransfertsPosteServeurUIViewInstance = new EntityInstanceProperty<ParametresTransfertsPosteServeurUI, ParametresTransfertsPosteServeurUIView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ParametresTransfertsPosteServeurUI, ParametresTransfertsPosteServeurUIView, ServeurTransfert, ServeurTransfertView> ListeServeurTransfertProperty = new EntityListProperty<ParametresTransfertsPosteServeurUI, ParametresTransfertsPosteServeurUIView, ServeurTransfert, ServeurTransfertView>("ListeServeurTransfert");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ParametresTransfertsPosteServeurUI, ParametresTransfertsPosteServeurUIView, LienSiteServeur, LienSiteServeurView> ListeLienSiteServeurProperty = new EntityListProperty<ParametresTransfertsPosteServeurUI, ParametresTransfertsPosteServeurUIView, LienSiteServeur, LienSiteServeurView>("ListeLienSiteServeur");
    }
}
