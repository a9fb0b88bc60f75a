/*
 * Shapes one third-party record with its nested parts: contact, identification, company
 * identifiers, bank accounts and account numbers. TiersCOUI is the root and references three other
 * classes defined here, plus Adresse, Coordonnees and CompteBancaire from the imported tiers
 * namespaces. Keys are marked on TiersCOUI, ContactCOUI and InfoComptaCOUI. The last is keyed by
 * its account number string rather than a Guid, so two entries with the same number clash.
 */
using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires
{
    public class TiersCOUI
    {
        public Adresse Adresse { get; set; }
        public string Code { get; set; }
        public string Commentaire { get; set; }
        /// <summary>
        /// This and the two perimeter identifiers are non-nullable Guids, so they always carry a
        /// value even when never assigned.
        /// </summary>
        public Guid CompteCentralisateurId { get; set; }
        public ContactCOUI Contact { get; set; }
        public Coordonnees Coordonnees { get; set; }
        [Key]
        public Guid Id { get; set; }
        public TiersIdentificationEntrepriseCOUI InfosEntreprise { get; set; }
        public TiersIdentificationCOUI InfosIdentification { get; set; }
        public List<CompteBancaire> ListeInfoBancaire { get; set; }
        public List<InfoComptaCOUI> ListeInfoComptable { get; set; }
        public Guid PerimetreId { get; set; }
        public Guid PerimetreTiersDossierId { get; set; }
        public EnumRoleTiers RoleTiersId { get; set; }
        public string Profession { get; set; }
    }

    public class ContactCOUI
    {
        [Key]
        public Guid Id { get; set; }
        public string Nom { get; set; }
        public string Prenom { get; set; }
    }

    public class TiersIdentificationCOUI
    {
        public string CategorieJuridiqueCodeInsee { get; set; }
        public string NomCommercial { get; set; }
        public string NomNaissance { get; set; }
        public string Prenom { get; set; }
        /// <summary>
        /// The title is optional, unlike most identifiers in this file.
        /// </summary>
        public Guid? TitreId { get; set; }
        public TypeDenomination TypeDenomination { get; set; }
    }

    public class TiersIdentificationEntrepriseCOUI
    {
        public string Denomination { get; set; }
        public Guid EtablissementId { get; set; }
        public string NIC { get; set; }
        public string NrTVAIntracommunautaire { get; set; }
        public string Siren { get; set; }
        public string Siret { get; set; }
        /// <summary>
        /// The start and end VAT numbers are stored as two separate strings, and nothing here
        /// checks that they match NrTVAIntracommunautaire.
        /// </summary>
        public string NrTVADebut { get; set; }
        public string NrTVAFin { get; set; }
    }

    public class InfoComptaCOUI
    {
        [Key]
        public string NumeroCompte { get; set; }
    }
}
