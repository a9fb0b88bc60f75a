namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    using Lanlavik.Windows;
    using System;

    /// <summary>
    /// Classe qui permet d'utiliser les services de CopieVersionFeuilTrvForm
    /// </summary>
    public class CopieVersionFeuilTrvFormProxy : Lanlavik.Windows.UIFormProxy<CopieVersionFeuilTrvFormProxy>
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
		public CopieVersionFeuilTrvFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CopieVersionFeuilTrvForm")
		{
		}

        /// <summary>
        /// Afficher la copie d'une version de feuille de travail
        /// </summary>
        /// <param name="feuille">Feuille de travail dans laquelle copier la nouvelle version</param>
        /// <param name="versionACopierId">La version à copier</param>
        /// <param name="infoNouvelleVersion">Informations sur la nouvelle version de feuille de travail</param>
        /// <returns>ok</returns>
        public Lanlavik.Windows.DialogResult ShowDialogAvecPassageDeParametre(FeuilleTravail feuille, Guid versionACopierId, out CopieVersionFeuilTrvUI infoNouvelleVersion)
		{
			// An out parameter must be assigned before use, so null is placed in slot 2 as the
			// initial value.
			infoNouvelleVersion = null;
			// Slot 2 carries the out value: the screen is expected to write the new version
			// information into this array element.
			object[] fonctionParams = new object[]
				{
					feuille,
					versionACopierId,
					infoNouvelleVersion
				};
			Lanlavik.Windows.DialogResult ret = (Lanlavik.Windows.DialogResult) this.InvokeFunction("ShowDialogAvecPassageDeParametre", fonctionParams);
			// The out value is read back from slot 2 after the call; if the screen left it unset,
			// the caller gets null.
			infoNouvelleVersion = (CopieVersionFeuilTrvUI) fonctionParams[2];
			return (ret);
		}
	}
}
