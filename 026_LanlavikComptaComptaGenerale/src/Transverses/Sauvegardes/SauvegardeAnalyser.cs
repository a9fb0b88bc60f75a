using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde;
using Lanlavik.CFGIP.Common.Rules;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes
{
    /// <summary>
    /// SauvegardeAnalyser
    /// </summary>
    public class SauvegardeAnalyser: ISauvegardeAnalyser
    {
        private readonly IFichierAnalyser _fichierAnalyser;
        private readonly IApplicationContext _applicationContext;

        /// <summary>
        /// Analysis runs in the constructor, so the properties are filled before the object is
        /// returned. The internal overload lets another IFichierAnalyser be supplied.
        /// </summary>
        internal SauvegardeAnalyser(string fileName, IApplicationContext applicationContext, IFichierAnalyser fichierAnalyser)
        {
            _fichierAnalyser = fichierAnalyser;
            _applicationContext = applicationContext;
            this.Analyser(fileName);
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="fileName">le fichier</param>
        /// <param name="applicationContext">le context Applicatif</param>
        public SauvegardeAnalyser(string fileName, IApplicationContext applicationContext)
            : this(fileName, applicationContext, new FichierAnalyser())
        {
        }

        /// <summary>
        /// Détermine si les attributs de sauvegarde contenues dans l'archive correspondent à une archive auditable
        /// </summary>
        private void Analyser(string fileName)
        {
            this.Attribut = this._fichierAnalyser.ObtenirAttributSauvegarde(fileName);
            // Auditable is defined only as "attributes could be read". Attribut is never null when
            // EstAuditable is true.
            this.EstAuditable = this.Attribut != null;
            this.FileName = fileName;
        }

        /// <summary>
        /// Détermine quel domaine restaurer (par exemple si un transfert de propriété est en cours)
        /// </summary>
        /// <param name="domaineId">Domaine identifié pour la sauvegarde</param>
        /// <returns>Domaine à restaurer ou null s'il ne faut pas restaurer l'exercice comptable</returns>
        public int? IdentifierDomaineIdRemontee(int domaineId)
        {
            // Returns null when the year must not be restored. A backup that is auditable but is
            // not a reference backup (étalon) keeps the given domain.
            int? resultat = domaineId;

            if (this.EstAuditable)
            {
                if(Attribut.EstSauvegardeEtalon)
                {
                    // si c'est un étalon
                    resultat = IdentifierDomaineIdRemonteeEtalon(domaineId);
                }
            }
            else
            {
                resultat = null;
            }

            return resultat;
        }

        /// <summary>
        /// méthode de test de la remontée d'étalon
        /// </summary>
        /// <param name="domaineId">le domaine id de la remontée</param>
        /// <returns>le domaine id de la remontée</returns>
        private int? IdentifierDomaineIdRemonteeEtalon(int domaineId)
        {
            // A standard folder always returns null, whatever the domain or the workstation. This
            // check comes first, so it takes priority over the support workstation and over a
            // transfer of ownership.
            if (EtalonRules.EstDossierStandard(this.Attribut.CodeDossier))
            {
                // cas standard - on remonte au commun
                return null;
            }

            int? resultat;

            // Order matters: the support workstation wins over a transfer of ownership, which wins
            // over the domain match. Example: with domaineId 5 and DomaineId 5 but
            // TransfertDePropriete set, the result is DomaineDestination, not 5.
            if (this._applicationContext.EstPosteSupportLanlavik)
            {
                resultat = domaineId; // on ne fait aucune modification de domaine sur le poste support
            }
            else if (this.Attribut.TransfertDePropriete)
            {
                resultat = this.Attribut.DomaineDestination; // transfert de propriété, on remonte sur le domaine de destination
            }
            else if (domaineId == this.Attribut.DomaineId)
            {
                resultat = domaineId; // domaine client, on écrase l'exercice client
            }
            else
            {
                resultat = DomaineRules.ObtenirDomaineCommun(); // on essaiera de restaurer sur le domaine commun
            }

            return resultat;
        }

        /// <summary>
        /// Fichier éditeur
        /// </summary>
        public AttributSauvegardeV1 Attribut
        {
            get;
            private set;
        }

        /// <summary>
        /// Indique fichier de sauvegarde est auditable
        /// </summary>
        public bool EstAuditable
        {
            get;
            private set;
        }

        /// <summary>
        /// Fichier éditeur
        /// </summary>
        public string FileName
        {
            get;
            private set;
        }
    }
}
