using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossier
{
    public class InformationDemandesTravauxView : EntityViewBase<InformationDemandesTravaux>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<InformationDemandesTravaux, InformationDemandesTravauxView> InformationDemandesTravauxViewInstance
        = new EntityInstanceProperty<InformationDemandesTravaux, InformationDemandesTravauxView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InformationDemandesTravaux, InformationDemandesTravauxView, bool?> DemandesTravauxPosteProperty = new EntityValueProperty<InformationDemandesTravaux, InformationDemandesTravauxView, bool?>("DemandesTravauxPoste");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InformationDemandesTravaux, InformationDemandesTravauxView, bool?> DemandesTravauxBureauProperty = new EntityValueProperty<InformationDemandesTravaux, InformationDemandesTravauxView, bool?>("DemandesTravauxBureau");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InformationDemandesTravaux, InformationDemandesTravauxView, bool?> DemandesTravauxAtelierProperty = new EntityValueProperty<InformationDemandesTravaux, InformationDemandesTravauxView, bool?>("DemandesTravauxAtelier");

        #region Properties

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? DemandesTravauxPoste
        {
            get { return this.GetValue(DemandesTravauxPosteProperty); }
            set { this.SetValue(DemandesTravauxPosteProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? DemandesTravauxBureau
        {
            get { return this.GetValue(DemandesTravauxBureauProperty); }
            set { this.SetValue(DemandesTravauxBureauProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? DemandesTravauxAtelier
        {
            get { return this.GetValue(DemandesTravauxAtelierProperty); }
            set { this.SetValue(DemandesTravauxAtelierProperty, value); }
        } 
        #endregion
    }
}
