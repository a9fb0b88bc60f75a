using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Critères de recherche des comptes bancaires
    /// </summary>
    public class CriteresComptesBancaires
    {
        /// <summary>
        /// Identifiants des tiers dont on souhaite les comptes bancaires associés
        /// </summary>
        public IEnumerable<Guid> IdTiers { get; set; }

        /// <summary>
        /// Identifiants des établissements bancaires dont on souhaite les comptes bancaires associés
        /// </summary>
        public IEnumerable<Guid> IdEtablissement { get; set; }
    }

    /// <summary>
    /// <para>Nom : CompteBancaire</para>
    /// <para>Libellé : Table des comptes bancaires</para>
    /// <para>Description : Table des comptes bancaires</para>
    /// </summary>
    [DataContract]
    public class CompteBancaire
    {
        /// <summary>
        /// Marked as the key for the data layer and serialized as "A".
        /// </summary>
        [DataMember(Name = "A")]
        [Key]
        public Guid Id { get; set; }

        [DataMember(Name = "B")]
        public string Pays { get; set; }

        /// <summary>
        /// IBAN and the RIB fields (bank, branch, account, key) are stored side by side; nothing
        /// here checks that they agree.
        /// </summary>
        [DataMember(Name = "C")]
        public string Iban { get; set; }

        [DataMember(Name = "D")]
        public string CodeBic { get; set; }

        [DataMember(Name = "E")]
        public string CodeBanque { get; set; }

        [DataMember(Name = "F")]
        public string CodeGuichet { get; set; }

        [DataMember(Name = "G")]
        public string Domiciliation { get; set; }

        [DataMember(Name = "H")]
        public string NumeroCompte { get; set; }

        [DataMember(Name = "I")]
        public string CleRib { get; set; }

        [DataMember(Name = "J")]
        public string Titulaire { get; set; }

        [DataMember(Name = "K")]
        public string Libelle { get; set; }

        /// <summary>
        /// Closing and deactivation are separate dates; either may be set alone.
        /// </summary>
        [DataMember(Name = "L")]
        public DateTime? DateCloture { get; set; }

        [DataMember(Name = "M")]
        public string NumeroContrat { get; set; }

        /// <summary>
        /// Mandate references authorizing direct debit on this account.
        /// </summary>
        [DataMember(Name = "N")]
        public List<ReferenceUniqueMandat> ListeAutorisations { get; set; }

        [DataMember(Name = "O")]
        public NormeSEPA NormeSEPA { get; set; }

        /// <summary>
        /// Marks the default account; nothing here keeps it to a single account per third party.
        /// </summary>
        [DataMember(Name = "P")]
        public bool EstDefaut { get; set; }

        [DataMember(Name = "Q")]
        public DateTime? DateDesactivation { get; set; }
    }

    /// <summary>
    /// <para>Nom : CompteBancaireFiltreQuery</para>
    /// <para>Libellé : Table des comptes bancaires</para>
    /// <para>Description : Table des comptes bancaires</para>
    /// </summary>
    [DataContract]
    public class CompteBancaireFiltreQuery
    {
        /// <summary>
        /// The query filters bank accounts on one third party only.
        /// </summary>
        [DataMember(Name = "A")]
        public Guid TiersId { get; set; }
    }
}
