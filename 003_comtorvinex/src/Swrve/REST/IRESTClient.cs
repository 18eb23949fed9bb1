using System;
using System.Collections;
using System.Collections.Generic;
using Swrve.Helpers;

namespace Swrve.REST
{
	/// <summary>
	/// RESTClient allows sending HTTP requests and will pass and object the the listener
	/// with all the response data as well as any deduced errors.
	/// I've tried to make it as platform agnostic as possible
	/// </summary>
	public interface IRESTClient
	{
		/// <summary>
		/// Returns a coroutine; the listener gets the response only if the caller runs the
		/// enumerator to the end.
		/// </summary>
		IEnumerator Get(string url, Action<RESTResponse> listener);
		/// <summary>
		/// Headers and encoded body are sent as given; the listener receives the response with any
		/// deduced error.
		/// </summary>
		IEnumerator Post(string url, byte[] encodedData, Dictionary<string, string> headers, Action<RESTResponse> listener);
	}
}
