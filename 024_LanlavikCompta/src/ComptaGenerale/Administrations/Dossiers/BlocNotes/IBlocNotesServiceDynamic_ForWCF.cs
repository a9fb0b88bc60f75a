namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.BlocNotes
{
    /// <summary>IBlocNotesService</summary>
    [global::System.ServiceModel.ServiceContractAttribute(Name="IBlocNotesService")]
    [global::Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IBlocNotesServiceDynamic_ForWCF
    {

        /// <summary>ChargerNotes</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.BlocNotes.NoteDeTravail>> ChargerNotes(System.Guid dossierId);
        /// <summary>NombreNotesActives</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<int> NombreNotesActives(System.Guid dossierId);
        /// <summary>CreerNote</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<System.Guid> CreerNote(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.BlocNotes.NoteDeTravail note);
        /// <summary>ModifierNote</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.BlocNotes.NoteDeTravail> ModifierNote(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.BlocNotes.NoteDeTravail note);
        /// <summary>SupprimerNote</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult SupprimerNote(global::System.Guid dossierId, System.Guid id);
    }
}
