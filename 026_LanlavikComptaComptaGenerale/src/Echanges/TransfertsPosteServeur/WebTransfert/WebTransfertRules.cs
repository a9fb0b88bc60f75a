using System;

using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.WebTransfert
{
    /// <summary>
    /// Classe de gestion des règles pour le transfert web
    /// </summary>
    public static class WebTransfertRules
    {
        #region Vars
        /// <summary>
        /// Tableau de valeur pour remplir les table
        /// </summary>
        private static string[] valeurChaineTypeDestinaire = new string[2] { "co", "si" };
        /// <summary>
        /// These short codes are exchanged with the web transfer. Their positions are used by index
        /// below (0 for Envoi; 1 and 2 for Reception; 3 is not read here), so reordering them
        /// changes the meaning of every code.
        /// </summary>
        private static string[] valeurChaineModeEnvoiRecep = new string[4] { "co", "td", "or", "tp" };
        #endregion

        #region Conversion
        /// <summary>
        /// Méthode de conversion de la valeur enum vers la chaine.
        /// </summary>
        /// <param name="typeDestinataireTransfert">type de valeur d'enum.</param>
        /// <returns>valeur de type chaine pour le destinataire du transfert.</returns>
        public static string ConvertionVersTypeDestinaire(TypeDestinataireTransfert typeDestinataireTransfert)
        {
            string modeTabTypeDestinaire = string.Empty;
            // Comptable and Collaborateur both map to "co". SiteCollab and every unknown value map
            // to "si", so this conversion cannot be reversed uniquely.
            switch (typeDestinataireTransfert)
            {
                case TypeDestinataireTransfert.Comptable:
                case TypeDestinataireTransfert.Collaborateur:
                {
                    modeTabTypeDestinaire = valeurChaineTypeDestinaire[0];
                    break;
                }

                case TypeDestinataireTransfert.SiteCollab:
                default:
                {
                    modeTabTypeDestinaire = valeurChaineTypeDestinaire[1];
                    break;
                }
            }

            return modeTabTypeDestinaire;
        }

        /// <summary>
        /// Méthode de conversion de la valeur enum vers la chaine.
        /// </summary>
        /// <param name="typeDossierTransfert">type de valeur d'enum.</param>
        /// <returns>valeur de type chaine pour l'état d'envoi / réception du transfert.</returns>
        public static string ConvertionVersEtatEnvoiReception(TypeDossierTransfert typeDossierTransfert)
        {
            // Copie is written as "co" and everything else as "or". "td" is accepted when reading
            // but never produced here.
            if (typeDossierTransfert == TypeDossierTransfert.Copie)
                return valeurChaineModeEnvoiRecep[0];
            else
                return valeurChaineModeEnvoiRecep[2];
        }

        /// <summary>
        /// Méthode récuperation de la valeur enum vers la chaine.
        /// </summary>
        /// <param name="modeEnvoi">valeur de type chaine.</param>
        /// <returns>BusinessResult enum.</returns>
        public static BusinessResult<TypeDossierTransfert> ConvertionDeEtatEnvoiReception(string modeEnvoi)
        {
            var retour = new BusinessResult<TypeDossierTransfert>();

            // Null or empty input adds an error and leaves Value unset.
            if (string.IsNullOrEmpty(modeEnvoi))
            {
                // Matching ignores case, so "CO" and "co" are treated the same.
                retour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.RestrictionFonctionnelle, "Mode d'envoi non-renseigné...");
            }
            else if (modeEnvoi.Equals(valeurChaineModeEnvoiRecep[0], StringComparison.OrdinalIgnoreCase))
            {
                retour.Value = TypeDossierTransfert.Copie;
            }
            else if (modeEnvoi.Equals(valeurChaineModeEnvoiRecep[1], StringComparison.OrdinalIgnoreCase) ||
                modeEnvoi.Equals(valeurChaineModeEnvoiRecep[2], StringComparison.OrdinalIgnoreCase))
            {
                retour.Value = TypeDossierTransfert.Original;
            }
            else
            {
                retour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.RestrictionFonctionnelle, "Mode d'envoi non-reconnu...");
            }

            return retour;
        }
        #endregion
    }
}
