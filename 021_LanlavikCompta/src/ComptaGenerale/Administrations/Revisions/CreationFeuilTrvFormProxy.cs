namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    using Lanlavik.Windows;

    /// <summary>
    /// Classe qui permet d'utiliser les services de CreationFeuilTrvForm
    /// </summary>
    public class CreationFeuilTrvFormProxy : Lanlavik.Windows.UIFormProxy<CreationFeuilTrvFormProxy>
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
		public CreationFeuilTrvFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrvForm")
		{
		}

        /// <summary>
        /// Afficher l'écran de création d'une feuille de travail en modale
        /// </summary>
        /// <param name="feuille">Objet de type FeuilleTravail initialisé par l'appel</param>
        /// <returns>un DialogResult</returns>
        public Lanlavik.Windows.DialogResult ShowModal(out FeuilleTravail feuille)
		{
			// The out parameter starts as null so the array has a defined slot 0 for the screen to
			// fill.
			feuille = null;
			object[] fonctionParams = new object[]
				{
					feuille
				};
			Lanlavik.Windows.DialogResult ret = (Lanlavik.Windows.DialogResult) this.InvokeFunction("ShowModal", fonctionParams);
			// Slot 0 holds the created sheet after the call; it remains null if the screen did not
			// store one.
			feuille = (FeuilleTravail) fonctionParams[0];
			return (ret);
		}
	}
}
