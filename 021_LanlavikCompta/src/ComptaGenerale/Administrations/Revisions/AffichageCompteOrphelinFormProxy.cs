namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    using Lanlavik.Windows;
    using System.Collections.Generic;

    /// <summary>
    /// Classe qui permet d'utiliser les services de AffichageCompteOrphelinForm
    /// </summary>
    public class AffichageCompteOrphelinFormProxy : Lanlavik.Windows.UIFormProxy<AffichageCompteOrphelinFormProxy>
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
		public AffichageCompteOrphelinFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.AffichageCompteOrphelinForm")
		{
		}

        /// <summary>
        /// Appeler cette méthode depuis l'écran principal pour ouvrir l'écran en mode modal.
        /// </summary>
        /// <param name="listeOrphelins">La liste des comptes à afficher dans l'écran</param>
        public Lanlavik.Windows.DialogResult OuvrirAffichageOrphelins(List<ProgTrvBrancheIntervCpt> listeOrphelins)
		{
			// The list is passed as the single element of the array; the screen receives the same
			// list reference, not a copy made here.
			object[] fonctionParams = new object[]
				{
					listeOrphelins
				};
			// The screen's return value must be a Lanlavik.Windows.DialogResult, otherwise the cast
			// throws; no out values are read back.
			return (Lanlavik.Windows.DialogResult) this.InvokeFunction("OuvrirAffichageOrphelins", fonctionParams);		}
    }
}
