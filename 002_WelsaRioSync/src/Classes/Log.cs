/*
 * Declares an internal Log type whose only member is an empty constructor.
 */
namespace WelsaRioSync.Classes
{
    class Log
    {
        public Log()
        {

        }
    }
}
