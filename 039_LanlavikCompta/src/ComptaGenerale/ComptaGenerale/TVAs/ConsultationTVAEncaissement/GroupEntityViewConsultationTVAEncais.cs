using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views;
using Lanlavik.Data;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVAEncaissement
{
    /// <summary>
    /// Classe de groupement pour DeclarationTVASyntheseUI
    /// </summary>
    public class GroupEntityViewConsultationTVAEncais : GroupEntityViewBase
    {
        /// <summary>
        /// Element de la hiérarchie
        /// </summary>
        public new IEnumerable<DeclarationTVASyntheseUIView> RecursiveItems => base.RecursiveItems.Cast<DeclarationTVASyntheseUIView>();

        /// <summary>
        /// Libellé du groupement
        /// </summary>
        [DependOn(nameof(GroupName))]
        [DependOn(nameof(ItemsCount))]
        public string Caption => this.RecursiveItems.First().LibelleTypeCodeTVA + " (" + this.ItemsCount + ")";
    }
}
