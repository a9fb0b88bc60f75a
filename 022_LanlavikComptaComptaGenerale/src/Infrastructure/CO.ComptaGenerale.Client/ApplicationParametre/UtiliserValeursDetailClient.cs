namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
    /// <summary>
    /// Gestionnaire de valeurs du poste client travaillant sur un fournisseur de valeurs déjà initialisé (celui d'un
    /// arbre de processus ouvert), dont il reprend le contexte.
    /// </summary>
    public class UtiliserValeursDetailClient : UtiliserValeursClient
    {
        /// <summary>
        /// Crée un gestionnaire de valeurs sur le fournisseur de valeurs donné.
        /// </summary>
        /// <param name="fournisseurValeurs">Le fournisseur de valeurs initialisé</param>
        /// <returns>Le gestionnaire de valeurs</returns>
        public static UtiliserValeursDetailClient Creer(FournisseurValeursBase fournisseurValeurs)
        {
            UtiliserValeursDetailClient utiliserValeurs = Creer<UtiliserValeursDetailClient>();
            utiliserValeurs.AppliquerFournisseurValeurs(fournisseurValeurs);
            return utiliserValeurs;
        }
    }
}
