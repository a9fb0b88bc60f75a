using System;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Constantes partagées entre les couches fonctionnelles, techniques et applicatives.
    /// </summary>
    public static class ComptaRules
    {
        #region Constantes pour les Timeouts 

        /// <summary>
        /// Timeouts are in seconds: 30, 180 = 3 min, 600 = 10 min, 1200 = 20 min.
        /// </summary>
        public static readonly short TIMEOUT30SEC = 30;
        public static readonly short TIMEOUT3MIN = 180;
        public static readonly short TIMEOUT10MIN = 600;
        public static readonly short TIMEOUT20MIN = 1200;

        /// <summary>
        /// Taille des paquets à supprimer
        /// </summary>
        public static readonly short TaillePaquetDelete = 5000;

        #endregion

        # region Constantes pour les longueurs de champs textes

        public static readonly String CaracteresAutorisesCode = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        public static readonly Byte ChampTexteLongueurIndeterminee = 0;
        public static readonly Int16 ChampTexteLongueurMaximale = 8192;
        public static readonly Decimal MontantValeurMaxi = 9999999999m;
        public static readonly Int32 LibelleCourtLongueurMaximale = 30;
        public static readonly Byte JourLongueurMaximale = 2;

        #endregion Constantes pour les longueurs de champs textes

        public static readonly String Virgule = ",";
        public static readonly String PointVirgule = ";";
        public static readonly String Tiret = " - "; // NOTE : ne pas enlever les espaces importants dans la constante

        #region Taux et Montant

        /// <summary>
        /// Applique le taux sur le montant. 
        /// Retourne null en cas d'argument null ( Montant ou Taux),
        /// Retourne Zéro en cas de Taux égal à zéro
        /// Retourne le montant taux en cas de réussite.
        /// </summary>
        /// <param name="taux">Taux pour le montant</param>
        /// <param name="montant">montant</param>
        /// <returns>Le montant correspondant au taux</returns>
        static public decimal? AppliquerTauxMontant(decimal? taux, decimal? montant)
        {
            decimal? retour = null;

            // Returns null if either value is null. A zero rate returns zero directly.
            if (taux.HasValue && montant.HasValue)
            {
                //un taux à zéro ramène un montant à zéro aussi
                if (taux == 0m)
                {
                    retour = Decimal.Zero;
                }
                else
                {
                    // The rate is a percentage: a rate of 5.5 on 200 gives 5.5 / 100 * 200 = 11.
                    retour = taux.Value / 100m * montant.Value;
                }
            }

            return retour;
        }

        #endregion Taux et Montant
    }
}
