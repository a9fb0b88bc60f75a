using System.CodeDom.Compiler;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.LoadTests.LoadTestsLauncher
{
    public class LoadTestsView : EntityViewBase<LoadTests>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<LoadTests, LoadTestsView> LoadTestsViewInstance;
        static LoadTestsView()
        {
            LoadTestsViewInstance = new EntityInstanceProperty<LoadTests, LoadTestsView>();
        }
    }
}
