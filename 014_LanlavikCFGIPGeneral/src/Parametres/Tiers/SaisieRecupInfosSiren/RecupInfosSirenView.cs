using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;
using System.Windows;
using Lanlavik.Windows.Rights;
using System.Windows.Controls;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Tiers;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.SaisieRecupInfosSiren
{
    public class RecupInfosSirenView : EntityViewBase<RecupInfosSiren>
    {
        #region Code généré par l'assistant d'entité d'affichage
        [System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
        public static readonly EntityInstanceProperty<RecupInfosSiren, RecupInfosSirenView> RecupInfosSirenViewInstance = new EntityInstanceProperty<RecupInfosSiren, RecupInfosSirenView>();

        [System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
        public string Siren
        {
            get { return GetValue<string>(SirenProperty); }
            set { SetValue<string>(SirenProperty, value); }
        }
        [System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
        public static readonly EntityValueProperty<RecupInfosSiren, RecupInfosSirenView, string> SirenProperty = new EntityValueProperty<RecupInfosSiren, RecupInfosSirenView, string>("Siren");
        #endregion Code généré par l'assistant d'entité d'affichage

    }

}
