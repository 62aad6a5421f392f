/*
 * Implements IEventTracker with a SendEvent that ignores every method name passed in.
 */
using LandaLia.Common.Helpers;

namespace LandaLia.Droid
{
    public class EventTracker : IEventTracker
    {
        public void SendEvent(string method)
        {
        }
    }
}
