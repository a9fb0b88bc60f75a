namespace Lanlavik.Deployment
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    using Lanlavik.Data;
    using Lanlavik.Data.Deployment;
    using Lanlavik.Data.Package;
    using Lanlavik.Progiciel.Deployment;

    /// <summary>
    /// Provides helper methods related to deployment, to easily convert objects back and forth.
    /// </summary>
    internal static class DeploymentConverterHelper
    {
        /// <summary>
        /// Merges the <see cref="SimpleBusinessResult{TnewType}"/> into the
        /// destination <see cref="BusinessResult{T}"/>
        /// </summary>
        /// <typeparam name="T">Generic type of the destination <see cref="BusinessResult{T}"/></typeparam>
        /// <typeparam name="TT">Generic type of the source <see cref="SimpleBusinessResult{TnewType}"/></typeparam>
        /// <param name="br">Destination <see cref="BusinessResult"/> to merge into.</param>
        /// <param name="simpleBr">Simple <see cref="SimpleBusinessResult"/> to merge into destination <see cref="BusinessResult"/>.</param>
        internal static void MergeSimpleBusinessResult<T, TT>(this BusinessResult<T> br, SimpleBusinessResult<TT> simpleBr)
        {
            // Only the destination is checked for null; a null simpleBr throws when IsSuccess is
            // read.
            Requires.NotNull(br, "br");
            // A successful source adds nothing, and an existing error on the destination is never
            // cleared, so several merges accumulate errors.
            if (!simpleBr.IsSuccess)
            {
                br.AddError(simpleBr.ErrorId, simpleBr.ErrorMessage);
            }
        }

        /// <summary>
        /// Merges the <see cref="SimpleBusinessResult"/> into the
        /// destination <see cref="BusinessResult"/>
        /// </summary>
        /// <param name="br">Destination <see cref="BusinessResult"/> to merge into.</param>
        /// <param name="simpleBr">Simple <see cref="SimpleBusinessResult"/> to merge into destination <see cref="BusinessResult"/>.</param>
        internal static void MergeSimpleBusinessResult(this BusinessResult br, SimpleBusinessResult simpleBr)
        {
            Requires.NotNull(br, "br");
            // A successful source leaves the destination untouched; only a failure copies its id
            // and message across.
            if (!simpleBr.IsSuccess)
            {
                br.AddError(simpleBr.ErrorId, simpleBr.ErrorMessage);
            }
        }

        /// <summary>
        /// Converts a V1 deployment description to the <see cref="SetupDescriptionInfo"/> type
        /// </summary>
        /// <param name="setupDescription">V1 description of the setup to convert.</param>
        /// <returns>A new <see cref="SetupDescriptionInfo"/> object corresponding to the provided V1 description.</returns>
        internal static SetupDescriptionInfo GetSetupDescriptionInfo(this SetupDescriptionV1 setupDescription)
        {
            // The file location is taken from the V1 description first, so every branch below that
            // keeps this result keeps it.
            SetupDescriptionInfo result = new SetupDescriptionInfo()
            {
                FileLocationInfo = GetSetupFileLocation(setupDescription),
            };

            // A non-empty Id means a real setup, which is mapped in full; an empty Id is treated
            // as a grouping of packages.
            if (!setupDescription.Id.IsEqual(Guid.Empty))
            {
                result.Description = GetInternalSetupDescription(setupDescription);
            }
            else if (setupDescription.PackageDataType == 3 || setupDescription.PackageDataType == 1)
            {
                // With no child packages the result keeps only the file location and no
                // Description, so callers must allow a null Description.
                if (setupDescription.PackagesDescriptions.Any())
                {
                    // This replaces the earlier result, so the parsed file location is dropped in
                    // favour of an empty file-system address.
                    result = new SetupDescriptionInfo()
                    {
                        Description = new SetupDescription()
                        {
                            ApplicationName = setupDescription.ApplictionName ?? "",
                            Id = setupDescription.Id,
                            FullSetup = false,
                            OSVersions = new Collection<string>(),
                            Platform = Platform.OSPlatformEnum.NotSpecified,
                            PackageDataType = (SetupPackageType)setupDescription.PackageDataType,
                            Version = setupDescription.Version,
                            IsGenerated = setupDescription.IsGenerated,
                        },
                        FileLocationInfo = new SetupFileLocation()
                        {
                            Address = string.Empty,
                            Protocol = FileTransferProtocol.File,
                        },
                    };
                    // Duplicate keys in Properties make Add throw, as they would in any
                    // dictionary.
                    if (setupDescription.Properties != null)
                    {
                        // Populate the new string-based properties
                        foreach (KeyValuePair<string, string> property in setupDescription.Properties)
                        {
                            result.Description.Properties.Add(property.Key, property.Value);
                        }
                    }

                    foreach (var sd in setupDescription.PackagesDescriptions)
                    {
                        // Children are converted recursively, so each child again takes the Id or
                        // package-type branch on its own.
                        result.PackagesDescriptions.Add(GetSetupDescriptionInfo(sd));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Converts the setup description (V1) into its <see cref="SetupFileLocation"/>.
        /// </summary>
        /// <param name="setupDescription">Setup description to convert.</param>
        /// <returns>A new <see cref="SetupFileLocation"/> having the informations extracted from the description.</returns>
        internal static SetupFileLocation GetSetupFileLocation(this SetupDescriptionV1 setupDescription)
        {
            SetupFileLocation result = null;
            string locationString = setupDescription.FileLocationServiceDeployment;
            result = GetFileLocationFromString(locationString);

            return result;
        }

        /// <summary>
        /// Converts the provided string to the corresponding <see cref="SetupFileLocation"/> value.
        /// </summary>
        /// <param name="fileLocationInfo">Informations to convert.</param>
        /// <returns>The converted <see cref="SetupFileLocation"/>, null if the string was null.</returns>
        internal static SetupFileLocation GetFileLocationFromString(string fileLocationInfo)
        {
            if (fileLocationInfo != null)
            {
                // The text is split at the first colon, so "FileSystem:C:\x" gives the protocol
                // "FileSystem" and the address "C:\x". With no colon the index is -1 and Substring
                // throws.
                int protocolSepatorIndex = fileLocationInfo.IndexOf(':');
                string protocolString = fileLocationInfo.Substring(0, protocolSepatorIndex);
                // Parsing ignores case; a name that is not a FileTransferProtocol member makes
                // Enum.Parse throw.
                FileTransferProtocol protocol = (FileTransferProtocol)Enum.Parse(typeof(FileTransferProtocol), protocolString, true);
                string address = fileLocationInfo.Substring(protocolSepatorIndex + 1);
                return new SetupFileLocation()
                {
                    Address = address,
                    Protocol = protocol,
                };
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Converts an <see cref="SetupDescriptionV1"/> value to its corresponding <see cref="SetupDescription"/> value.
        /// </summary>
        /// <param name="description">Description to convert.</param>
        /// <returns>A new <see cref="SetupDescription"/> representing the provided <see cref="SetupDescriptionV1"/>.</returns>
        internal static SetupDescription GetInternalSetupDescription(this SetupDescriptionV1 description)
        {
            // Null in gives null out, which lets recursive calls pass through null children.
            if (description == null)
            {
                return null;
            }

            SetupDescription result = new SetupDescription()
            {
                ApplicationName = description.ApplictionName,
                FullSetup = description.FullSetup,
                Id = description.Id,
                Information = description.Information,
                Title = description.Title,
                PackageDataType = (SetupPackageType)description.PackageDataType,
                Platform = (Platform.OSPlatformEnum)description.Platform,
                UpdateType = (SetupUpdateLevel)description.UpdateType,
                ValidityMaxDate = description.ValidityMaxDate,
                ValidityMinDate = description.ValidityMinDate,
                Version = description.Version,
                VersionMax = description.VersionMax,
                VersionMin = description.VersionMin,
                IsGenerated = description.IsGenerated,
            };

            // OSVersions and PackagesDescriptions are enumerated without null checks, so both must
            // be present on the input.
            foreach (string osVersion in description.OSVersions)
            {
                result.OSVersions.Add(osVersion);
            }

            foreach (SetupDescriptionV1 setupDescription in description.PackagesDescriptions)
            {
                result.PackagesDescriptions.Add(GetInternalSetupDescription(setupDescription));
            }

            // Properties is checked with IsNotNullOrEmpty here, unlike the unguarded collections
            // above.
            if (description.Properties.IsNotNullOrEmpty())
            {
                // Populate the new string-based properties
                foreach (KeyValuePair<string, string> property in description.Properties)
                {
                    result.Properties.Add(property.Key, property.Value);
                }
            }

            return result;
        }

        /// <summary>
        /// Converts an <see cref="SetupDescription"/> value to its corresponding <see cref="SetupDescriptionV1"/> value.
        /// </summary>
        /// <param name="description">Description to convert.</param>
        /// <returns>A new <see cref="SetupDescriptionV1"/> representing the provided <see cref="SetupDescription"/>.</returns>
        internal static SetupDescriptionV1 GetSetupDescription(this SetupDescription description)
        {
            if (description == null)
            {
                return null;
            }

            // Id.Value throws when Id is null, so a description without an Id cannot be converted.
            // ApplicationName is copied into the V1 object's ApplictionName.
            SetupDescriptionV1 result = new SetupDescriptionV1()
            {
                ApplictionName = description.ApplicationName,
                FullSetup = description.FullSetup,
                Id = description.Id.Value,
                Information = description.Information,
                Title = description.Title,
                PackageDataType = (int)description.PackageDataType,
                Platform = (int)description.Platform,
                UpdateType = (int)description.UpdateType,
                ValidityMaxDate = description.ValidityMaxDate,
                ValidityMinDate = description.ValidityMinDate,
                Version = description.Version,
                VersionMax = description.VersionMax,
                VersionMin = description.VersionMin,
                IsGenerated = description.IsGenerated,
            };

            foreach (string osVersion in description.OSVersions)
            {
                result.OSVersions.Add(osVersion);
            }
            // Populate the new string-based properties
            if (description.Properties.IsNotNullOrEmpty())
            {
                foreach (KeyValuePair<string, string> property in description.Properties)
                {
                    result.Properties.Add(property.Key, property.Value);
                }
            }
            // Unlike OSVersions above, child packages may be null and are then skipped.
            if (description.PackagesDescriptions != null)
            {
                foreach (SetupDescription setupDescription in description.PackagesDescriptions)
                {
                    result.PackagesDescriptions.Add(GetSetupDescription(setupDescription));
                }
            }

            return result;
        }

        /// <summary>
        /// Translates an <see cref="DeploymentProviderInfos"/> value to its new V1 representation.
        /// </summary>
        /// <param name="infos">Values to translate.</param>
        /// <returns>A V1 object containing the same values as the provided one.</returns>
        internal static DeploymentProviderInfosV1 GetExternalDeploymentProviderInfos(this Lanlavik.Data.Deployment.DeploymentProviderInfos infos)
        {
            // Null in gives null out; ApplicationInfos, SetupInfos and OSMachine are dereferenced
            // without checks below.
            if (infos == null)
            {
                return null;
            }

            DeploymentProviderInfosV1 result = new DeploymentProviderInfosV1()
            {
                ApplicationInfos = new ApplicationDescriptionV1(infos.ApplicationInfos.ApplicationName, infos.ApplicationInfos.ApplicationPath)
                {
                    Version = infos.ApplicationInfos.Version,
                    SetupApplicationName = infos.ApplicationInfos.SetupApplicationName,
                    PatchApplicationName = infos.ApplicationInfos.PatchApplicationName,
                    CurrentBaseVersion = infos.ApplicationInfos.CurrentBaseVersion,
                    SetupCulture = infos.ApplicationInfos.SetupCulture,
                    IsHosted = infos.ApplicationInfos.IsHosted,
                },
            };

            // The constructor arguments are positional, so their order must match the SetupInfosV1
            // constructor exactly.
            result.SetupInfos = new SetupInfosV1(
                infos.SetupInfos.ClientLayer,
                infos.SetupInfos.ServiceLayer,
                infos.SetupInfos.DatabaseLayer,
                infos.SetupInfos.ClientLayerRevision,
                infos.SetupInfos.ServiceLayerRevision,
                infos.SetupInfos.ClientLastCompatibilityBreakingServicesRevision,
                infos.SetupInfos.ServiceLastCompatibilityBreakingServicesRevision,
                infos.SetupInfos.ServerServicesRevision,
                infos.SetupInfos.ServerLastCompatibilityBreakingServicesRevision,
                infos.SetupInfos.ModeleId,
                new OSInformationV1()
                {
                    NumVersion = infos.SetupInfos.OSMachine.NumVersion,
                    Platform = (int)infos.SetupInfos.OSMachine.Platform,
                    ServicePack = infos.SetupInfos.OSMachine.ServicePack,
                    IsServerOS = infos.SetupInfos.OSMachine.IsServerOS,
                },
                infos.SetupInfos.LocalConnectionTest,
                infos.SetupInfos.IsUsingRemoteServices);

            if (infos.SetupInfos.LinkedApplications.IsNotNullOrEmpty())
            {
                foreach (KeyValuePair<string, string> application in infos.SetupInfos.LinkedApplications)
                {
                    result.SetupInfos.LinkedApplications.Add(application.Key, application.Value);
                }
            }

            if (infos.SetupInfos.LinkedApplicationsInfos.IsNotNullOrEmpty())
            {
                foreach (Lanlavik.Data.Deployment.DeploymentProviderInfos linkedApplicationDeploymentInfos in infos.SetupInfos.LinkedApplicationsInfos)
                {
                    // Linked application infos are converted recursively with the same rules as
                    // the top level.
                    result.SetupInfos.LinkedApplicationsInfos.Add(GetExternalDeploymentProviderInfos(linkedApplicationDeploymentInfos));
                }
            }

            return result;
        }
    }
}
