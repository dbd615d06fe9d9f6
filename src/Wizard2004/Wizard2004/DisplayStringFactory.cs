/*
 * Creates the two display-string kinds through static methods, and rethrows any exception raised
 * while constructing one as an ApplicationException that carries only the original message.
 */
using System;

namespace Wizard2004
{
    public class DisplayStringFactory
    {
        public static WesternDisplayString CreateWesternDisplayString()
        {
            try
            {
                return new WesternDisplayString();
            }
            catch (Exception generatedExceptionName)
            {
                // The caught exception is not attached as the inner exception, so callers get its
                // message but not its type or stack trace.
                throw new ApplicationException(generatedExceptionName.Message);
            }
        }

        public static AsianVerticalDisplayString CreateAsianVerticalDisplayString()
        {
            try
            {
                return new  AsianVerticalDisplayString();
            }
            catch (Exception generatedExceptionName)
            {
                throw new ApplicationException(generatedExceptionName.Message);
            }
        }
    }
}
