using System;

using System.CodeDom.Compiler;

using System.Collections.Generic;




using System.Diagnostics.CodeAnalysis;

using System.Windows;


using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

using Lanlavik.Windows;

using Lanlavik.Windows.Data;

using Lanlavik.Windows.Data.PropertyDescription;




namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.DoublonEcriture

{
    public class FiltreDoublonEcritureView : EntityViewBase<FiltreDoublonEcriture>

    {

        /// <summary>

        /// Filtres pour la recherche

        /// </summary>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]

        public static readonly EntityInstanceProperty<FiltreDoublonEcriture, FiltreDoublonEcritureView> FiltreDoublonEcritureViewInstance;

        

        /// <summary>

        /// Id du dossier en cours

        /// </summary>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]

        public static readonly EntityValueProperty<FiltreDoublonEcriture, FiltreDoublonEcritureView, Guid> DossierIdProperty;

        

        /// <summary>

        /// Provenance

        /// </summary>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]

        public static readonly EntityValueProperty<FiltreDoublonEcriture, FiltreDoublonEcritureView, Nullable<ProvenanceEcriture>> ProvenanceProperty;

        

        /// <summary>

        /// Date de début de l'exercice pour la recherche

        /// </summary>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]

        public static readonly EntityValueProperty<FiltreDoublonEcriture, FiltreDoublonEcritureView, Nullable<DateTime>> ExerciceDateDebutProperty;

        

        /// <summary>

        /// Date de fin de l'exercice pour la recherche

        /// </summary>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]

        public static readonly EntityValueProperty<FiltreDoublonEcriture, FiltreDoublonEcritureView, Nullable<DateTime>> ExerciceDateFinProperty;

        

        /// <summary>

        /// Liste des identifiants de journaux pour la recherche

        /// </summary>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]

        public static readonly EntityListPrimitiveProperty<FiltreDoublonEcriture, FiltreDoublonEcritureView, Guid> ListeJournalIdProperty;

        

        /// <summary>

        /// Code du collaborateur

        /// </summary>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]

        public static readonly EntityValueProperty<FiltreDoublonEcriture, FiltreDoublonEcritureView, string> CodeCollaborateurProperty;

        

        /// <summary>

        /// Date début de la recherche des doublons

        /// </summary>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]

        public static readonly EntityValueProperty<FiltreDoublonEcriture, FiltreDoublonEcritureView, Nullable<DateTime>> FiltreDateDebutProperty;

        

        /// <summary>

        /// Date fin de la recherche des doublons

        /// </summary>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]

        public static readonly EntityValueProperty<FiltreDoublonEcriture, FiltreDoublonEcritureView, Nullable<DateTime>> FiltreDateFinProperty;

        

        /// <summary>

        /// Détermine sur la recherche s'il faut utiliser l'identificant du site

        /// </summary>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]

        public static readonly EntityValueProperty<FiltreDoublonEcriture, FiltreDoublonEcritureView, Nullable<bool>> EstIdentifiantSiteDansFiltreProperty;

        

        /// <summary>

        /// Détermine sur la recherche s'il faut utiliser l'identificant collaborateur

        /// </summary>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]

        public static readonly EntityValueProperty<FiltreDoublonEcriture, FiltreDoublonEcritureView, Nullable<bool>> EstIdentifiantCollaDansFiltreProperty;

        

        /// <summary>

        /// Id de l'exercice choisi

        /// </summary>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]

        public static readonly EntityValueProperty<FiltreDoublonEcriture, FiltreDoublonEcritureView, Guid> ExerciceIdProperty;

        

        /// <summary>

        /// True si filtre sur un seul exercice, vide sinon

        /// </summary>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]

        public static readonly EntityValueProperty<FiltreDoublonEcriture, FiltreDoublonEcritureView, Nullable<bool>> EstFiltreSurUnSeulExerciceProperty;

        

        /// <summary>

        /// Static initializer

        /// </summary>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]

        static FiltreDoublonEcritureView()

        {

            FiltreDoublonEcritureViewInstance = new EntityInstanceProperty<FiltreDoublonEcriture, FiltreDoublonEcritureView>();

            DossierIdProperty = new EntityValueProperty<FiltreDoublonEcriture, FiltreDoublonEcritureView, Guid>("DossierId");

            ProvenanceProperty = new EntityValueProperty<FiltreDoublonEcriture, FiltreDoublonEcritureView, Nullable<ProvenanceEcriture>>("Provenance");

            ExerciceDateDebutProperty = new EntityValueProperty<FiltreDoublonEcriture, FiltreDoublonEcritureView, Nullable<DateTime>>("ExerciceDateDebut");

            ExerciceDateFinProperty = new EntityValueProperty<FiltreDoublonEcriture, FiltreDoublonEcritureView, Nullable<DateTime>>("ExerciceDateFin");

            ListeJournalIdProperty = new EntityListPrimitiveProperty<FiltreDoublonEcriture, FiltreDoublonEcritureView, Guid>("ListeJournalId");

            CodeCollaborateurProperty = new EntityValueProperty<FiltreDoublonEcriture, FiltreDoublonEcritureView, string>("CodeCollaborateur");

            FiltreDateDebutProperty = new EntityValueProperty<FiltreDoublonEcriture, FiltreDoublonEcritureView, Nullable<DateTime>>("FiltreDateDebut");

            FiltreDateFinProperty = new EntityValueProperty<FiltreDoublonEcriture, FiltreDoublonEcritureView, Nullable<DateTime>>("FiltreDateFin");

            EstIdentifiantSiteDansFiltreProperty = new EntityValueProperty<FiltreDoublonEcriture, FiltreDoublonEcritureView, Nullable<bool>>("EstIdentifiantSiteDansFiltre");

            EstIdentifiantCollaDansFiltreProperty = new EntityValueProperty<FiltreDoublonEcriture, FiltreDoublonEcritureView, Nullable<bool>>("EstIdentifiantCollaDansFiltre");

            ExerciceIdProperty = new EntityValueProperty<FiltreDoublonEcriture, FiltreDoublonEcritureView, Guid>("ExerciceId");

            EstFiltreSurUnSeulExerciceProperty = new EntityValueProperty<FiltreDoublonEcriture, FiltreDoublonEcritureView, Nullable<bool>>("EstFiltreSurUnSeulExercice");

            ((ValuePropertyDescriptor<FiltreDoublonEcriture, FiltreDoublonEcritureView, string>)(CodeCollaborateurProperty)).MaxLength = 10;

        }

        

        /// <summary>

        /// Gets the value of DossierId

        /// </summary>

        /// <remarks>

        /// Id du dossier en cours

        /// </remarks>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]

        public Guid DossierId

        {

            get

            {

                return this.GetValue<Guid>(DossierIdProperty);

            }

            set

            {

                this.SetValue<Guid>(DossierIdProperty, value);

            }

        }

        

        /// <summary>

        /// Gets the value of Provenance

        /// </summary>

        /// <remarks>

        /// Provenance

        /// </remarks>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]

        public Nullable<ProvenanceEcriture> Provenance

        {

            get

            {

                return this.GetValue<Nullable<ProvenanceEcriture>>(ProvenanceProperty);

            }

            set

            {

                this.SetValue<Nullable<ProvenanceEcriture>>(ProvenanceProperty, value);

            }

        }

        

        /// <summary>

        /// Gets the value of ExerciceDateDebut

        /// </summary>

        /// <remarks>

        /// Date de début de l'exercice pour la recherche

        /// </remarks>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]

        public Nullable<DateTime> ExerciceDateDebut

        {

            get

            {

                return this.GetValue<Nullable<DateTime>>(ExerciceDateDebutProperty);

            }

            set

            {

                this.SetValue<Nullable<DateTime>>(ExerciceDateDebutProperty, value);

            }

        }

        

        /// <summary>

        /// Gets the value of ExerciceDateFin

        /// </summary>

        /// <remarks>

        /// Date de fin de l'exercice pour la recherche

        /// </remarks>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]

        public Nullable<DateTime> ExerciceDateFin

        {

            get

            {

                return this.GetValue<Nullable<DateTime>>(ExerciceDateFinProperty);

            }

            set

            {

                this.SetValue<Nullable<DateTime>>(ExerciceDateFinProperty, value);

            }

        }

        

        /// <summary>

        /// Gets the value of ListeJournalId

        /// </summary>

        /// <remarks>

        /// Liste des identifiants de journaux pour la recherche

        /// </remarks>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]

        public IList<Guid> ListeJournalId

        {

            get

            {

                return this.GetValue<IList<Guid>>(ListeJournalIdProperty);

            }

            set

            {

                this.SetValue<IList<Guid>>(ListeJournalIdProperty, value);

            }

        }

        

        /// <summary>

        /// Gets the value of CodeCollaborateur

        /// </summary>

        /// <remarks>

        /// Code du collaborateur

        /// </remarks>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]

        public string CodeCollaborateur

        {

            get

            {

                return this.GetValue<string>(CodeCollaborateurProperty);

            }

            set

            {

                this.SetValue<string>(CodeCollaborateurProperty, value);

            }

        }

        

        /// <summary>

        /// Gets the value of FiltreDateDebut

        /// </summary>

        /// <remarks>

        /// Date début de la recherche des doublons

        /// </remarks>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]

        public Nullable<DateTime> FiltreDateDebut

        {

            get

            {

                return this.GetValue<Nullable<DateTime>>(FiltreDateDebutProperty);

            }

            set

            {

                this.SetValue<Nullable<DateTime>>(FiltreDateDebutProperty, value);

            }

        }

        

        /// <summary>

        /// Gets the value of FiltreDateFin

        /// </summary>

        /// <remarks>

        /// Date fin de la recherche des doublons

        /// </remarks>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]

        public Nullable<DateTime> FiltreDateFin

        {

            get

            {

                return this.GetValue<Nullable<DateTime>>(FiltreDateFinProperty);

            }

            set

            {

                this.SetValue<Nullable<DateTime>>(FiltreDateFinProperty, value);

            }

        }

        

        /// <summary>

        /// Gets the value of EstIdentifiantSiteDansFiltre

        /// </summary>

        /// <remarks>

        /// Détermine sur la recherche s'il faut utiliser l'identificant du site

        /// </remarks>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]

        public Nullable<bool> EstIdentifiantSiteDansFiltre

        {

            get

            {

                return this.GetValue<Nullable<bool>>(EstIdentifiantSiteDansFiltreProperty);

            }

            set

            {

                this.SetValue<Nullable<bool>>(EstIdentifiantSiteDansFiltreProperty, value);

            }

        }

        

        /// <summary>

        /// Gets the value of EstIdentifiantCollaDansFiltre

        /// </summary>

        /// <remarks>

        /// Détermine sur la recherche s'il faut utiliser l'identificant collaborateur

        /// </remarks>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]

        public Nullable<bool> EstIdentifiantCollaDansFiltre

        {

            get

            {

                return this.GetValue<Nullable<bool>>(EstIdentifiantCollaDansFiltreProperty);

            }

            set

            {

                this.SetValue<Nullable<bool>>(EstIdentifiantCollaDansFiltreProperty, value);

            }

        }

        

        /// <summary>

        /// Gets the value of ExerciceId

        /// </summary>

        /// <remarks>

        /// Id de l'exercice choisi

        /// </remarks>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]

        public Guid ExerciceId

        {

            get

            {

                return this.GetValue<Guid>(ExerciceIdProperty);

            }

            set

            {

                this.SetValue<Guid>(ExerciceIdProperty, value);

            }

        }

        

        /// <summary>

        /// Gets the value of EstFiltreSurUnSeulExercice

        /// </summary>

        /// <remarks>

        /// True si filtre sur un seul exercice, vide sinon

        /// </remarks>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]

        public Nullable<bool> EstFiltreSurUnSeulExercice

        {

            get

            {

                return this.GetValue<Nullable<bool>>(EstFiltreSurUnSeulExerciceProperty);

            }

            set

            {

                this.SetValue<Nullable<bool>>(EstFiltreSurUnSeulExerciceProperty, value);

            }

        }

    }

}
