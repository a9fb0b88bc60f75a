/*
 * Entity view over DeclarationGeneration; the generated half adds its fields and its destinataire
 * and EDI form lists.
 */
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Views {
    public partial class DeclarationGenerationView : EntityViewBase<DeclarationGeneration> {
        public DeclarationGenerationView() {
        }
    }
}
