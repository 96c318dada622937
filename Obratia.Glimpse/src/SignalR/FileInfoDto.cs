/*
 * Read-only listing entry whose kind comes from Length: null means a directory, and any value,
 * even 0, means a file.
 */
using System;

namespace Obratia.Glimpse.SignalR;

public class FileInfoDto
{
    public FileSystemInfoType Type => Length.HasValue ? FileSystemInfoType.File : FileSystemInfoType.Directory;

    public long? Length { get; }

    public string PhysicalPath { get; }

    public string Name { get; }
    public DateTimeOffset LastModified { get; }

    public FileInfoDto(long? length, string physicalPath, string name, DateTimeOffset lastModified)
	{
		Length = length;
        PhysicalPath = physicalPath;
        Name = name;
        LastModified = lastModified;
    }

}
