using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Classe de paramètre de la modale "AdministrerListeEcranForm"
    /// </summary>
	public class ParamAdministrerListeEcranForm
	{
        /// <summary>
        /// Identifiant de l'écran sélectionné.
        /// </summary>
        public Guid? EcranIdSelectionne { get; set; }

        /// <summary>
        /// Méthode de retour de la modale.
        /// </summary>
		public Action<Guid?> MethodeRetour { get; set; }
	}
}
