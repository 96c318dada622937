using System;
using System.Threading.Tasks;

namespace Obratia.Glimpse.Core
{
    public static class Command
    {
        /// <summary>
        /// Carries out potentially throwing methods inside try/catch so we can continue with some kind of result
        /// </summary>
        /// <param name="action"></param>
        public static async Task<CommandResult> FromAsync<T>(Func<Task<T>> action)
        {
            // Any exception, including one raised while awaiting the task, becomes a Failure
            // holding only its message. The type and stack trace are lost.
            try
            {
                // This is Success<T> even when the value is null.
                return Success.From(await action());
            }
            catch (Exception ex)
            {
                return new Failure(ex.Message);
            }
        }

        /// <summary>
        /// Carries out potentially throwing methods inside try/catch so we can continue with some kind of result
        /// </summary>
        /// <param name="action"></param>
        public static CommandResult From<T>(Func<T> action)
        {
            try
            {
                return Success.From(action());
            }
            catch (Exception ex)
            {
                return new Failure(ex.Message);
            }
        }

    }
}
