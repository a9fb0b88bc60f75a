namespace Lanlavik.GED.Remoting.V2_20
{
	using System;

	/// <summary>
	/// Classe regroupant les informations des Roles de la GED
	/// </summary>
	[Serializable]
	public class RemotingRole : ParametrageRemotingEntity
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="RemotingRole"/> class.
		/// </summary>
		/// <param name="id">Identifiant des informations du rôle</param>
		/// <param name="code">Code du rôle</param>
		/// <param name="libelle">Libellé du rôle</param>
		/// <param name="niveau">Niveau des informations du rôle</param>
		/// <param name="typeAcces">Type d'accès du rôle</param>
		internal RemotingRole(Guid id, string code, string libelle, RemotingNiveau niveau, RemotingTypeAcces typeAcces)
            : base(id, code, libelle, niveau)
        {
            // TypeAcces is not validated; the id and libelle rules come from the base constructor.
            this.TypeAcces = typeAcces;
        }

        /// <summary>
        /// Obtient le type d'accès de l'instance
        /// </summary>
        public RemotingTypeAcces TypeAcces { get; private set; }

        /// <summary>
        /// Retourne une chaîne qui représente l'instance
        /// </summary>
        /// <returns>Une chaîne qui représente l'instance</returns>
        public override string ToString()
        {
            // Adds the access type after the segments from the base ToString.
            return base.ToString() + string.Format("|TypeAcces={0}", this.TypeAcces);
        }
    }
}
