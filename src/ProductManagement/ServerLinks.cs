using System.Collections.Generic;

namespace ProductManagement
{
    /// <summary>
    /// Both maps keep keys sorted with the default string comparer. Add throws on a duplicate key,
    /// while the indexer overwrites.
    /// </summary>
    public class ServerLinks
    {
        public System.Collections.Generic.SortedList<string, string> GlobalLinks
            = new SortedList<string, string>();

        /// <summary>
        /// The inner lists are not created here, so each product key needs its own SortedList
        /// before links can be added under it.
        /// </summary>
        public System.Collections.Generic.SortedList<string, SortedList<string, string>> ProductLinks
            = new SortedList<string, SortedList<string, string>>();

    }

    /// <summary>
    /// Public.  Container class used to return data from a web service licensing helper event.  Abstracts
    /// away the mechanics of web service communications into a single layer / wrapper class and provides
    /// a simple bool response to make things happen, as well as an ability to communicate a string back to the caller.
    /// </summary>
    public class SoftwareServicesReturn
    {
        /// <summary>
        /// Public.  TRUE if  the services call succeeded, FALSE if not.
        /// </summary>
        public bool IsSuccess = false;

        /// <summary>
        /// Public.  If there is a message provided, this comes back in the message variable.
        /// </summary>
        public string Message = "";

        /// <summary>
        /// Public.  If there is a status (some services return a status string instead of a dirty old "true" or "false" value), it comes back in this
        /// string.
        /// </summary>
        public string Status = "";

        /// <summary>
        /// Public.  Some services can return a key value.  This is the id where that goes.
        /// </summary>
        public string Key = "";

    }
}
