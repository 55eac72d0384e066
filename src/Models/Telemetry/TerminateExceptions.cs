/*
 * Declares a flat set of public exception types. Each derives directly from Exception and adds no
 * fields or behaviour, so the type alone identifies which failure occurred. Every type offers the
 * same three constructors: a parameterless one that passes string.Empty as the message, one taking
 * a message, and one taking a message plus an inner exception. None inherits from another here, so
 * a catch clause for one never catches a different one. Callers wanting a group must catch
 * Exception or list each type.
 */
using System;

namespace Intel.DSA.CommonCore.Models.Telemetry
{
    /// <summary>
    /// Carries no data of its own. Catching this exact type is the only way to tell this condition
    /// apart, since its Message may be empty.
    /// </summary>
    public class DownloadCacheEmptyException : Exception
    {
        /// <summary>
        /// Passing string.Empty instead of null keeps Message empty. With null, the runtime would
        /// substitute its own generated sentence naming the type.
        /// </summary>
        public DownloadCacheEmptyException() : base(string.Empty)
        {
        }
        public DownloadCacheEmptyException(string message) : base(message)
        {
        }

        public DownloadCacheEmptyException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Although the name has no Exception suffix, the type derives from Exception and is thrown and
    /// caught like the other types here.
    /// </summary>
    public class UnknownOem : Exception
    {
        public UnknownOem() : base(string.Empty)
        {
        }
        public UnknownOem(string message) : base(message)
        {
        }

        /// <summary>
        /// The inner argument is stored as InnerException, so the original cause and its stack
        /// trace travel with this exception up the call chain.
        /// </summary>
        public UnknownOem(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Like UnknownOem, this name lacks the Exception suffix, yet it behaves as a plain Exception
    /// with no added members.
    /// </summary>
    public class DsaUnexpectedlyUpToDate : Exception
    {
        public DsaUnexpectedlyUpToDate() : base(string.Empty)
        {
        }
        /// <summary>
        /// A null message is accepted here and makes Message fall back to the runtime default text
        /// rather than an empty string.
        /// </summary>
        public DsaUnexpectedlyUpToDate(string message) : base(message)
        {
        }

        public DsaUnexpectedlyUpToDate(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// This type is unrelated to FailedToStartSelfUpdateProcess despite the similar name. Neither
    /// derives from the other, so each must be caught separately.
    /// </summary>
    public class FailedToStartSelfUpdateException : Exception
    {
        public FailedToStartSelfUpdateException() : base(string.Empty)
        {
        }
        public FailedToStartSelfUpdateException(string message) : base(message)
        {
        }

        public FailedToStartSelfUpdateException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// A sibling of FailedToStartSelfUpdateException that shares no base beyond Exception, so a
    /// handler for one does not see the other.
    /// </summary>
    public class FailedToStartSelfUpdateProcess : Exception
    {
        public FailedToStartSelfUpdateProcess() : base(string.Empty)
        {
        }
        public FailedToStartSelfUpdateProcess(string message) : base(message)
        {
        }

        public FailedToStartSelfUpdateProcess(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// No file path field exists on this type, so any path or location detail has to be written
    /// into the message text by whoever throws it.
    /// </summary>
    public class ServiceHelperFileNotFoundException : Exception
    {
        public ServiceHelperFileNotFoundException() : base(string.Empty)
        {
        }
        public ServiceHelperFileNotFoundException(string message) : base(message)
        {
        }

        public ServiceHelperFileNotFoundException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Distinct from ErrorPayloadUpdateException. Both have identical constructors, so only the
    /// declared type tells them apart in a catch clause or a log.
    /// </summary>
    public class InvalidPayloadUpdateException : Exception
    {
        public InvalidPayloadUpdateException() : base(string.Empty)
        {
        }
        public InvalidPayloadUpdateException(string message) : base(message)
        {
        }

        public InvalidPayloadUpdateException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Has the same three-constructor shape as its neighbours. With the parameterless form, Message
    /// is an empty string and InnerException is null.
    /// </summary>
    public class ErrorPayloadUpdateException : Exception
    {
        public ErrorPayloadUpdateException() : base(string.Empty)
        {
        }
        public ErrorPayloadUpdateException(string message) : base(message)
        {
        }

        public ErrorPayloadUpdateException(string message, Exception inner) : base(message, inner)
        {
        }
    }


    /// <summary>
    /// Begins a run of RulesEngine types that share no common base class. Catching all of them
    /// takes a clause for Exception or one clause per type.
    /// </summary>
    public class RulesEngineFallbackException : Exception
    {
        public RulesEngineFallbackException() : base(string.Empty)
        {
        }
        public RulesEngineFallbackException(string message) : base(message)
        {
        }

        /// <summary>
        /// Wrapping keeps the underlying failure in InnerException. Message here comes only from
        /// the caller and is not merged with the inner exception's message.
        /// </summary>
        public RulesEngineFallbackException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Holds no detail beyond Message and InnerException, so any context about the failure must be
    /// placed in the message string by the thrower.
    /// </summary>
    public class RulesEngineInitalizeException : Exception
    {
        public RulesEngineInitalizeException() : base(string.Empty)
        {
        }
        public RulesEngineInitalizeException(string message) : base(message)
        {
        }

        public RulesEngineInitalizeException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Adds nothing to Exception. Constructing it with no arguments yields an empty Message and a
    /// null InnerException.
    /// </summary>
    public class RulesEngineAfterDeviceScanException : Exception
    {
        public RulesEngineAfterDeviceScanException() : base(string.Empty)
        {
        }
        public RulesEngineAfterDeviceScanException(string message) : base(message)
        {
        }

        public RulesEngineAfterDeviceScanException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// The type name is the only data marking this failure apart, since the class defines no
    /// properties, codes or extra constructor parameters.
    /// </summary>
    public class RulesEngineDeviceAnyApplicableSoftwareOverrideException : Exception
    {
        public RulesEngineDeviceAnyApplicableSoftwareOverrideException() : base(string.Empty)
        {
        }
        public RulesEngineDeviceAnyApplicableSoftwareOverrideException(string message) : base(message)
        {
        }

        public RulesEngineDeviceAnyApplicableSoftwareOverrideException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// The parameterless constructor gives an empty Message. The other two store the caller's text
    /// as given, without prefixing or formatting it.
    /// </summary>
    public class RulesEngineCustomUpdateDeterminationException : Exception
    {
        public RulesEngineCustomUpdateDeterminationException() : base(string.Empty)
        {
        }
        public RulesEngineCustomUpdateDeterminationException(string message) : base(message)
        {
        }

        public RulesEngineCustomUpdateDeterminationException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Independent of RulesEngineGetNotificationsException. The two are siblings under Exception,
    /// not variants of one type.
    /// </summary>
    public class RulesEngineGetMessagesException : Exception
    {
        public RulesEngineGetMessagesException() : base(string.Empty)
        {
        }
        public RulesEngineGetMessagesException(string message) : base(message)
        {
        }

        public RulesEngineGetMessagesException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Shares no base with the messages type above, so code that must handle both needs two catch
    /// clauses or a catch of Exception.
    /// </summary>
    public class RulesEngineGetNotificationsException : Exception
    {
        public RulesEngineGetNotificationsException() : base(string.Empty)
        {
        }
        public RulesEngineGetNotificationsException(string message) : base(message)
        {
        }

        public RulesEngineGetNotificationsException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// A plain marker type whose behaviour is exactly that of Exception. Only its type name differs
    /// from the neighbouring RulesEngine types.
    /// </summary>
    public class RulesEngineAfterGetDeviceComponentsException : Exception
    {
        public RulesEngineAfterGetDeviceComponentsException() : base(string.Empty)
        {
        }
        public RulesEngineAfterGetDeviceComponentsException(string message) : base(message)
        {
        }

        public RulesEngineAfterGetDeviceComponentsException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    public class RulesEngineAfterFindMatchingDriverConfigurationException : Exception
    {
        public RulesEngineAfterFindMatchingDriverConfigurationException() : base(string.Empty)
        {
        }
        /// <summary>
        /// The message is kept verbatim. If it is null, Message reports the runtime's default text
        /// instead of an empty string.
        /// </summary>
        public RulesEngineAfterFindMatchingDriverConfigurationException(string message) : base(message)
        {
        }

        public RulesEngineAfterFindMatchingDriverConfigurationException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Like the other RulesEngine "After" types, this one derives straight from Exception, so
    /// catching one "After" type does not catch the rest.
    /// </summary>
    public class RulesEngineAfterGetMostRecentDriverException : Exception
    {
        public RulesEngineAfterGetMostRecentDriverException() : base(string.Empty)
        {
        }
        public RulesEngineAfterGetMostRecentDriverException(string message) : base(message)
        {
        }

        /// <summary>
        /// The inner exception may be null, in which case this behaves like the single-argument
        /// constructor.
        /// </summary>
        public RulesEngineAfterGetMostRecentDriverException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Carries no OEM or driver data, so any identifying values must be embedded in Message when it
    /// is thrown.
    /// </summary>
    public class RulesEngineNeedToGetOemCustomizedException : Exception
    {
        public RulesEngineNeedToGetOemCustomizedException() : base(string.Empty)
        {
        }
        public RulesEngineNeedToGetOemCustomizedException(string message) : base(message)
        {
        }

        public RulesEngineNeedToGetOemCustomizedException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Has the same shape as the other RulesEngine types: no members of its own and a string.Empty
    /// message by default.
    /// </summary>
    public class RulesEngineAfterIsDriverUpdateException : Exception
    {
        public RulesEngineAfterIsDriverUpdateException() : base(string.Empty)
        {
        }
        public RulesEngineAfterIsDriverUpdateException(string message) : base(message)
        {
        }

        public RulesEngineAfterIsDriverUpdateException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Separate from RulesEngineAfterDeviceComponentCreationException below. The two are unrelated
    /// except through Exception.
    /// </summary>
    public class RulesEngineAfterUpdateCreationException : Exception
    {
        public RulesEngineAfterUpdateCreationException() : base(string.Empty)
        {
        }
        public RulesEngineAfterUpdateCreationException(string message) : base(message)
        {
        }

        public RulesEngineAfterUpdateCreationException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Keeps the cause only through InnerException. No extra state links it to a particular update
    /// or device.
    /// </summary>
    public class RulesEngineAfterGetDriverUpdatesException : Exception
    {
        public RulesEngineAfterGetDriverUpdatesException() : base(string.Empty)
        {
        }
        public RulesEngineAfterGetDriverUpdatesException(string message) : base(message)
        {
        }

        public RulesEngineAfterGetDriverUpdatesException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Ends the RulesEngine run. As with the others, catching it by type is the only way to single
    /// out this failure.
    /// </summary>
    public class RulesEngineAfterDeviceComponentCreationException : Exception
    {
        public RulesEngineAfterDeviceComponentCreationException() : base(string.Empty)
        {
        }
        public RulesEngineAfterDeviceComponentCreationException(string message) : base(message)
        {
        }

        public RulesEngineAfterDeviceComponentCreationException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Starts the CreateOrVerify family. Each member derives only from Exception, so no single
    /// catch clause short of Exception covers the whole family.
    /// </summary>
    public class CreateOrVerifyDsaDirectoriesAndFilesFailedException : Exception
    {
        public CreateOrVerifyDsaDirectoriesAndFilesFailedException() : base(string.Empty)
        {
        }
        public CreateOrVerifyDsaDirectoriesAndFilesFailedException(string message) : base(message)
        {
        }

        public CreateOrVerifyDsaDirectoriesAndFilesFailedException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Separate from CreateOrVerifyMissingTempDirectoryException, and the two are not related by
    /// inheritance.
    /// </summary>
    public class CreateOrVerifyMissingDirectoryException : Exception
    {
        public CreateOrVerifyMissingDirectoryException() : base(string.Empty)
        {
        }
        public CreateOrVerifyMissingDirectoryException(string message) : base(message)
        {
        }

        public CreateOrVerifyMissingDirectoryException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// A handler written for the missing-directory type above does not receive this one, because
    /// they are sibling types.
    /// </summary>
    public class CreateOrVerifyMissingTempDirectoryException : Exception
    {
        public CreateOrVerifyMissingTempDirectoryException() : base(string.Empty)
        {
        }
        public CreateOrVerifyMissingTempDirectoryException(string message) : base(message)
        {
        }

        public CreateOrVerifyMissingTempDirectoryException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Distinct from CreateOrVerifyConfirmSafeDirectoryException. The type chosen by the thrower
    /// decides which catch clause runs.
    /// </summary>
    public class CreateOrVerifyUnsafeDirectoryException : Exception
    {
        public CreateOrVerifyUnsafeDirectoryException() : base(string.Empty)
        {
        }
        public CreateOrVerifyUnsafeDirectoryException(string message) : base(message)
        {
        }

        public CreateOrVerifyUnsafeDirectoryException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Holds no directory path, so any path that helps diagnosis must travel inside the message
    /// string.
    /// </summary>
    public class CreateOrVerifyConfirmSafeDirectoryException : Exception
    {
        public CreateOrVerifyConfirmSafeDirectoryException() : base(string.Empty)
        {
        }
        public CreateOrVerifyConfirmSafeDirectoryException(string message) : base(message)
        {
        }

        public CreateOrVerifyConfirmSafeDirectoryException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Wraps the underlying cause via the three-argument form, keeping the original exception in
    /// InnerException for logging.
    /// </summary>
    public class CreateOrVerifyCreateDirectoryFailedException : Exception
    {
        public CreateOrVerifyCreateDirectoryFailedException() : base(string.Empty)
        {
        }
        public CreateOrVerifyCreateDirectoryFailedException(string message) : base(message)
        {
        }

        public CreateOrVerifyCreateDirectoryFailedException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Has no properties beyond those inherited from Exception, and its default constructor yields
    /// an empty Message.
    /// </summary>
    public class CreateOrVerifyUnsafeTreeException : Exception
    {
        public CreateOrVerifyUnsafeTreeException() : base(string.Empty)
        {
        }
        public CreateOrVerifyUnsafeTreeException(string message) : base(message)
        {
        }

        public CreateOrVerifyUnsafeTreeException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Unrelated by inheritance to the SafeDelete types further down despite the shared wording in
    /// its name.
    /// </summary>
    public class CreateOrVerifySafeDeleteException : Exception
    {
        public CreateOrVerifySafeDeleteException() : base(string.Empty)
        {
        }
        public CreateOrVerifySafeDeleteException(string message) : base(message)
        {
        }

        public CreateOrVerifySafeDeleteException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Stores no length or limit values, so any numbers must be written into the message text by
    /// the thrower.
    /// </summary>
    public class CreateOrVerifyInvalidPathLengthException : Exception
    {
        public CreateOrVerifyInvalidPathLengthException() : base(string.Empty)
        {
        }
        public CreateOrVerifyInvalidPathLengthException(string message) : base(message)
        {
        }

        public CreateOrVerifyInvalidPathLengthException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Pairs naturally with an inner exception. Without one, InnerException is null and only
    /// Message describes the failure.
    /// </summary>
    public class CreateOrVerifyCreateFuncFailedException : Exception
    {
        public CreateOrVerifyCreateFuncFailedException() : base(string.Empty)
        {
        }
        public CreateOrVerifyCreateFuncFailedException(string message) : base(message)
        {
        }

        public CreateOrVerifyCreateFuncFailedException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Starts the SafeDelete group. The file and directory variants below are separate types with
    /// no shared base.
    /// </summary>
    public class SafeDeleteInvalidFileHandleException : Exception
    {
        public SafeDeleteInvalidFileHandleException() : base(string.Empty)
        {
        }
        public SafeDeleteInvalidFileHandleException(string message) : base(message)
        {
        }

        public SafeDeleteInvalidFileHandleException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// A sibling of SafeDeleteUnsafeDirectoryException, so catching one does not catch the other.
    /// </summary>
    public class SafeDeleteUnsafeFileException : Exception
    {
        public SafeDeleteUnsafeFileException() : base(string.Empty)
        {
        }
        public SafeDeleteUnsafeFileException(string message) : base(message)
        {
        }

        public SafeDeleteUnsafeFileException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Mirrors SafeDeleteInvalidFileHandleException for directories. The two can be caught together
    /// only through Exception.
    /// </summary>
    public class SafeDeleteInvalidDirectoryHandleException : Exception
    {
        public SafeDeleteInvalidDirectoryHandleException() : base(string.Empty)
        {
        }
        public SafeDeleteInvalidDirectoryHandleException(string message) : base(message)
        {
        }

        public SafeDeleteInvalidDirectoryHandleException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Holds no handle or path, leaving Message as the only place for that context.
    /// </summary>
    public class SafeDeleteUnsafeDirectoryException : Exception
    {
        public SafeDeleteUnsafeDirectoryException() : base(string.Empty)
        {
        }
        public SafeDeleteUnsafeDirectoryException(string message) : base(message)
        {
        }

        public SafeDeleteUnsafeDirectoryException(string message, Exception inner) : base(message, inner)
        {
        }
    }
    /// <summary>
    /// Starts the VerifyDirectory group, whose three types share no common base class.
    /// </summary>
    public class VerifyDirectoryUnsafeDirectoryException : Exception
    {
        public VerifyDirectoryUnsafeDirectoryException() : base(string.Empty)
        {
        }
        public VerifyDirectoryUnsafeDirectoryException(string message) : base(message)
        {
        }

        public VerifyDirectoryUnsafeDirectoryException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Has the same constructors as its siblings. The message-plus-inner form preserves the
    /// underlying failure for later inspection.
    /// </summary>
    public class VerifyDirectoryCheckPermFuncFailedException : Exception
    {
        public VerifyDirectoryCheckPermFuncFailedException() : base(string.Empty)
        {
        }
        public VerifyDirectoryCheckPermFuncFailedException(string message) : base(message)
        {
        }

        public VerifyDirectoryCheckPermFuncFailedException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Distinct from CreateOrVerifyMissingDirectoryException even though the two describe a similar
    /// condition in name.
    /// </summary>
    public class VerifyDirectoryMissingDirectoryException : Exception
    {
        public VerifyDirectoryMissingDirectoryException() : base(string.Empty)
        {
        }
        public VerifyDirectoryMissingDirectoryException(string message) : base(message)
        {
        }

        public VerifyDirectoryMissingDirectoryException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Starts the install-history types. Each is a separate Exception subclass, so callers
    /// distinguish them by type, not by Message.
    /// </summary>
    public class PreviouslyInstalledDeterminationFailedException : Exception
    {
        public PreviouslyInstalledDeterminationFailedException() : base(string.Empty)
        {
        }
        public PreviouslyInstalledDeterminationFailedException(string message) : base(message)
        {
        }

        public PreviouslyInstalledDeterminationFailedException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Has no member holding the entry itself, so details about the entry must be conveyed through
    /// the message.
    /// </summary>
    public class AddInstallHistoryEntryFailedException : Exception
    {
        public AddInstallHistoryEntryFailedException() : base(string.Empty)
        {
        }
        public AddInstallHistoryEntryFailedException(string message) : base(message)
        {
        }

        public AddInstallHistoryEntryFailedException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// The counterpart of AddInstallHistoryEntryFailedException, with no inheritance relationship
    /// between the two.
    /// </summary>
    public class RemoveInstallHistoryEntryFailedException : Exception
    {
        public RemoveInstallHistoryEntryFailedException() : base(string.Empty)
        {
        }
        public RemoveInstallHistoryEntryFailedException(string message) : base(message)
        {
        }

        public RemoveInstallHistoryEntryFailedException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Wrapping an IO or parse error as the inner exception keeps the root cause visible through
    /// InnerException.
    /// </summary>
    public class GetInstallHistoryFromFileFailedException : Exception
    {
        public GetInstallHistoryFromFileFailedException() : base(string.Empty)
        {
        }
        public GetInstallHistoryFromFileFailedException(string message) : base(message)
        {
        }

        public GetInstallHistoryFromFileFailedException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// One of several SaveInstallHistory types. Each derives directly from Exception, so they
    /// cannot be caught as a group by a shared base.
    /// </summary>
    public class SaveInstallHistoryDirectoryNotSafeException : Exception
    {
        public SaveInstallHistoryDirectoryNotSafeException() : base(string.Empty)
        {
        }
        public SaveInstallHistoryDirectoryNotSafeException(string message) : base(message)
        {
        }

        public SaveInstallHistoryDirectoryNotSafeException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// The default constructor yields an empty Message, so logs of this type may show only the type
    /// name.
    /// </summary>
    public class SaveInstallHistoryCreateVerifyDirectoryFailedException : Exception
    {
        public SaveInstallHistoryCreateVerifyDirectoryFailedException() : base(string.Empty)
        {
        }
        public SaveInstallHistoryCreateVerifyDirectoryFailedException(string message) : base(message)
        {
        }

        public SaveInstallHistoryCreateVerifyDirectoryFailedException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Separate from InstallHistoryFileNotSafeException below, even though the names overlap.
    /// </summary>
    public class SaveInstallHistoryFileNotSafeException : Exception
    {
        public SaveInstallHistoryFileNotSafeException() : base(string.Empty)
        {
        }
        public SaveInstallHistoryFileNotSafeException(string message) : base(message)
        {
        }

        public SaveInstallHistoryFileNotSafeException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Has the same shape as its neighbours and adds no fields for the file path or the failed
    /// operation.
    /// </summary>
    public class SaveInstallHistoryToFileFailedException : Exception
    {
        public SaveInstallHistoryToFileFailedException() : base(string.Empty)
        {
        }
        public SaveInstallHistoryToFileFailedException(string message) : base(message)
        {
        }

        public SaveInstallHistoryToFileFailedException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Carries no status text or parse position, so the thrower must place these in Message if they
    /// are needed.
    /// </summary>
    public class RefreshEntriesStatusParseFailedException : Exception
    {
        public RefreshEntriesStatusParseFailedException() : base(string.Empty)
        {
        }
        public RefreshEntriesStatusParseFailedException(string message) : base(message)
        {
        }

        public RefreshEntriesStatusParseFailedException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Independent of SaveInstallHistoryFileNotSafeException. Both must be named if a caller wants
    /// to handle both.
    /// </summary>
    public class InstallHistoryFileNotSafeException : Exception
    {
        public InstallHistoryFileNotSafeException() : base(string.Empty)
        {
        }
        public InstallHistoryFileNotSafeException(string message) : base(message)
        {
        }

        public InstallHistoryFileNotSafeException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Its inner-exception constructor lets an underlying read failure stay attached as
    /// InnerException.
    /// </summary>
    public class GetInstallHistoryEntriesFailedException : Exception
    {
        public GetInstallHistoryEntriesFailedException() : base(string.Empty)
        {
        }
        public GetInstallHistoryEntriesFailedException(string message) : base(message)
        {
        }

        public GetInstallHistoryEntriesFailedException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Index and size problems are reported by different types, letting callers react to each
    /// without parsing Message.
    /// </summary>
    public class GetInstallHistoryPageInvalidIndexException : Exception
    {
        public GetInstallHistoryPageInvalidIndexException() : base(string.Empty)
        {
        }
        public GetInstallHistoryPageInvalidIndexException(string message) : base(message)
        {
        }

        public GetInstallHistoryPageInvalidIndexException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Holds no size value, so any requested size must be written into the message text.
    /// </summary>
    public class GetInstallHistoryPageInvalidSizeException : Exception
    {
        public GetInstallHistoryPageInvalidSizeException() : base(string.Empty)
        {
        }
        public GetInstallHistoryPageInvalidSizeException(string message) : base(message)
        {
        }

        public GetInstallHistoryPageInvalidSizeException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Not derived from the standard IndexOutOfRangeException, so a catch for that framework type
    /// does not catch this one.
    /// </summary>
    public class GetInstallHistoryIndexOutOfRangeException : Exception
    {
        public GetInstallHistoryIndexOutOfRangeException() : base(string.Empty)
        {
        }
        public GetInstallHistoryIndexOutOfRangeException(string message) : base(message)
        {
        }

        public GetInstallHistoryIndexOutOfRangeException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// A general page failure that can wrap a more specific cause through its inner-exception
    /// constructor.
    /// </summary>
    public class GetInstallHistoryPageFailedException : Exception
    {
        public GetInstallHistoryPageFailedException() : base(string.Empty)
        {
        }
        public GetInstallHistoryPageFailedException(string message) : base(message)
        {
        }

        public GetInstallHistoryPageFailedException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Despite lacking the Exception suffix, it derives from Exception and is thrown and caught
    /// like the rest.
    /// </summary>
    public class InstallHistoryOutOfOrder : Exception
    {
        public InstallHistoryOutOfOrder() : base(string.Empty)
        {
        }
        public InstallHistoryOutOfOrder(string message) : base(message)
        {
        }

        public InstallHistoryOutOfOrder(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Unrelated by type to InstallHistoryOutOfOrder, so handling one does not handle the other.
    /// </summary>
    public class FixInstallHistoryOrderFailedException : Exception
    {
        public FixInstallHistoryOrderFailedException() : base(string.Empty)
        {
        }
        public FixInstallHistoryOrderFailedException(string message) : base(message)
        {
        }

        public FixInstallHistoryOrderFailedException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Stores no date string or culture, so that context has to go into Message.
    /// </summary>
    public class LocalizedReleaseDateParseFailedException : Exception
    {
        public LocalizedReleaseDateParseFailedException() : base(string.Empty)
        {
        }
        public LocalizedReleaseDateParseFailedException(string message) : base(message)
        {
        }

        public LocalizedReleaseDateParseFailedException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Has the same three constructors as its siblings, with an empty Message by default and no
    /// extra state.
    /// </summary>
    public class GetLocalizedLinkFailedException : Exception
    {
        public GetLocalizedLinkFailedException() : base(string.Empty)
        {
        }
        public GetLocalizedLinkFailedException(string message) : base(message)
        {
        }

        public GetLocalizedLinkFailedException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// A plain Exception subclass, not an ArgumentNullException or NullReferenceException, so
    /// catches for those framework types skip it.
    /// </summary>
    public class GetProductsAndDownloadsResultsNullException : Exception
    {
        public GetProductsAndDownloadsResultsNullException() : base(string.Empty)
        {
        }
        public GetProductsAndDownloadsResultsNullException(string message) : base(message)
        {
        }

        public GetProductsAndDownloadsResultsNullException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// No component identifier is kept on the exception. Only Message can record which entry failed
    /// to match.
    /// </summary>
    public class InstallHistoryNoMatchingComponentException : Exception
    {
        public InstallHistoryNoMatchingComponentException() : base(string.Empty)
        {
        }
        public InstallHistoryNoMatchingComponentException(string message) : base(message)
        {
        }

        public InstallHistoryNoMatchingComponentException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Holds neither of the mismatched ids, so the thrower must write both into the message if they
    /// are needed.
    /// </summary>
    public class UpdatePendingInstallsIdMismatchException : Exception
    {
        public UpdatePendingInstallsIdMismatchException() : base(string.Empty)
        {
        }
        public UpdatePendingInstallsIdMismatchException(string message) : base(message)
        {
        }

        public UpdatePendingInstallsIdMismatchException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Separate from WaitForChildProcessExitTimeoutException. Neither derives from the other, nor
    /// from TimeoutException.
    /// </summary>
    public class WaitForProcessExitTimeoutException : Exception
    {
        public WaitForProcessExitTimeoutException() : base(string.Empty)
        {
        }
        public WaitForProcessExitTimeoutException(string message) : base(message)
        {
        }

        public WaitForProcessExitTimeoutException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Because it is not a TimeoutException, generic timeout handlers do not catch it.
    /// </summary>
    public class WaitForChildProcessExitTimeoutException : Exception
    {
        public WaitForChildProcessExitTimeoutException() : base(string.Empty)
        {
        }
        public WaitForChildProcessExitTimeoutException(string message) : base(message)
        {
        }

        public WaitForChildProcessExitTimeoutException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Distinct from the timeout types above, so a handler for a timeout does not receive a kill
    /// failure.
    /// </summary>
    public class WaitForProcessExitFailedToKillException : Exception
    {
        public WaitForProcessExitFailedToKillException() : base(string.Empty)
        {
        }
        public WaitForProcessExitFailedToKillException(string message) : base(message)
        {
        }

        public WaitForProcessExitFailedToKillException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// The child-process counterpart of WaitForProcessExitFailedToKillException, joined to it only
    /// through Exception.
    /// </summary>
    public class WaitForChildProcessExitFailedToKillException : Exception
    {
        public WaitForChildProcessExitFailedToKillException() : base(string.Empty)
        {
        }
        public WaitForChildProcessExitFailedToKillException(string message) : base(message)
        {
        }

        public WaitForChildProcessExitFailedToKillException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Like every type in this namespace, it adds no members and its default constructor leaves
    /// Message empty.
    /// </summary>
    public class OnStartDotNetFrameworkNotInstalledException : Exception
    {
        public OnStartDotNetFrameworkNotInstalledException() : base(string.Empty)
        {
        }
        public OnStartDotNetFrameworkNotInstalledException(string message) : base(message)
        {
        }

        public OnStartDotNetFrameworkNotInstalledException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
