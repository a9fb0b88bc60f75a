namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Classe de constantes de la table EcriNonModifiee,
    /// le nom des colonnes de la table par défaut est le nom des propriétés de l'objet EcriNonModifiee.
    /// </summary>
    public class EchangeEcriNonModifiee
    {
        /// <summary>
        /// Nom de la table
        /// </summary>
        public virtual string NomTable { get { return "EcriNonModifiee"; } }
        /// <summary>
        /// Nom du conteneur dans le FluxComptable
        /// </summary>
        public virtual string NomConteneur { get { return "EcriNonModifiee"; } }
        /// <summary>
        /// Nom de l'entité
        /// </summary>
        public virtual string NomEntite { get { return "EntiteEcriNonModifiee"; } }
    }
}
