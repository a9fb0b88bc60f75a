namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    using Lanlavik.Rights;
    using Lanlavik.Windows;

    /// <summary>
    /// Classe qui permet d'utiliser les services de SaisieMemoForm
    /// </summary>
    public class SaisieMemoFormProxy : Lanlavik.Windows.UIFormProxy<SaisieMemoFormProxy>
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
		public SaisieMemoFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.SaisieMemoForm")
		{
		}

        /// <summary>
        /// Ouvrir l'écran en mode modal pour saisir un mémo de la feuille de travail.
        /// Utilisé en mode consultation et modification indifféremment.
        /// </summary>
        /// <param name="commentaire">Le commentaire initial de la modale</param>
        /// <param name="droitModificationMemo">Optention du droit de modification pour l'utilisateur</param>
        /// <param name="contenu">Le texte saisi par l'utilisateur et renvoyé par la modale</param>
        /// <returns>Le résultat de la fenêtre modale</returns>
        public Lanlavik.Windows.DialogResult OuvrirSaisieMemo(string commentaire, RightType droitModificationMemo, out string contenu)
		{
			// Null is the initial value of the out text, placed at index 2.
			contenu = null;
			// Index order is comment, right, content; the screen writes the entered text into
			// index 2 of this array.
			object[] fonctionParams = new object[]
				{
					commentaire,
					droitModificationMemo,
					contenu
				};
			// Called the same way in consultation and edit mode; the right value passed decides
			// what the screen allows.
			Lanlavik.Windows.DialogResult ret = (Lanlavik.Windows.DialogResult) this.InvokeFunction("OuvrirSaisieMemo", fonctionParams);
			// The text is read from index 2 even on Cancel, so the caller should check the result
			// before using it.
			contenu = (string) fonctionParams[2];
			return (ret);
		}
	}
}
