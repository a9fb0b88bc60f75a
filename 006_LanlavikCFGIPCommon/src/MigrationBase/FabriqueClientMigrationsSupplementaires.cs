using Lanlavik.ComponentModel;
using Lanlavik.Executable;
using System;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    /// Fabrique des migrations suppémentaires pour le client
    /// </summary>
    public class FabriqueClientMigrationsSupplementaires : IFabriqueMigrationsSupplementaires
    {
        /// <summary>
        /// la notification
        /// </summary>
        protected NotifiableMigrationBdd Notifiable { get; private set; }

        /// <summary>
        /// le contexte provider
        /// </summary>
        protected IObjectProvider Contexte { get; private set; }


        /// <summary>
        /// Never null; constructors append to it rather than replacing it.
        /// </summary>
        private List<string> _listeCheminsListeRef=new List<string>();

        /// <summary>
        /// Liste des chemins des listes de références que le client souhaite intégrée
        /// </summary>
        protected List<String> ListeCheminsListeRef { get { return _listeCheminsListeRef; } }

        /// <summary>
        /// constructeur
        /// </summary>
        /// <param name="notifiable">notification pour UI/CONSOLE</param>
        public FabriqueClientMigrationsSupplementaires(NotifiableMigrationBdd notifiable)
            : this(notifiable, null, null)
        {
            // Runs after the chained constructor has set Contexte to null, so this overrides it.
            Contexte = new ObjectContext(this);
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="notifiable">notification pour UI/CONSOLE</param>
        /// <param name="contexte">contexte service</param>
        public FabriqueClientMigrationsSupplementaires(NotifiableMigrationBdd notifiable, IObjectProvider contexte)
            : this(notifiable, contexte, null)
        {
            // These assignments repeat what the chained constructor has already done.
            this.Notifiable = notifiable;
            this.Contexte = contexte;
        }

        /// <summary>
        /// Constructeur avec un objet qui va permettre d'injecter la liste des chemins des fichier dont le client veut intégrer les listes de références
        /// </summary>
        /// <param name="notifiable">notification pour UI/CONSOLE</param>
        /// <param name="contexte">contexte service</param>
        /// <param name="listeCheminsListeRef">liste des chemins des listes de reférences</param>
        public FabriqueClientMigrationsSupplementaires(NotifiableMigrationBdd notifiable, IObjectProvider contexte,List<string> listeCheminsListeRef)
        {
            // A null notifiable is stored as it is.
            this.Notifiable = notifiable;
            this.Contexte = contexte;
            if (listeCheminsListeRef!= null)
            {
                // The entries are copied, so later changes to the caller's list are not seen here.
                this.ListeCheminsListeRef.AddRange(listeCheminsListeRef);
            }
        }

        /// <summary>
        /// Méthode permettant de donner l'instance des migrations supplémentaires à executer
        /// </summary>
        /// <param name="typeExecutable">type de la migration supplémentaire</param>
        /// <returns>instance de la migration supplémentaire si la migration en question a une implémentation 
        /// spécifique. Sinon; retournera null et serat traité dans la migration de BD générique</returns>
        public virtual IExecutable DonneInstanceExecutable(Type typeExecutable)
        {
            //SurchargeDonneesParametrages/intégration des scripts de mise à jours des listes de references
            if (typeExecutable == typeof(MoulinetteListesReferencesBase))
            {
                // A new instance on each call, which receives this factory's own list of paths.
                return
                     new MoulinetteListesReferences(this.Notifiable, this.Contexte, this.ListeCheminsListeRef);
            }

            //SurchargeDonneesParametrages/paramétrage des mails
            if (typeExecutable == typeof(MoulinetteParametrageMailBase))
            {
                // The context is created lazily here and then kept for later calls.
                if (this.Contexte == null)
                {
                    this.Contexte = new ObjectContext(this);
                }
                return new MoulinetteParametrageMail(this.Notifiable, this.Contexte);
            }
            // Null means the generic database migration handles this type.
            return null;
        }
    }
}
