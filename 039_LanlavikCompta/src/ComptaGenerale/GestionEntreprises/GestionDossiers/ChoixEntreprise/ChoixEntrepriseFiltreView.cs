using System;
using System.Collections.Generic;
using System.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Rights;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise {
   public class ChoixEntrepriseFiltreView : EntityViewBase<ChoixEntrepriseFiltre> {
      #region ChoixEntrepriseFiltreViewInstance (EntityInstanceProperty)

      /// <summary>
      /// Represents instance of <see cref="Lanlavik.Windows.Data.EntityViewBase&lt;Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre&gt;"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityInstanceProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView> ChoixEntrepriseFiltreViewInstance = new EntityInstanceProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView>();

      #endregion

      #region VisibiliteEntreprises (EntityValueProperty)

      /// <summary>
      /// Represents property mapping value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.VisibiliteEntreprises"/>.
      /// </summary>
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, ChoixEntrepriseVisible> VisibiliteEntreprisesProperty = new EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, ChoixEntrepriseVisible>( "VisibiliteEntreprises" );

      /// <summary>
      /// Gets or sets value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.VisibiliteEntreprises"/>.
      /// </summary>
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public ChoixEntrepriseVisible VisibiliteEntreprises
      {
         get { return GetValue( VisibiliteEntreprisesProperty ); }
         set { SetValue( VisibiliteEntreprisesProperty, value ); }
      }

      #endregion
      #region Nom (EntityValueProperty)

      /// <summary>
      /// Represents property mapping value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.Nom"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, string> NomProperty = new EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, string>( "Nom" );

      /// <summary>
      /// Gets or sets value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.Nom"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public string Nom
      {
         get { return GetValue( NomProperty ); }
         set { SetValue( NomProperty, value ); }
      }

      #endregion
      #region Code (EntityValueProperty)

      /// <summary>
      /// Represents property mapping value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.Code"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, string> CodeProperty = new EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, string>( "Code" );

      /// <summary>
      /// Gets or sets value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.Code"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public string Code
      {
         get { return GetValue( CodeProperty ); }
         set { SetValue( CodeProperty, value ); }
      }

      #endregion
      #region CodePostal (EntityValueProperty)

      /// <summary>
      /// Represents property mapping value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.CodePostal"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, string> CodePostalProperty = new EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, string>( "CodePostal" );

      /// <summary>
      /// Gets or sets value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.CodePostal"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public string CodePostal
      {
         get { return GetValue( CodePostalProperty ); }
         set { SetValue( CodePostalProperty, value ); }
      }

      #endregion
      #region Ville (EntityValueProperty)

      /// <summary>
      /// Represents property mapping value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.Ville"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, string> VilleProperty = new EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, string>( "Ville" );

      /// <summary>
      /// Gets or sets value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.Ville"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public string Ville
      {
         get { return GetValue( VilleProperty ); }
         set { SetValue( VilleProperty, value ); }
      }

      #endregion
      #region CollaResp (EntityValueProperty)

      /// <summary>
      /// Represents property mapping value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.CollaResp"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, Guid?> CollaRespProperty = new EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, Guid?>( "CollaResp" );

      /// <summary>
      /// Gets or sets value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.CollaResp"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public Guid? CollaResp
      {
         get { return GetValue( CollaRespProperty ); }
         set { SetValue( CollaRespProperty, value ); }
      }

      #endregion
      #region VoirEntreprisesMasquees (EntityValueProperty)

      /// <summary>
      /// Represents property mapping value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.VoirEntreprisesMasquees"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?> VoirEntreprisesMasqueesProperty = new EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?>( "VoirEntreprisesMasquees" );

      /// <summary>
      /// Gets or sets value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.VoirEntreprisesMasquees"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public bool? VoirEntreprisesMasquees
      {
         get { return GetValue( VoirEntreprisesMasqueesProperty ); }
         set { SetValue( VoirEntreprisesMasqueesProperty, value ); }
      }

      #endregion
      #region VoirUniquementEtalons (EntityValueProperty)

      /// <summary>
      /// Represents property mapping value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.VoirUniquementEtalons"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?> VoirUniquementEtalonsProperty = new EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?>( "VoirUniquementEtalons" );

      /// <summary>
      /// Gets or sets value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.VoirUniquementEtalons"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public bool? VoirUniquementEtalons
      {
         get { return GetValue( VoirUniquementEtalonsProperty ); }
         set { SetValue( VoirUniquementEtalonsProperty, value ); }
      }

      #endregion
      #region TypeDossierACharger (EntityValueProperty)

      /// <summary>
      /// Represents property mapping value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.TypeDossierACharger"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, TypeDossierChoixEntreprise> TypeDossierAChargerProperty = new EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, TypeDossierChoixEntreprise>( "TypeDossierACharger" );

      /// <summary>
      /// Gets or sets value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.TypeDossierACharger"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public TypeDossierChoixEntreprise TypeDossierACharger
      {
         get { return GetValue( TypeDossierAChargerProperty ); }
         set { SetValue( TypeDossierAChargerProperty, value ); }
      }

      #endregion
      #region ListeAExclure (EntityIListPrimitiveProperty)

      /// <summary>
      /// Represents list of liste propriétés <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.ListeAExclure"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityListPrimitiveProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, Guid> ListeAExclureProperty = new EntityListPrimitiveProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, Guid>( "ListeAExclure" );

      /// <summary>
      /// Gets or sets list <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.ListeAExclure"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public IList<Guid> ListeAExclure
      {
         get { return GetValue( ListeAExclureProperty ); }
         set { SetValue( ListeAExclureProperty, value ); }
      }

      #endregion
      #region FiltresASauvegarder (EntityValueProperty)

      /// <summary>
      /// Represents property mapping value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.FiltresASauvegarder"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?> FiltresASauvegarderProperty = new EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?>( "FiltresASauvegarder" );

      /// <summary>
      /// Gets or sets value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.FiltresASauvegarder"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public bool? FiltresASauvegarder
      {
         get { return GetValue( FiltresASauvegarderProperty ); }
         set { SetValue( FiltresASauvegarderProperty, value ); }
      }

      #endregion
      #region AfficherUniquementOriginal (EntityValueProperty)

      /// <summary>
      /// Represents property mapping value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.AfficherUniquementOriginal"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?> AfficherUniquementOriginalProperty = new EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?>( "AfficherUniquementOriginal" );

      /// <summary>
      /// Gets or sets value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.AfficherUniquementOriginal"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public bool? AfficherUniquementOriginal
      {
         get { return GetValue( AfficherUniquementOriginalProperty ); }
         set { SetValue( AfficherUniquementOriginalProperty, value ); }
      }

      #endregion
      #region AfficherUniquementCopie (EntityValueProperty)

      /// <summary>
      /// Represents property mapping value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.AfficherUniquementCopie"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?> AfficherUniquementCopieProperty = new EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?>( "AfficherUniquementCopie" );

      /// <summary>
      /// Gets or sets value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.AfficherUniquementCopie"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public bool? AfficherUniquementCopie
      {
         get { return GetValue( AfficherUniquementCopieProperty ); }
         set { SetValue( AfficherUniquementCopieProperty, value ); }
      }

      #endregion
      #region ExclureListeSociete (EntityValueProperty)

      /// <summary>
      /// Represents property mapping value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.ExclureListeSociete"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?> ExclureListeSocieteProperty = new EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?>( "ExclureListeSociete" );

      /// <summary>
      /// Gets or sets value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.ExclureListeSociete"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public bool? ExclureListeSociete
      {
         get { return GetValue( ExclureListeSocieteProperty ); }
         set { SetValue( ExclureListeSocieteProperty, value ); }
      }

      #endregion
      #region UniquementEntreprisesTenuesSurTortalia (EntityValueProperty)

      /// <summary>
      /// Represents property mapping value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.UniquementEntreprisesTenuesSurTortalia"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?> UniquementEntreprisesTenuesSurTortaliaProperty = new EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?>( "UniquementEntreprisesTenuesSurTortalia" );

      /// <summary>
      /// Gets or sets value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.UniquementEntreprisesTenuesSurTortalia"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public bool? UniquementEntreprisesTenuesSurTortalia
      {
         get { return GetValue( UniquementEntreprisesTenuesSurTortaliaProperty ); }
         set { SetValue( UniquementEntreprisesTenuesSurTortaliaProperty, value ); }
      }

      #endregion
      #region AfficherColonneVersion (EntityValueProperty)

      /// <summary>
      /// Represents property mapping value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.AfficherColonneVersion"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?> AfficherColonneVersionProperty = new EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?>( "AfficherColonneVersion" );

      /// <summary>
      /// Gets or sets value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.AfficherColonneVersion"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public bool? AfficherColonneVersion
      {
         get { return GetValue( AfficherColonneVersionProperty ); }
         set { SetValue( AfficherColonneVersionProperty, value ); }
      }

      #endregion
      #region AfficherCopieVersExcel (EntityValueProperty)

      /// <summary>
      /// Represents property mapping value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.AfficherCopieVersExcel"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?> AfficherCopieVersExcelProperty = new EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?>( "AfficherCopieVersExcel" );

      /// <summary>
      /// Gets or sets value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.AfficherCopieVersExcel"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public bool? AfficherCopieVersExcel
      {
         get { return GetValue( AfficherCopieVersExcelProperty ); }
         set { SetValue( AfficherCopieVersExcelProperty, value ); }
      }

      #endregion
      #region AutoriserSelectionExterne (EntityValueProperty)

      /// <summary>
      /// Represents property mapping value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.AutoriserSelectionExterne"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?> AutoriserSelectionExterneProperty = new EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?>( "AutoriserSelectionExterne" );

      /// <summary>
      /// Gets or sets value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.AutoriserSelectionExterne"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public bool? AutoriserSelectionExterne
      {
         get { return GetValue( AutoriserSelectionExterneProperty ); }
         set { SetValue( AutoriserSelectionExterneProperty, value ); }
      }

      #endregion
      #region GererPagination (EntityValueProperty)

      /// <summary>
      /// Represents property mapping value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.GererPagination"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?> GererPaginationProperty = new EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?>( "GererPagination" );

      /// <summary>
      /// Gets or sets value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.GererPagination"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public bool? GererPagination
      {
         get { return GetValue( GererPaginationProperty ); }
         set { SetValue( GererPaginationProperty, value ); }
      }

      #endregion
      #region UniquementDossiersPresents (EntityValueProperty)

      /// <summary>
      /// Represents property mapping value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.UniquementDossiersPresents"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?> UniquementDossiersPresentsProperty = new EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?>( "UniquementDossiersPresents" );

      /// <summary>
      /// Gets or sets value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.UniquementDossiersPresents"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public bool? UniquementDossiersPresents
      {
         get { return GetValue( UniquementDossiersPresentsProperty ); }
         set { SetValue( UniquementDossiersPresentsProperty, value ); }
      }

      #endregion
      #region OutrepasserGestionDroits (EntityValueProperty)

      /// <summary>
      /// Represents property mapping value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.OutrepasserGestionDroits"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?> OutrepasserGestionDroitsProperty = new EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?>( "OutrepasserGestionDroits" );

      /// <summary>
      /// Gets or sets value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.OutrepasserGestionDroits"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public bool? OutrepasserGestionDroits
      {
         get { return GetValue( OutrepasserGestionDroitsProperty ); }
         set { SetValue( OutrepasserGestionDroitsProperty, value ); }
      }

      #endregion
      #region UniquementDossierLieesAuCollaboratif (EntityValueProperty)

      /// <summary>
      /// Represents property mapping value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.UniquementDossierLieesAuCollaboratif"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?> UniquementDossierLieesAuCollaboratifProperty = new EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?>( "UniquementDossierLieesAuCollaboratif" );

      /// <summary>
      /// Gets or sets value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.UniquementDossierLieesAuCollaboratif"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public bool? UniquementDossierLieesAuCollaboratif
      {
         get { return GetValue( UniquementDossierLieesAuCollaboratifProperty ); }
         set { SetValue( UniquementDossierLieesAuCollaboratifProperty, value ); }
      }

      #endregion
      #region AfficherFiltreDossierLieesAuCollaboratif (EntityValueProperty)

      /// <summary>
      /// Represents property mapping value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.AfficherFiltreDossierLieesAuCollaboratif"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?> AfficherFiltreDossierLieesAuCollaboratifProperty = new EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?>( "AfficherFiltreDossierLieesAuCollaboratif" );

      /// <summary>
      /// Gets or sets value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.AfficherFiltreDossierLieesAuCollaboratif"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public bool? AfficherFiltreDossierLieesAuCollaboratif
      {
         get { return GetValue( AfficherFiltreDossierLieesAuCollaboratifProperty ); }
         set { SetValue( AfficherFiltreDossierLieesAuCollaboratifProperty, value ); }
      }

      #endregion
      #region VerrouillerFiltreEtalonEtCollaboratif (EntityValueProperty)

      /// <summary>
      /// Represents property mapping value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.VerrouillerFiltreEtalonEtCollaboratif"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?> VerrouillerFiltreEtalonEtCollaboratifProperty = new EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?>( "VerrouillerFiltreEtalonEtCollaboratif" );

      /// <summary>
      /// Gets or sets value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.VerrouillerFiltreEtalonEtCollaboratif"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public bool? VerrouillerFiltreEtalonEtCollaboratif
      {
         get { return GetValue( VerrouillerFiltreEtalonEtCollaboratifProperty ); }
         set { SetValue( VerrouillerFiltreEtalonEtCollaboratifProperty, value ); }
      }

      #endregion
      #region BloquerDossiersImmoWeb (EntityValueProperty)

      /// <summary>
      /// Represents property mapping value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.BloquerDossiersImmoWeb"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?> BloquerDossiersImmoWebProperty = new EntityValueProperty<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?>( "BloquerDossiersImmoWeb" );

      /// <summary>
      /// Gets or sets value of <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre.BloquerDossiersImmoWeb"/>.
      /// </summary>      
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public bool? BloquerDossiersImmoWeb
      {
         get { return GetValue( BloquerDossiersImmoWebProperty ); }
         set { SetValue( BloquerDossiersImmoWebProperty, value ); }
      }

      #endregion
      #region EntityViewBase

      static ChoixEntrepriseFiltreView() {
         ((ValuePropertyDescriptor<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, string>)CodeProperty).FilterChar = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ_+-";
      }

      #endregion
      #region Rights

      [DependOn(nameof(AfficherFiltreDossierLieesAuCollaboratif))]
      public RightType AfficherFiltreDossierCollaboratifRightType
      {
         get { return AfficherFiltreDossierLieesAuCollaboratif.GetValueOrDefault() ? FiltreEtalonEtCollaboratifRightType : RightTypeHelper.VisibilityToRightType(this.AfficherFiltreDossierLieesAuCollaboratif.GetValueOrDefault()); }
      }

      [DependOn(nameof(VerrouillerFiltreEtalonEtCollaboratif))]
      public RightType FiltreEtalonEtCollaboratifRightType
      {
         get { return VerrouillerFiltreEtalonEtCollaboratif.GetValueOrDefault() ? RightType.ReadOnly : RightType.Update; }
      }

      #endregion
   }
}
