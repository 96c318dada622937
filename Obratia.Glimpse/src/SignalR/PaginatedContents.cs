/*
 * One page of listing entries. Total and Items are stored as given, so Total can count more
 * entries than Items holds. Empty is a shared instance with no items.
 */
using System.Collections.Generic;
using System.Linq;


namespace Obratia.Glimpse.SignalR;

public class PaginatedContents
{
    public static readonly PaginatedContents Empty = new PaginatedContents(0, Enumerable.Empty<FileInfoDto>());

    public int Total { get; }
    public IEnumerable<FileInfoDto> Items { get; }

    public PaginatedContents(int total, IEnumerable<FileInfoDto> items)
    {
        this.Total = total;
        this.Items = items;
    }
}
