namespace Lanlavik.CFGIP.General.Tiers
{
    using System;

    /// <summary>
    /// Rattache un service de la couche générale à son projet métier principal.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class GeneralAttribute : Attribute
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="projetMetierPrincipal">Le projet métier principal du service.</param>
        public GeneralAttribute(ProjetMetierPrincipalEnum projetMetierPrincipal)
        {
            this.ProjetMetierPrincipal = projetMetierPrincipal;
        }

        /// <summary>
        /// Obtient le projet métier principal du service.
        /// </summary>
        public ProjetMetierPrincipalEnum ProjetMetierPrincipal { get; private set; }
    }
}
