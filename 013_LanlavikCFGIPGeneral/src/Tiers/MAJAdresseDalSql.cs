/*
 * Applies each old-to-new commune pair to stored addresses by running the stored procedure
 * CFGIP.[AdresseMettreAJourCommune] once per pair inside a single data access session. Four-digit
 * postal codes are padded before they are sent, and the session is completed only if the shared
 * result holds no error once every pair has been processed.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using Lanlavik.CFGIP.General.Parametres.Tiers;

using Lanlavik.Data;

using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Data.SqlClient;
using Lanlavik.CFGIP.Common;


namespace Lanlavik.CFGIP.General.Tiers
{
    public static class MAJAdresseDalSql
    {
        /// <summary>
        /// 04/06/2014 - Méthode permettant d'appeler la procstockée de mise à jour des adresses
        /// 03/2015 - CFGF-7767 - Correction pour la descente de filiale native
        /// </summary>
        /// <param name="dictionnaire"></param>
        /// <returns>Un BusinessResult</returns>
        public static BusinessResult MiseAJourAdresseBDD(Dictionary<Commune,Commune> dictionnaire)
        {
            BusinessResult br = new BusinessResult();

            using (CFGIPDataAccessSession cfgipSession = new CFGIPDataAccessSession(br))
            {
                foreach (KeyValuePair<Commune, Commune> mapageCommune in dictionnaire)
                {
                    //Récupération de l'ancienne commune
                    Commune ancienneCommune = mapageCommune.Key;
                    //Récupération de la nouvelle commune
                    Commune nouvelleCommune = mapageCommune.Value;

                    // Pads a four-digit postal code to five digits with a leading zero, so "1000"
                    // becomes "01000". Codes of any other length are left as they are.
                    if(ancienneCommune.CodePostal.Length==4)
                    {
                        ancienneCommune.CodePostal="0"+ancienneCommune.CodePostal;
                    }
                    if (nouvelleCommune.CodePostal.Length == 4)
                    {
                        nouvelleCommune.CodePostal = "0" + nouvelleCommune.CodePostal;
                    }

                    using (DataAccessCommand cmdProcStock = cfgipSession.CreateStoredProcCommand("CFGIP.[AdresseMettreAJourCommune]"))
                    {
                        
                        // The domain comes from the current service context rather than from the
                        // pair, and the INSEE code is taken from the old commune only.
                        cmdProcStock.SetParam("@DomaineId", ServiceContext.Current.DomainId);
                        cmdProcStock.SetParam("@AncienCodePostal", ancienneCommune.CodePostal);
                        cmdProcStock.SetParam("@AncienneCommune", ancienneCommune.Nom);
                        cmdProcStock.SetParam("@NouveauCodePostal", nouvelleCommune.CodePostal);
                        cmdProcStock.SetParam("@NouvelleCommune", nouvelleCommune.Nom);
                        cmdProcStock.SetParam("@CodeInsee", ancienneCommune.CodeInsee);

                        // Runs one command per dictionary entry. An empty dictionary runs none,
                        // but the session is still completed.
                        cmdProcStock.ExecuteNonQuery();
                    }
                }//Fin foreach

                // br was handed to the session when it was created. Complete is reached only if no
                // error was recorded during the loop.
                if (br.IsSuccess)
                {
                    cfgipSession.Complete();
                }

            }

            return br;
        }//FIN de la méthode MiseAJourAdresseBDD()

       

    }//FIN de la classe MAJAdresseDalSql

}//FIN du namespace
