namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    using Lanlavik.Windows;

    /// <summary>
    /// Classe qui permet d'utiliser les services de DuplicationFeuilTrvForm
    /// </summary>
    public class DuplicationFeuilTrvFormProxy : Lanlavik.Windows.UIFormProxy<DuplicationFeuilTrvFormProxy>
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
		public DuplicationFeuilTrvFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.DuplicationFeuilTrvForm")
		{
		}

        /// <summary>
        /// Duplication d'une feuille de travail
        /// </summary>
        /// <param name="feuilTrvADupliquer">Objet de type FeuilleTravail initialisé par l'appel</param>
        /// <param name="feuilTrvAAjouter">Objet de type FeuilleTravail initialisé par l'appel</param>
        /// <returns>un DialogResult</returns>
        public Lanlavik.Windows.DialogResult ShowDialogAvecPassageDeParametre(FeuilleTravail feuilTrvADupliquer, out FeuilleTravail feuilTrvAAjouter)
		{
			// Null is the initial value of the out parameter held in slot 1 of the array.
			feuilTrvAAjouter = null;
			// The order must match the screen's method: source sheet at index 0, output at index
			// 1.
			object[] fonctionParams = new object[]
				{
					feuilTrvADupliquer,
					feuilTrvAAjouter
				};
			Lanlavik.Windows.DialogResult ret = (Lanlavik.Windows.DialogResult) this.InvokeFunction("ShowDialogAvecPassageDeParametre", fonctionParams);
			// The duplicated sheet is read back from index 1; null when the screen left the slot
			// untouched.
			feuilTrvAAjouter = (FeuilleTravail) fonctionParams[1];
			return (ret);
		}
	}
}
