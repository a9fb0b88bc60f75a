namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// Honoraire d'un bénéficiaire de la DAS2 (natures et montants des rubriques 41, 42, 51, 52,
    /// avantages en nature, indemnités, retenue à la source, TVA sur droits d'auteur).
    /// </summary>
    public class HonoraireDictionnaireDAS2A
    {
        public int Ordre { get; set; }
        public string Nature41 { get; set; }
        public decimal Montant41 { get; set; }
        public string Nature42 { get; set; }
        public decimal Montant42 { get; set; }
        public string Nature51 { get; set; }
        public decimal Montant51 { get; set; }
        public string Nature52 { get; set; }
        public decimal Montant52 { get; set; }
        public string SousNatureAvantagesEnNature { get; set; }
        public decimal MontantAvantagesEnNature { get; set; }
        public string SousNatureIndemnitesRemboursements { get; set; }
        public decimal MontantIndemnitesRemboursements { get; set; }
        public string SousNatureRetenueSource { get; set; }
        public decimal MontantRetenueSource { get; set; }
        public decimal MontantTVANetteSurDroitsAuteur { get; set; }
    }
}
