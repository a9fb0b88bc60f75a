namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Classe de comparaison entre deux EcheancesEmprunts
    /// </summary>
    public class EcheancierComparer : System.Collections.Generic.IComparer<EcheanceEmprunt>
    {
        #region Methods

        /// <summary>
        /// Compare deux objets de la classe EcheanceEmprunt
        /// </summary>
        /// <param name="x">Premier objet</param>
        /// <param name="y">Deuxième objet</param>
        public int Compare(EcheanceEmprunt x, EcheanceEmprunt y)
        {
            // On compare d'abord le prêt
            if (Lanlavik.GuidHelper.IsEqual(x.EmpruntId, y.EmpruntId) == false)
                return x.EmpruntId.CompareTo(y.EmpruntId);

            // Les echeances concernent le meme emprunt , on les ramène à la meme date 
           System.DateTime dtXEcheance = (x.ComplementsEcheances.DateEcheance ?? System.DateTime.MinValue);
           // A missing due date becomes DateTime.MinValue, so undated entries of a loan sort
           // before every dated one.
           System.DateTime dtYEcheance= (y.ComplementsEcheances.DateEcheance ?? System.DateTime.MinValue);

            if (Lanlavik.DateHelper.IsEqualTo(dtXEcheance, dtYEcheance))
            {
                if (x.ComplementsEcheances.Statut != y.ComplementsEcheances.Statut)
                {
                    // Placeholder entries come first among entries sharing a due date.
                    if (x.ComplementsEcheances.Statut == EnumStatutEcheanceEmprunt.Factice) return -1;
                    if (y.ComplementsEcheances.Statut == default(EnumStatutEcheanceEmprunt)) return -1;

                    return 1;
                }

                // On compare ensuite sur les dates  ( échéances comptables ) 
                System.DateTime dtXOrigine = (x.EcheanceComptable.DateOrigine ?? System.DateTime.MinValue);
                // A missing origin date becomes DateTime.MinValue, so such entries come first
                // within the same due date.
                System.DateTime dtYOrigine = (y.EcheanceComptable.DateOrigine ?? System.DateTime.MinValue);

                if (Lanlavik.DateHelper.IsEqualTo(dtXOrigine, dtYOrigine))
                {
                    // Dernier cas on compare sur les numéro d'ordre
                    System.Nullable<int> iXOrdre = x.EcheanceComptable.NumeroOrdre;
                    System.Nullable<int> iYOrdre = y.EcheanceComptable.NumeroOrdre;

                    // Lifted comparisons on int? are false when either side is null, so a missing
                    // sequence number falls through to the identifier.
                    if (iXOrdre < iYOrdre && iXOrdre != null && iYOrdre != null)
                        return -1;

                    if (iXOrdre > iYOrdre && iXOrdre != null && iYOrdre != null)
                        return 1;

                    // The identifier is the final tie-break, so the order does not depend on the
                    // input order.
                    return x.Id.CompareTo(y.Id);
                }

                return dtXOrigine.CompareTo(dtYOrigine);
            }

            return dtXEcheance.CompareTo(dtYEcheance);

        }

        #endregion

    }
}
