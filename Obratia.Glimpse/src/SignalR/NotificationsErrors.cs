/*
 * Logs a failed notification send at error level, filling the template's placeholders in order
 * with the notification name and its data.
 */
using Microsoft.Extensions.Logging;
using System;

namespace Obratia.Glimpse.SignalR;

public static class NotificationsErrors
{
    public static void LogSendException<T>(ILogger logger, Exception exception, string notificationName, T data)
    {
        logger.LogError(exception, "Exception trying to send '{notificationName}' notification with data: '{data}'.", notificationName, data);
    }
}
