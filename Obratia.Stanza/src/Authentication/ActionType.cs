using System;
using System.ComponentModel;

namespace Obratia.Stanza.Authentication;

/// <summary>
///     Stanza actions which can be restricted in User Roles
/// </summary>
[Flags]
public enum ActionType
{
    /// <summary>
    ///     Manage Users
    /// </summary>
    [Description("Manage Users")]
    ManageUsers = 1 << 0,

    /// <summary>
    ///     Manage Aliases
    /// </summary>
    [Description("Manage Aliases")]
    ManageAliases = 1 << 1,

    /// <summary>
    ///     Manage Roles
    /// </summary>
    [Description("Manage Roles")]
    ManageUserRoles = 1 << 2,

    /// <summary>
    ///     Create Projects
    /// </summary>
    [Description("Create Projects")]
    CreateProjects = 1 << 3,

    /// <summary>
    ///     Delete Projects
    /// </summary>
    [Description("Delete Projects")]
    DeleteProjects = 1 << 4,

    /// <summary>
    ///     Modify Project Settings
    /// </summary>
    [Description("Modify Project Settings")]
    ModifyProjectSettings = 1 << 5,

    /// <summary>
    ///     Speech-To-Text / Auto Text Sync
    /// </summary>
    [Description("Speech-To-Text / Auto Text Sync")]
    RunSttAtsOperations = 1 << 6,

    /// <summary>
    ///     Edit Captions
    /// </summary>
    [Description("Edit Captions")]
    EditCaptions = 1 << 7,

    /// <summary>
    ///     Export Operations
    /// </summary>
    [Description("Run Export Operations")]
    RunExportOperations = 1 << 8,

    /// <summary>
    ///     Download exports results
    /// </summary>
    [Description("Download Export Results")]
    DownloadExportResults = 1 << 9,

    /// <summary>
    ///     Manage Export Locations
    /// </summary>
    [Description("Manage Export Locations")]
    ManageExportLocations = 1 << 10,

    /// <summary>
    ///     Extract Captions
    /// </summary>
    [Description("Extract Captions")]
    ExtractCaptions = 1 << 11,

    /// <summary>
    ///     Manage Programs
    /// </summary>
    [Description("Manage Programs")]
    ManagePrograms = 1 << 12,

    /// <summary>
    ///     Manage Projects Backup
    /// </summary>
    [Description("Manage Projects Backup")]
    ManageProjectsBackup = 1 << 13,

    /// <summary>
    ///     Manage Load Balance Settings
    /// </summary>
    [Description("Manage Load Balance Settings")]
    ManageLoadBalanceSettings = 1 << 14,

    /// <summary>
    ///     Delete Export Results
    /// </summary>
    [Description("Delete Export Results")]
    DeleteExportResults = 1 << 15,

    /// <summary>
    ///     Manage Sessions
    /// </summary>
    [Description("Manage Sessions")]
    ManageSessions = 1 << 16,

    /// <summary>
    ///     Manage System settings
    /// </summary>
    [Description("Manage System settings")]
    ManageSystem = 1 << 17,
    
    /// <summary>
    ///     Manage Project Statuses
    /// </summary>
    [Description("Manage Project Statuses")]
    ManageProjectStatuses = 1 << 18,

    /// <summary>
    ///     Download application logs and config
    /// </summary>
    [Description("Download application logs and config")]
    DownloadApplicationLogsAndConfig = 1 << 19
}
