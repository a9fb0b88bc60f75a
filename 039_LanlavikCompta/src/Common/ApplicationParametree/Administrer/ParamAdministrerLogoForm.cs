using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Classe de paramètre de la modale 'AdministrerLogoForm'
    /// </summary>
    public class ParamAdministrerLogoForm
    {
        /// <summary>
        /// Identifiant du Logo choisi.
        /// </summary>
        public Guid? LogoId { get; set; }

        /// <summary>
        /// Action de retour de la modale
        /// retourne l'ID et le contenu du logo.
        /// </summary>
        public Action<Guid?, byte[]> ActionRetour { get; set; }
    }
}
