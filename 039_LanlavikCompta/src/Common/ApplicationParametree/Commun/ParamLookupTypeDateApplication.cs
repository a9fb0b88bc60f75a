namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Classe de gestion des paramètres du lookup Types des date d'application.
    /// </summary>
    public class ParamLookupTypeDateApplication
    {
        /// <summary>
        /// Verifie si le type d'élément est soumis à une date de livre.
        /// </summary>
        /// <remarks>H2-7178 PBI</remarks>
        public bool ElementSoumisADateLivre { get; set; }

        /// <summary>
        /// TypeDate d'application courant.
        /// </summary>
        public EnumTypeDateApplication TypeDateApplicationCourant { get; set; }
    }
}
