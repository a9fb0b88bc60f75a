namespace Lanlavik.GED.Remoting.V2_20
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.Serialization;

    /// <summary>
    /// Classe abstraite générique du paramétrage
    /// </summary>
    [Serializable]
    public class ParametrageRemotingEntity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ParametrageRemotingEntity"/> class.
        /// </summary>
        /// <param name="id">Identifiant de l'utilisateur</param>
        /// <param name="code">Code de l'utilisateur</param>
        /// <param name="libelle">Libellé de l'utilisateur</param>
        /// <param name="niveau">Type de niveau de l'utilisateur</param>
        internal ParametrageRemotingEntity(Guid id, string code, string libelle, RemotingNiveau niveau)
        {
            // puisqu'on utilise un Guid, on contrôle s'il est différent de Guid.Empty
            if (object.Equals(id, Guid.Empty))
            {
                // Guid.Empty is rejected because an all-zero identifier cannot name a distinct
                // entity, so every instance carries a real Id.
                throw new ArgumentNullException("id", "The value can't be empty");
            }

            // Libelle must hold visible text, while Code may be null or blank; ToString relies on
            // this by always printing Libelle and printing Code only when present.
            if (string.IsNullOrWhiteSpace(libelle))
            {
                throw new System.ArgumentNullException("libelle");
            }

            this.Id = id;
            this.Code = code;
            this.Libelle = libelle;
            this.Niveau = niveau;
        }

        /// <summary>
        /// Obtient l'identifiant unique de l'instance.
        /// </summary>
        public Guid Id { get; private set; }

        /// <summary>
        /// Obtient le code de l'instance
        /// </summary>
        public string Code { get; private set; }

        /// <summary>
        /// Obtient le libellé de l'instance
        /// </summary>
        public string Libelle { get; private set; }

        /// <summary>
        /// Obtient le niveau de l'instance
        /// </summary>
        public RemotingNiveau Niveau { get; private set; }

        /// <summary>
        /// Retourne une chaîne qui représente l'instance
        /// </summary>
        /// <returns>Une chaîne qui représente l'instance</returns>
        public override string ToString()
        {
            // Output has the form "Id=...|Code=...|Libelle=...|Niveau=...", with the Code segment
            // left out when Code is blank, so derived types can append further "|Name=value"
            // segments.
            string s = string.Format("Id={0}", this.Id);
            if (!string.IsNullOrWhiteSpace(this.Code))
            {
                s += string.Format("|Code={0}", this.Code);
            }

            s += string.Format("|Libelle={0}", this.Libelle);
            s += string.Format("|Niveau={0}", this.Niveau);

            return s;
        }
    }

    /// <summary>
    /// Base for entities produced by the service: every instance has a non-empty Id and a non-blank
    /// Libelle, checked before any derived constructor body runs.
    /// </summary>
    [Serializable]
    public class ProductionRemotingEntity
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ProductionRemotingEntity"/>
        /// </summary>
        /// <param name="id">Identifiant de l'entité gérée par le service 
        /// de la GED</param>
        /// <param name="libelle">Libellé associé</param>
        internal ProductionRemotingEntity(Guid id, string libelle)
        {
            // puisqu'on utilise un Guid, on contrôle s'il est différent de Guid.Empty
            if (object.Equals(id, Guid.Empty))
            {
                // Same rule as the parametrage entities: an all-zero Guid is refused even though
                // the argument is not null.
                throw new ArgumentNullException("id", "The value can't be empty");
            }

            if (string.IsNullOrWhiteSpace(libelle))
            {
                throw new System.ArgumentNullException("libelle");
            }

            this.Id = id;
            this.Libelle = libelle;
        }

        /// <summary>
        /// Obtient l'identifiant unique de l'instance
        /// </summary>
        public Guid Id { get; private set; }

        /// <summary>
        /// Obtient le libellé de l'entité
        /// </summary>
        public string Libelle { get; protected set; }

        /// <summary>
        /// Retourne une représentation de l'entité sous forme de chaîne de
        /// caractères
        /// </summary>
        /// <returns>Valeur de l'entité sous forme de chaîne de caractères
        /// </returns>
        public override string ToString()
        {
            // Gives "Id=...|Libelle=..."; derived types add their own "|Name=value" segments after
            // this.
            return string.Format("Id={0}", this.Id) + string.Format("|Libelle={0}", this.Libelle);
        }
    }

    /// <summary>
    /// Classe permettant de gérer les documents de la GED
    /// </summary>
    [Serializable]
    public class RemotingDocument : ProductionRemotingEntity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RemotingDocument"/> class.
        /// </summary>
        /// <param name="id">UID du document</param>
        /// <param name="libelle">Libelle du document</param>
        /// <param name="classement">Informations de classement du document</param>
        /// <param name="fichier">Contenu binaire du document</param>
        /// <param name="proprietes">Informations de propriétés du document</param>
        internal RemotingDocument(Guid id, string libelle, RemotingClassement classement, RemotingFichier fichier, RemotingPropriete proprietes)
            : base(id, libelle)
        {
            // Classement, Fichier and Proprietes are stored as given and are not checked, so any
            // of them may be null.
            this.Classement = classement;
            this.Fichier = fichier;
            this.Proprietes = proprietes;
        }

        /// <summary>
        /// Obtient les informations de classement du document
        /// </summary>
        public RemotingClassement Classement { get; private set; }

        /// <summary>
        /// Obtient les informations du fichier du document
        /// </summary>
        public RemotingFichier Fichier { get; private set; }

        /// <summary>
        /// Obtient les informations de propriétés du document
        /// </summary>
        public RemotingPropriete Proprietes { get; private set; }
    }

	/// <summary>
    /// Classe définissant un <b>domaine</b> de la GED
    /// </summary>
    [Serializable]
    public class RemotingDomaine
    {   
		/// <summary>
		/// Initializes a new instance of the <see cref="RemotingDomaine"/> class.
		/// </summary>
		/// <param name="clientId">Identifiant de l'applicatif cliente</param>
		/// <param name="domainId">Entier représentant un identifiant unique de domaine</param>
		/// <param name="dataSetLabel">Le libelle du dataset de ce domaine</param>
		/// <param name="name">Nom du domaine</param>
		/// <param name="versionBase">La version de base de l'application cliente</param>
		internal RemotingDomaine(string clientId, int domainId, string dataSetLabel, string name, string versionBase)
        {
            // No value is validated here; DomainId may be zero and the strings may be null or
            // empty.
            this.ClientId = clientId;
			this.DomainId = domainId;
            this.DataSetLabel = dataSetLabel;
            this.Name = name;
            this.VersionBase = versionBase;
        }

        /// <summary>
        /// Obtient l'identifiant de l'applicatif cliente de ce domaine
        /// </summary>
        public string ClientId { get; private set; }
		
		/// <summary>
        /// Obtient l'identifiant unique de ce domaine
        /// </summary>
        public int DomainId { get; private set; }

		/// <summary>
        /// Obtient le libelle de dataset associé à ce domaine
        /// </summary>
        public string DataSetLabel { get; private set; }

        /// <summary>
        /// Obtient le nom de ce domaine
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Obtient la version de base de l'applicatif cliente
        /// </summary>
        public string VersionBase { get; private set; }
    }

    /// <summary>
    /// Classe permettant de gérer les fichiers de la GED
    /// </summary>
    [Serializable]
    public sealed class RemotingFichier : ProductionRemotingEntity
    {
        /// <summary>
        /// Valeur représentant la date et heure minimum supportée par SQL
        /// </summary>
        private static readonly DateTime SqlMinDate = new DateTime(1754, 1, 1);

        /// <summary>
        /// Initializes a new instance of the <see cref="RemotingFichier"/> class.
        /// </summary>
        /// <param name="nullableId">Ide unique qui sera associé au fichier</param>
        /// <param name="libelle">libelle du fichier</param>
        /// <param name="informationsFichier">Informations d'un fichier local</param>
        /// <param name="dateCreation">Date de création du fichier</param>
        /// <param name="dateModification">Date de modification du fichier</param>
        /// <param name="extension">Extension du fichier</param>
        /// <param name="flux">Flux bianire du fichier</param>
        private RemotingFichier(Guid? nullableId, string libelle, FileInfo informationsFichier, DateTime? dateCreation, DateTime? dateModification, string extension, Stream flux)
            : base(nullableId ?? Guid.NewGuid(), !string.IsNullOrEmpty(libelle) ? libelle : "valeur par défaut")
        {
            // Taille is always set on both branches: from the file length when a FileInfo is
            // given, or from the stream length otherwise.
            long taille = 0;
            // Two exclusive modes: with a FileInfo every other value comes from the file and must
            // not also be passed; without one the caller must give the dates, extension and
            // stream.
            if (informationsFichier != null)
            {
                if (dateCreation.HasValue)
                {
                    throw new InvalidOperationException("dateCreation must be equals to null");
                }

                if (dateModification.HasValue)
                {
                    throw new InvalidOperationException("dateModification must be equals to null");
                }

                if (!string.IsNullOrEmpty(extension))
                {
                    throw new InvalidOperationException("extension must be equals to null");
                }

                // Libelle is checked here and not earlier because the base call already replaced
                // an empty one with a default text; with a FileInfo the label has to come from the
                // file name.
                if (!string.IsNullOrEmpty(libelle))
                {
                    throw new InvalidOperationException("libelle must be equals to null");
                }

                if (flux != null)
                {
                    throw new InvalidOperationException("flux must be equals to null");
                }

                // Existence is checked before any property is read, so a missing file gives
                // FileNotFoundException carrying the full path, not a fault later when the stream
                // is opened.
                if (!informationsFichier.Exists)
                {
                    throw new FileNotFoundException("The file is not found", informationsFichier.FullName);
                }

                // Replaces the default label the base constructor received, since the file was not
                // known at that point.
                this.Libelle = informationsFichier.Name;
                // Dates are taken in UTC, so instances built from a file do not depend on the
                // local time zone.
                dateCreation = informationsFichier.CreationTimeUtc;
                dateModification = informationsFichier.LastWriteTimeUtc;
                extension = informationsFichier.Extension;
                // The stream opens read-only but FileShare.ReadWrite lets other processes keep
                // writing the file; it stays open until whoever holds Flux disposes it.
                flux = new FileStream(informationsFichier.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                taille = informationsFichier.Length;
            }
            else
            {
                if (!dateCreation.HasValue)
                {
                    throw new ArgumentNullException("dateCreation");
                }

                if (!dateModification.HasValue)
                {
                    throw new ArgumentNullException("dateModification");
                }

                if (string.IsNullOrEmpty(extension))
                {
                    throw new ArgumentNullException("extension");
                }

                if (flux == null)
                {
                    throw new ArgumentNullException("flux");
                }

                // Stream.Length throws for streams that cannot seek, so the flux passed in must
                // support seeking.
                taille = flux.Length;
            }

            // Dates are raised to at least 1754-01-01; for example DateTime.MinValue becomes
            // 1754-01-01, and a later date stays as it is.
            this.DateCreation = dateCreation.Value > SqlMinDate ? dateCreation.Value : SqlMinDate;
            this.DateModification = dateModification.Value > SqlMinDate ? dateModification.Value : SqlMinDate;
            this.Extension = extension;
            this.Flux = flux;
            this.Taille = taille;
        }
		
		/// <summary>
		/// Builds an instance from values already held by the service: there is no date floor, no
		/// stream length is read and Taille is taken as given.
		/// </summary>
		internal RemotingFichier(Guid id, string libelle, DateTime dateCreation, DateTime dateModification, string extension, Stream flux, long taille)
            : base(id, libelle)
        {
            this.DateCreation = dateCreation;
            this.DateModification = dateModification;
            this.Extension = extension;
            this.Flux = flux;
            this.Taille = taille;
        }
		
        /// <summary>
        /// Initializes a new instance of the <see cref="RemotingFichier"/> class a l'aide des paramètres pour les test unitaire
        /// </summary>
        /// <param name="libelle">libelle du fichier</param>
        /// <param name="dateCreation">Date de création du fichier</param>
        /// <param name="extension">Extension du fichier</param>
        /// <param name="flux">Flux bianire du fichier</param>
        public RemotingFichier(string libelle, DateTime dateCreation, string extension, Stream flux)
            : this(null, libelle, null, dateCreation, dateCreation, extension, flux)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RemotingFichier"/> class a l'aide des paramètres pour les test unitaire
        /// </summary>
        /// <param name="informationsFichier">Informations d'un fichier local</param>
        public RemotingFichier(FileInfo informationsFichier)
            : this(null, null, informationsFichier, null, null, null, null)
        {
        }
		
        /// <summary>
        /// Initializes a new instance of the <see cref="RemotingFichier"/> class a l'aide des paramètres pour les test unitaire
        /// </summary>
        /// <param name="nomCompletFichier"> nom complet du fichier</param>
        public RemotingFichier(string nomCompletFichier)
            : this(new FileInfo(nomCompletFichier))
        {
        }

        /// <summary>
        /// Obtient la date de création du fichier
        /// </summary>
        public DateTime DateCreation { get; private set; }

        /// <summary>
        /// Obtient la date de modification du fichier
        /// </summary>
        public DateTime DateModification { get; private set; }

        /// <summary>
        /// Obtient l'extension du fichier
        /// </summary>
        public string Extension { get; private set; }

        /// <summary>
        /// Obtient le flux binaire du fichier
        /// </summary>
        public Stream Flux { get; private set; }
		
		/// <summary>
        /// Obtient la taille du fichier
        /// </summary>
        public long Taille { get; private set; }

        /// <summary>
        /// Retourne une chaîne qui représente l'instance
        /// </summary>
        /// <returns>Une chaîne qui représente l'instance</returns>
        public override string ToString()
        {
            string s = base.ToString();
            if (!string.IsNullOrEmpty(this.Extension))
            {
                s += string.Format("|Extension={0}", this.Extension);
            }

            if (this.Flux != null)
            {
                // Reading Length needs a seekable stream that is still open; once Flux has been
                // disposed, ToString throws.
                long length = this.Flux.Length;
                s += string.Format("|Flux={0}", length);
            }
			s += string.Format("|Taille={0}", this.Taille);
			
            return s;
        }
    }

    /// <summary>
    /// Représente les critères de recherche des propriétés d'un document afin de filtrer les propriétés demandées.
    /// </summary>
    [Serializable]
    public class RemotingFiltrePropriete : HashSet<string>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RemotingFiltrePropriete"/> class.
        /// </summary>
        public RemotingFiltrePropriete()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RemotingFiltrePropriete"/> class.
        /// </summary>
        /// <param name="collection">Collection contenant les propriétés.</param>
        public RemotingFiltrePropriete(IEnumerable<string> collection)
            : base(collection)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RemotingFiltrePropriete"/> class.
        /// </summary>
        /// <param name="info">
        /// Conteneur de données contenant les informations pour sérialiser
        /// l'objet
        /// </param>
        /// <param name="context">Informations de contexte sur la source ou la destination</param>
        protected RemotingFiltrePropriete(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Retourne une chaîne qui représente l'objet
        /// </summary>
        /// <returns>Une chaîne qui représente l'objet</returns>
        public override string ToString()
        {
            // Each name is followed by ";", for example "a;b;"; an empty set gives an empty
            // string, and the order follows HashSet enumeration.
            string s = string.Empty;
            foreach (string propriete in this)
            {
                s += string.Format("{0};", propriete);
            }

            return s;
        }
    }

    /// <summary>
    /// Représente les propriétés d'un document de la GED
    /// </summary>
    [Serializable]
    public class RemotingPropriete : Dictionary<string, object>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RemotingPropriete"/> class.
        /// </summary>
        public RemotingPropriete()
        {
        }
		
        /// <summary>
        /// Initializes a new instance of the <see cref="RemotingPropriete"/> class.
        /// </summary>
        /// <param name="dictionary">Ensemble des propriétés diponibles pour un document.</param> 
        public RemotingPropriete(IDictionary<string, object> dictionary)
            : base(dictionary)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RemotingPropriete"/> class.
        /// </summary>
        /// <param name="info">
        /// Conteneur de données contenant les informations pour sérialiser
        /// l'objet
        /// </param>
        /// <param name="context">Informations de contexte sur la source ou la destination</param>
        protected RemotingPropriete(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
		
        /// <summary>
        /// Retourne une chaîne qui représente l'objet
        /// </summary>
        /// <returns>Une chaîne qui représente l'objet</returns>
        public override string ToString()
        {
            // Each entry is written as "key=[TypeName]value;", with "<null>" as the type name for
            // null values, so null and empty-string values can be told apart.
            string s = string.Empty;
            foreach (KeyValuePair<string, object> propriete in this)
            {
                string typeName = propriete.Value != null ? propriete.Value.GetType().Name : "<null>";
                s += string.Format("{0}=[{2}]{1};", propriete.Key, propriete.Value, typeName);
            }

            return s;
        }
    }
}
