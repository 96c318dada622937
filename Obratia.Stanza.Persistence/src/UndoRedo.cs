/*
 * Stores one patch string per program entry, with a Kind label and a Redo flag.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Obratia.Stanza.Persistence;

public class UndoRedo 
{
    [Key]
    public int Id { get; init; }
    public Guid ProgramId { get; set; }
    public string? Patch { get; set; }
    public string? Kind { get; set; }
    public bool Redo { get; set; }
}
