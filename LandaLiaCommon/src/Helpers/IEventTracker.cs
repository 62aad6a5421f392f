/*
 * Contract with a single method that sends an event tagged by a screen string.
 */
namespace LandaLia.Common.Helpers {
    public interface IEventTracker {
        void SendEvent(string Screen);
    }
}
