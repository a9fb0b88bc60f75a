/*
 * Checks the manual bank statement import form by adding a not-found error to the business result
 * when the chosen file path is empty or names no existing file.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieImportManuelReleveBancaire
{
    using System.CodeDom.Compiler;

    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    public partial class ImportManuelReleveBancaireUIView
    {
        private void ImportManuelReleveBancaireUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ImportManuelReleveBancaireUI, ImportManuelReleveBancaireUIView> e)
        {
            // The handler hangs on a static property shared by every view, so each instance skips
            // validation raised for another instance.
            if (sender is ImportManuelReleveBancaireUIView && !ReferenceEquals(sender, this))
            {
                return;
            }

            // File.Exists also returns false for a directory or an unreadable path, which gets the
            // same error.
            if (StringHelper.IsNullOrEmpty(this.Fichier) || (!System.IO.File.Exists(this.Fichier)))
            {
                e.BusinessResult.AddError(BusinessErrorKindsCompta.Ecriture.FichierNonTrouve, BusinessErrorResCompta.ImportReleveBancaire.FichierNonTrouve);
            }
        }
    }
}
