using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisieParametrageTransfertServeur
{
    /// <summary>
    /// Cette classe porte la définition de la vue au domaine métier : <see cref="LienSiteServeur"/>.
    /// </summary>
    public class LienSiteServeurView : EntityViewBase<LienSiteServeur>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeSite
        {
            get { return GetValue<string>(CodeSiteProperty); }
            set { SetValue<string>(CodeSiteProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleSite
        {
            get { return GetValue<string>(LibelleSiteProperty); }
            set { SetValue<string>(LibelleSiteProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomServeur
        {
            get { return GetValue<string>(NomServeurProperty); }
            set { SetValue<string>(NomServeurProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomServeurMajParametrage
        {
            get { return GetValue<string>(NomServeurMajParametrageProperty); }
            set { SetValue<string>(NomServeurMajParametrageProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<LienSiteServeur, LienSiteServeurView> LienSiteServeurViewInstance = new EntityInstanceProperty<LienSiteServeur, LienSiteServeurView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienSiteServeur, LienSiteServeurView, string> CodeSiteProperty = new EntityValueProperty<LienSiteServeur, LienSiteServeurView, string>("CodeSite");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienSiteServeur, LienSiteServeurView, string> LibelleSiteProperty = new EntityValueProperty<LienSiteServeur, LienSiteServeurView, string>("LibelleSite");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienSiteServeur, LienSiteServeurView, string> NomServeurProperty = new EntityValueProperty<LienSiteServeur, LienSiteServeurView, string>("NomServeur");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienSiteServeur, LienSiteServeurView, string> NomServeurMajParametrageProperty = new EntityValueProperty<LienSiteServeur, LienSiteServeurView, string>("NomServeurMajParametrage");
    }
}
