/*
 * Holds criteria for filtering a project list: a name filter, three boolean flags, three date
 * ranges built from DateRangeDto start and end dates, and a set of status names. Nothing in these
 * classes applies the criteria.
 */
using System;

namespace Obratia.Stanza.SignalR.Dto;

public class DateRangeDto
{
    public DateTime StartDate { get; set; }

    public DateTime EndDate { get; set; }
}

public class ProjectFiltersDto
{
    /// <summary>
    /// check if the program name contains the filter
    /// </summary>
    public string Name { get; set; }
    
    public bool OnlyUpcomingDeadline { get; set; }
    
    public bool OnlyWithDeadline { get; set; }
    
    public bool LastTenMinutes { get; set; }
    
    public DateRangeDto CreatedDateRange { get; set; }
    
    public DateRangeDto UpdatedDateRange { get; set; }
    
    public DateRangeDto DeadlineDateRange { get; set; }
    
    public string[] StatusesFilter { get; set; }
}
