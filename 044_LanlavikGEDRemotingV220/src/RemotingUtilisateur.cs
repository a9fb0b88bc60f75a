namespace Lanlavik.GED.Remoting.V2_20
{
    using System;

    /// <summary>
    /// Classe regroupant les informations des utilisateurs de la GED
    /// </summary>
    [Serializable]
    public class RemotingUtilisateur
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RemotingUtilisateur"/> class.
        /// </summary>
        /// <param name="id">Identifiant de l'utilisateur</param>
        /// <param name="login">Login de l'utilisateur</param>
        /// <param name="mail">Mail de l'utilisateur</param>
        /// <param name="motDePasse">Mot de passe de l'utilisateur</param>
        /// <param name="nom">Nom de l'utilisateur</param>
        /// <param name="prenom">Prénom de l'utilisateur</param>
        /// <param name="niveau">Niveau de l'utilisateur</param>
        /// <param name="typeAcces">Type d'accès de l'utilisateur</param>
        internal RemotingUtilisateur(Guid id, string login, string mail, string motDePasse, string nom, string prenom, RemotingNiveau niveau, RemotingTypeAcces typeAcces)
        {
            // puisqu'on utilise un Guid, on contrôle s'il est différent de Guid.Empty
            if (object.Equals(id, Guid.Empty))
            {
                // An all-zero Guid is refused even though a Guid can never be null;
                // ArgumentNullException is still used for consistency with the other entities.
                throw new ArgumentNullException("id", "The value can't be empty");
            }

            // Only the login is required; mail, password, names and the enum values may be null,
            // empty or any value.
            if (string.IsNullOrWhiteSpace(login))
            {
                throw new System.ArgumentNullException("login");
            }

            this.Id = id;
            this.Login = login;
            this.Mail = mail;
            this.MotDePasse = motDePasse;
            this.Nom = nom;
            this.Prenom = prenom;
            this.Niveau = niveau;
            this.TypeAcces = typeAcces;
        }

        /// <summary>
        /// Obtient l'identifiant unique de l'instance.
        /// </summary>
        public Guid Id { get; private set; }

        /// <summary>
        /// Obtient le login de l'instance
        /// </summary>
        public string Login { get; private set; }

        /// <summary>
        /// Obtient le mail de l'instance
        /// </summary>
        public string Mail { get; private set; }

        /// <summary>
        /// Obtient le mot de passe de l'instance
        /// </summary>
        public string MotDePasse { get; private set; }

        /// <summary>
        /// Obtient le niveau de l'instance
        /// </summary>
        public RemotingNiveau Niveau { get; private set; }

        /// <summary>
        /// Obtient le nom de l'instance
        /// </summary>
        public string Nom { get; private set; }

        /// <summary>
        /// Obtient le prénom de l'instance
        /// </summary>
        public string Prenom { get; private set; }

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
            // Blank optional fields are left out; MotDePasse is never written out, so the password
            // does not appear in string output.
            string s = string.Format("Id={0}", this.Id);
            if (!string.IsNullOrWhiteSpace(this.Login))
            {
                s += string.Format("|Login={0}", this.Login);
            }

            if (!string.IsNullOrWhiteSpace(this.Mail))
            {
                s += string.Format("|Mail={0}", this.Mail);
            }

            if (!string.IsNullOrWhiteSpace(this.Nom))
            {
                s += string.Format("|Nom={0}", this.Nom);
            }

            if (!string.IsNullOrWhiteSpace(this.Prenom))
            {
                s += string.Format("|Prenom={0}", this.Prenom);
            }

            // Niveau and TypeAcces are always written, even when they hold their default value.
            s += string.Format("|Niveau={0}", this.Niveau);
            s += string.Format("|TypeAcces={0}", this.TypeAcces);
            return s;
        }
    }
}
