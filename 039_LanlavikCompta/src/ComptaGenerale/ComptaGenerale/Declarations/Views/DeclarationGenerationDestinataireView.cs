/*
 * Entity view over DeclarationGenerationDestinataire; its bindable properties are declared in the
 * generated half of this partial class.
 */
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Views {
    public partial class DeclarationGenerationDestinataireView : EntityViewBase<DeclarationGenerationDestinataire> {
        public DeclarationGenerationDestinataireView() {
        }
    }
}
