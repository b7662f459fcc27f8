namespace GooglePlayGames.BasicApi.Events
{
    using System.Collections.Generic;

    /// <summary>
    /// Events provide a lightweight mechanism of reporting high-level play data.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Fetchs all the events.
        /// </summary>
        /// <param name="source">Where to fetch from cache or network.</param>
        /// <param name="callback">Callback used to retrieve the fetched events</param>
        void FetchAllEvents(
            DataSource source,
            System.Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Fetchs a single event.
        /// </summary>
        /// <param name="source">Data source.</param>
        /// <param name="eventId">Event identifier.</param>
        /// <param name="callback">Callback.</param>
        void FetchEvent(
            DataSource source,
            string eventId,
            System.Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increments the specified event.
        /// </summary>
        /// <param name="eventId">Event identifier.</param>
        /// <param name="stepsToIncrement">Steps to increment.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
