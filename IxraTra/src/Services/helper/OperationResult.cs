/*
 * Carries the result of an HTTP-style operation: content, a success flag, the status code, and any
 * caught exception.
 */
using IxraTra.Util.ExtensionMethods;
using Newtonsoft.Json;
using System;
using System.Net;

namespace IxraTra.Services.helper
{
    public class OperationResult<T>
    {
        public T Content { get; set; }
        public bool IsFine { get; set; }
        public HttpStatusCode HttpStatus { get; set; }
        /// <summary>
        /// Only 401 and 403 count as unauthorized; every other status, including the default value,
        /// reports IsAuth true.
        /// </summary>
        public bool IsAuth => !(HttpStatus == HttpStatusCode.Unauthorized || HttpStatus == HttpStatusCode.Forbidden);
        public bool Is403_401 => !IsAuth;
        [JsonIgnore]
        public Exception Exception { get; set; }
        public bool HasException => Exception != null;
        /// <summary>
        /// Evaluated on every read, including during JSON serialization.
        /// </summary>
        public bool IsNetworkAvailable => HelperExtentions.IsNetworkAvailable();
        public bool IsHttpException { get; set; }
    }
}
