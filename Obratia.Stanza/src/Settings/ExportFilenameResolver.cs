/*
 * Builds an export file name from a user pattern by replacing fixed brace tokens with project,
 * program, media, time, user and operation values, then turning the result into a usable file
 * name. Resolve fills the token table, substitutes the tokens, and hands the text to
 * ToValidFileName.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Obratia.Stanza.LongRunningOperations.Operations;
using Obratia.Stanza.Persistence;

namespace Obratia.Stanza.Settings
{
    public static class ExportFilenameResolver
    {
        public static string Resolve(string? filenamePattern, Project project, string programName, string video, string userName, OperationType type)
        {
            // A null, empty or whitespace pattern falls back to the project name plus "_export",
            // and that name is returned without the dot and character replacement below.
            if (String.IsNullOrWhiteSpace(filenamePattern))
            {
                return project.Name+"_export";
            }
            
            // GetFileNameWithoutExtension returns null only for a null video, so "No_Video"
            // appears only then. An empty video path gives an empty token. DateTime uses local
            // time.
            var variables = new Dictionary<string, string>
            {
                {
                    "{ProjectName}",
                    project.Name
                },
                {
                    "{ProjectId}",
                    project.Id.ToString()
                },
                {
                    "{ProgramName}",
                    programName
                },
                {
                    "{MediaFileName}",
                    Path.GetFileNameWithoutExtension(video) ??
                    "No_Video"
                },
                {
                    "{DateTime}",
                    DateTime.Now.ToString("dd-MM-yyyy_HHmm")
                },
                {
                    "{UserName}",
                    userName
                },
                {
                    "{OperationType}",
                    type.ToString()
                }
            };
            var result = variables.Aggregate(filenamePattern, (current, patterVariable) => current.Replace(patterVariable.Key, patterVariable.Value));
            // Tokens are matched case-sensitively, and unknown tokens stay as written. For
            // example, "{ProjectName}/final" with project "Cut.1" becomes "Cut.1/final", then
            // "Cut_1/final", then "Cut_1_final".
            return ToValidFileName(result.Replace(".", "_"));
        }

        public static string ToValidFileName(string fileName)
        {
            // Replaces each character that the current platform rejects in file names with an
            // underscore, making one pass per invalid character.
            return Path.GetInvalidFileNameChars().Aggregate(fileName, (f, c) => f.Replace(c, '_'));
        }
    }
}
