using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// Bénéficiaire d'honoraires de la DAS2 (fiche fournisseur, entreprise et établissement) et ses
    /// honoraires, versés au dictionnaire de la déclaration.
    /// </summary>
    public class BeneficiaireDictionnaireDAS2A
    {
        public bool EstPersonnePhysique { get; set; }
        public string Nom { get; set; }
        public string Prenom { get; set; }
        public string RaisonSociale { get; set; }
        public string Profession { get; set; }
        public string Siren { get; set; }
        public string Siret { get; set; }
        public string ComplementAdresse { get; set; }
        public string NumeroRue { get; set; }
        public string ComplementNumeroRue { get; set; }
        public string NomRue { get; set; }
        public string CodeINSEECommune { get; set; }
        public string Commune { get; set; }
        public string CodePostal { get; set; }
        public string BureauDistributeur { get; set; }
        public string Pays { get; set; }
        /// <summary>
        /// Honoraires du bénéficiaire, par ordre croissant.
        /// </summary>
        public List<HonoraireDictionnaireDAS2A> ListeHonoraireDictionnaireDAS2A { get; set; }
    }
}
