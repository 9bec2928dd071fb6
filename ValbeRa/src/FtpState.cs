/*
 * Bundles the state that one asynchronous FtpWebRequest operation shares between the thread that
 * starts it and its callback: the request, the file name, any caught exception and a status text,
 * plus a wait handle. The properties are plain fields with no locking, so the ManualResetEvent
 * behind OperationComplete is the only synchronisation these members provide.
 */
using System;
using System.Net;
using System.Threading;

namespace ValbeRa
{
    /// <summary>
    /// Holds state information used by FtpWebRequest.BeginGetResponse callback.
    /// </summary>
    public class FtpState
    {
        /// <summary>
        /// Created unsignaled in the constructor and never replaced, so every reader of
        /// OperationComplete gets the same handle; as a manual-reset event, once Set it stays
        /// signaled until Reset.
        /// </summary>
        private readonly ManualResetEvent wait;
        private FtpWebRequest request;
        private string fileName;
        /// <summary>
        /// Stays null unless a caller assigns an exception.
        /// </summary>
        private Exception operationException;
        private string status;

        public FtpState()
        {
            wait = new ManualResetEvent(false);
        }

        /// <summary>
        /// Represents the current ftps result (used when sending/downloading data).
        /// </summary>
        /// <returns>The ftps result.</returns>
        public ManualResetEvent OperationComplete
        {
            get { return wait; }
        }

        /// <summary>
        /// The ftps request.
        /// </summary>
        /// <returns>The ftps request.</returns>
        public FtpWebRequest Request
        {
            get { return request; }
            set { request = value; }
        }

        /// <summary>
        /// Name of the file being dealt with in the ftps operation.
        /// </summary>
        /// <returns>Name of the file.</returns>
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        /// <summary>
        /// (when error occurs) - contains the exception caught during operation.
        /// </summary>
        /// <returns>The exception.</returns>
        public Exception OperationException
        {
            get { return operationException; }
            set { operationException = value; }
        }

        /// <summary>
        /// Human-readable description of the status of ftps operation. Useful when debugging.
        /// StatusDescription may contain string description of an error, if one occurred.
        /// </summary>
        /// <returns>Human-readable description of ftps operation status.</returns>
        public string StatusDescription
        {
            get { return status; }
            set { status = value; }
        }
    }
}
