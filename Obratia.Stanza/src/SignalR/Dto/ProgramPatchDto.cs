using System;

namespace Obratia.Stanza.SignalR.Dto;

/// <summary>
/// Represents a DTO for a program that can be transferred over the network
/// </summary>
public class ProgramPatchDto
{
    /// <summary>
    /// Id of the program that the patch was applied to.
    /// </summary>
    public Guid Id { get; set; }

    /// <summary>
    /// Patch to be applied to the program.
    /// </summary>
    public string Diff { get; set; }

    /// <summary>
    /// Checksum of the program.
    /// </summary>
    public int Checksum { get; set; }

    /// <summary>
    /// The checksum is taken from the full TTML after the patch, so clients can compare it with
    /// their own text once they apply Diff.
    /// </summary>
    public ProgramPatchDto(Guid id, string ttml, string patch)
    {
        Id = id;
        Diff = patch;
        Checksum = JavaStringHash(ttml);
    }

    /// <summary>
    /// Hash function that converts a string to a hash number based on Java's hash function.
    /// </summary>
    /// <remarks>
    /// We need a way to verify that the client has the same program as the server.
    /// This function is used to verify that. Basically, it produces a value
    /// that is not readable by the user that allows us to verify that the client has the same program as the server.
    /// So everytime a case is broadcasted clients can verify that their case is in synched with the case in the back end.
    /// </remarks>
    /// <param name="str"></param>
    /// <returns></returns>
    private int JavaStringHash(string str)
    {
        // Same as Java's String.hashCode: hash = hash * 31 + char, with the shift-and-subtract
        // giving the times 31. Example: "ab" gives 97 * 31 + 98 = 3105.
        var hash = 0;
        for (var i = 0; i < str.Length; i++)
        {
            // Overflow wraps silently in the default unchecked context, matching Java's 32-bit
            // int; compiling as checked would make long texts throw.
            hash = (hash << 5) - hash + str[i];
        }

        // An empty string gives 0; a null ttml throws on Length.
        return hash;
    }
}
