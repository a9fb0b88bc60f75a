namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes
{
    using System;

    public class CreationCompteEventArgs : EventArgs
    {
        /// <summary>
        /// Si le Compte a été créé à l'occasion de la saisie d'une écriture, il est pressenti comme nouveau Compte.
        /// </summary>
        public bool EstNouveauCompte { get; set; }
        /// <summary>
        /// Holds the account as a string rather than a Compte entity.
        /// </summary>
        public string Compte { get; set; }
    }
}
