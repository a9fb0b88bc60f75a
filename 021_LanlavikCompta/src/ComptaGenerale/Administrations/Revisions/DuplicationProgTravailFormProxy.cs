namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    using Lanlavik.Windows;
    using System;

    /// <summary>
    /// Classe qui permet d'utiliser les services de DuplicationProgTravailForm
    /// </summary>
    public class DuplicationProgTravailFormProxy : Lanlavik.Windows.UIFormProxy<DuplicationProgTravailFormProxy>
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
		public DuplicationProgTravailFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.DuplicationProgTravailForm")
		{
		}

        /// <summary>
        /// Ouvrir la fenêtre en mode modale pour dupliquer un programme de travail
        /// </summary>
        /// <param name="programmeId">L'identifiant du programme créé par la duplication</param>
        /// <returns>Le résultat de la fenêtre modale</returns>
        public Lanlavik.Windows.DialogResult OuvrirDuplicationProgTravail(out Guid programmeId)
		{
			// Starts as Guid.Empty so the boxed slot 0 is never null before the call.
			programmeId = default(Guid);
			object[] fonctionParams = new object[]
				{
					programmeId
				};
			// Slot 0 must be updated in the array by the screen for the new programme id to reach
			// the caller.
			Lanlavik.Windows.DialogResult ret = (Lanlavik.Windows.DialogResult) this.InvokeFunction("OuvrirDuplicationProgTravail", fonctionParams);
			// Unboxing throws if slot 0 was set to null; an untouched slot yields Guid.Empty.
			programmeId = (Guid) fonctionParams[0];
			return (ret);
		}
	}
}
