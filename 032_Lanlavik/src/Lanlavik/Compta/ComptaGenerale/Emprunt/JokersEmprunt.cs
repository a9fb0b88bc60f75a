namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Classe représentant les jokers de l'emprunt
    /// </summary>
    public static class JokersEmprunt
    {
        #region Jokers communs

        /// <summary>Joker captant la chaine de caractères représentant le compte de l'emprunt</summary>
        public static readonly string JokerCptEmprunt = "%CptEmprunt%";

        /// <summary>Joker captant la chaine de caractères représentant le libellé emprunt</summary>
        public static readonly string JokerLibEmprunt = "%LibEmprunt%";

        /// <summary>Joker captant la chaine de caractères représentant le numéro de l'emprunt</summary>
        public static readonly string JokerNrEmprunt = "%NrEmprunt%";

        /// <summary>Joker captant la chaine de caractères représentant le numéro dans l'ordre de l'emprunt</summary>
        public static readonly string JokerNrOrdreEmprunt = "%NrOrdreEmprunt%";

        /// <summary>Joker captant la chaine de caractères représentant le montant de l'emprunt</summary>
        public static readonly string JokerMtEmprunt = "%MtEmprunt%";

        /// <summary>Joker captant la chaine de caractères représentant la date de réalisation de l'emprunt</summary>
        public static readonly string JokerDtRealisationEmprunt = "%DtRealEmprunt%";

#endregion
    }
}
