/*
 * Parameter bag with no behaviour. The caller fills in the domain, the company id, code and label,
 * the income category and the billing flag before handing it on.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    /// <summary>
    /// Propriétés des différents fournisseurs à initialiser
    ///  DossierCOFournisseur
    /// </summary>
    public class ParamFournInitDossierCO
    {
        public int DomaineId { get; set; }
        public Guid EntrepriseId { get; set; }
        public string CodeEntreprise { get; set; }
        public string LibelleEntreprise { get; set; }
        public string CategorieRevenu { get; set; }
        public Boolean EstEntrepriseFacturante { get; set; }
    }
}
