namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    using Lanlavik.Windows;
    using System;

    /// <summary>
    /// Classe qui permet d'utiliser les services de SaisieActiviteForm
    /// </summary>
    public class SaisieActiviteFormProxy : Lanlavik.Windows.UIFormProxy<SaisieActiviteFormProxy>
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
		public SaisieActiviteFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieActiviteForm")
		{
		}

        /// <summary>
        /// Ouvrir la fenêtre en mode modale pour modifier une activité
        /// </summary>
        /// <param name="dossierId">Le dossier en cours</param>
        /// <param name="exerciceId">L'exercice en cours</param>
        /// <param name="axeId">L'axe de l'activité à modifier</param>
        /// <param name="codeActivite">Le code de l'activité à modifier</param>
        /// <returns>Retourne l'activité qui vient d'être modifiée</returns>
        public Activite ShowModale(Guid dossierId, Guid exerciceId, Guid axeId, string codeActivite)
		{
			// The values are packed in the order dossier, exercice, axe, code, which must match
			// the parameter order of ShowModale on the screen, since the call is resolved by name
			// with an untyped array.
			object[] fonctionParams = new object[]
				{
					dossierId,
					exerciceId,
					axeId,
					codeActivite
				};
			// The result is cast to Activite, so a null return passes through, while any other
			// returned type throws InvalidCastException here.
			return (Activite) this.InvokeFunction("ShowModale", fonctionParams);		}
    }
}
