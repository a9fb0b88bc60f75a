using Lanlavik.CFGIP.Common;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Streaming endpoint that parses an uploaded semicolon file of address changes and applies
    /// them in one transaction.
    /// </summary>
    public class MAJAdresseStreamingService : ServiceBase, IMAJAdresseStreamingService
    {
        /// <summary>
        /// 04/06/2014 - on récupére le flux et on l'envoi charger le fichier texte
        /// 03/2015 - CFGF-7767 - Correction pour la descente de filiale native
        /// </summary>
        /// <param name="streamFichier"></param>
        /// <returns></returns>
        public ResponseBase MettreAJourAdressesParFichierStreaming(MajAdresseTiersStreamParameters streamFichier)
        {
            // The result object is created first so the session and parsing can report into it.
            ResponseBase resUpdate = new ResponseBase { Br = new BusinessResult() };
            try
            { 
            // Wait status is always cleared in the finally block, including on the early return
            // and on exceptions.
            Wait.EnableWaitStatus(); 
            // Outer session around the data layer call, committed only if both parsing and the
            // update succeed.
            using (CFGIPDataAccessSession cfgipSession = new CFGIPDataAccessSession(resUpdate.Br))
            {
                Dictionary<Commune, Commune> dictionnaireCommunes = new Dictionary<Commune, Commune>();

                //Lecture du fichier
                resUpdate.Br.Merge(this.GenererListeChampsCSVVersDictionnaire(streamFichier.InStream, streamFichier.NomFichier, dictionnaireCommunes));
              
                //s'il y a des erreurs on s'arrête ici
                if (!resUpdate.Br.IsSuccess)
                {
                    // Returning before Complete leaves nothing committed.
                    return resUpdate;
                }

                //Modification en base de données
                resUpdate.Br.Merge(MiseAJourAdressesBDD(dictionnaireCommunes));


                //Si l'opération s'est aproptement déroulée on applique les modifications
                if (resUpdate.Br.IsSuccess)
                {
                    cfgipSession.Complete();
                }
            }
            }
            finally // On remet le système en état normal
            {
                Wait.DisableWaitStatus();
            }
            return resUpdate;
        }//FIN de la méthode MettreAJourAdressesParFichierStreaming

        /// <summary>
        /// 04/06/2014 - Méthode permettant d'appeler la méthode dal de mise à jour des communes
        /// </summary>
        /// <param name="dictionnaireCommunes"></param>
        /// <returns></returns>
        private BusinessResult MiseAJourAdressesBDD(Dictionary<Commune, Commune> dictionnaireCommunes)
        {
            // The data layer opens its own session inside the outer one here.
            return MAJAdresseDalSql.MiseAJourAdresseBDD(dictionnaireCommunes);
        }

        /// <summary>
        /// 04/06/2014 - Méthode permettant de charger le fichier stream en dictionnaire    
        /// 03/2015 - CFGF-7767 - Correction pour la descente de filiale native (Necessite de refaire les modifications du CFGII-12)
        /// 07/2017 - Mantis 24485 - Ajout du nom du fichier pour connaitre le format du fichier
        /// </summary>
        /// <param name="streamFichier"></param>
        /// <param name="dictionnaireAvantApresCommune"></param>
        /// <returns></returns>
        private BusinessResult GenererListeChampsCSVVersDictionnaire(Stream streamFichier, string nomFichier, Dictionary<Commune, Commune> dictionnaireAvantApresCommune)
        {

            // The null check below is therefore only reached if Requires does not throw.
            Requires.NotNull(streamFichier, "streamFichier");

            BusinessResult br = new BusinessResult();

            // The file name selects the column layout; a name matching neither constant yields an
            // empty dictionary and a successful result.
            if (streamFichier != null)
            {
                try
                {
                    //création d'un objet de type streamreader pour lire le fichier csv en parametre
                    StreamReader str = new StreamReader(streamFichier);

                    //Initialisation d'une chaine de caractère contenant la ligne lue sous forme de chaîne
                    string uneLigneEntiere;

                    //Initialistion d'une liste de chaine de caractères dans laquelle nos données seront rangées
                    List<string[]> listeLignes = new List<string[]>();

                    //initialisation d'un incrément à 0 qui nous servira lors de la lecture du fichier pour savoir si on passe
                    //sur la première ligne du fichier à tous les coups ou pas
                    int iLigneDeCours = 0;

                    //Tantque il y a encore une ligne dans notre stream
                    while ((uneLigneEntiere = str.ReadLine()) != null)
                    {
                        //si on a pas à la ligne 0 (LE CSV CONTIENT LE LIBELLE DES COLONNES SUR LIGNE 0)
                        if (iLigneDeCours > 0)
                        {
                            //On split la ligne en ;, et on met les différentes données obtenues dans un string[]
                            listeLignes.Add(uneLigneEntiere.Split(';'));
                        }
                        //On incrémente le compteur de 1 pour passer à la ligne suivante
                        iLigneDeCours++;
                    }
                    // Si on met à jour les communes
                    if (string.Equals(nomFichier, Constantes.NomFichierModificationCommunes))
                    {
                        //Pour chaque ligne du fichier
                        foreach (String[] ligne in listeLignes)
                        {
                            //Avant
                            Commune communeActuelle = new Commune() { CodePostal = ligne[1], Nom = ligne[2], CodeInsee = ligne[4] };

                            //Après
                            Commune communeNouvelle = new Commune() { CodePostal = ligne[1], Nom = ligne[3], CodeInsee = ligne[4] };

                            // Add throws on a duplicate key, which goes to the catch; a row with
                            // too few fields throws IndexOutOfRangeException the same way.
                            dictionnaireAvantApresCommune.Add(communeActuelle, communeNouvelle);

                        }// Fin foreach

                    }// Fin if (string.Equals(nomFichier, Constantes.NomFichierModificationCommunes))
                    else if (string.Equals (nomFichier ,Constantes.NomFichierModificationCodePostaux))
                    {
                        //Pour chaque ligne du fichier
                        foreach (String[] ligne in listeLignes)
                        {
                            //Avant
                            Commune communeActuelle = new Commune() { CodeInsee = ligne[1], Nom = ligne[2], CodePostal = ligne[3] };

                            //Après
                            Commune communeNouvelle = new Commune() { CodeInsee = ligne[1], Nom = ligne[2], CodePostal = ligne[4] };

                            // In this format only the postal code changes, taken from column 3
                            // before and column 4 after.
                            dictionnaireAvantApresCommune.Add(communeActuelle, communeNouvelle);

                        }// Fin foreach
                    
                    }// FIN Else if (string.Equals (nomFichier ,Constantes.NomFichierModificationCodePostaux))

                }//FIN try

                catch
                {
                    // The error is recorded and the exception is still rethrown, so callers get an
                    // exception rather than this result.
                    br.AddError(BusinessErrorKindsCFGIP.ErreurLectureFichierCSV, ApplicationResources.Instance.GetString("CFGIP.Common.Parametres.Tiers.MAJAdresses.ErreurLectureCSV"));
                    throw;
                }

            }// Fin if (streamFichier != null)

            // The reader is not disposed, so the caller's stream is left open.
            return br;

        }// FIN de la méthode GenererListeChampsCSVVersDictionnaire


    }//FIN de la classe MAJAdresseStreamingService

}//FIN du namespace
