using System;
using CommonLibrary.Log;

namespace Terminal.Public
{
    /// <summary>
    /// Where the program's unhandled exceptions end: written to the debug log.
    /// </summary>
    public static class ExceptionHandler
    {
        public static void HandleException(Exception ex)
        {
            LogHandler.LogDebug(ex.ToString());
        }
    }
}
