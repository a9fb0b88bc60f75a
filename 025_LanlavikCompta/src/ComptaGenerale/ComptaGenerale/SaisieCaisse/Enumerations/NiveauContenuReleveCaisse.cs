using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations
{
    /// <summary>
    /// Enumérateur spécifiant les différents niveaux de contenu pour le Releve de caisse
    /// </summary>
    [Flags]
    public enum NiveauContenuReleveCaisse
    {
        /// <summary>
        /// Données de base du Releve de caisse
        /// </summary>
        Base = 0,
        /// <summary>
        /// Commentaire du Releve de caisse
        /// </summary>
        Commentaire = 1,
        /// <summary>
        /// Caisse ou Coffre associés au Releve de caisse
        /// </summary>
        CaisseCoffreAssocie = 2,
        /// <summary>
        /// Relevé de vente du Releve de caisse
        /// </summary>
        ReleveVente = 4,
        /// <summary>
        /// Stock initial du Releve de caisse
        /// </summary>
        StockInitial = 8,
        /// <summary>
        /// Stock final du Releve de caisse
        /// </summary>
        StockFinal = 16,
        /// <summary>
        /// Règlement du Releve de caisse
        /// </summary>
        Reglement = 32,
        /// <summary>
        /// Remise en banque du Releve de caisse
        /// </summary>
        RemiseBanque = 64,
        /// <summary>
        /// Transaction du Releve de caisse
        /// </summary>
        Transaction = 128,
        /// <summary>
        /// Liste Dépenses, Apports et Sorties du Releve de caisse
        /// </summary>
        DepenseApportSortie = 256,
        /// <summary>
        /// Mouvement du Releve de caisse
        /// </summary>
        Mouvement = 512,

        /// <summary>
        /// Contenu par défaut du Releve de caisse
        /// </summary>
        All = 1023
    }
}
