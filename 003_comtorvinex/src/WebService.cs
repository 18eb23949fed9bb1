/*
 * Serves HTTP on port 8080 from a coroutine, so every request is handled on the Unity main thread,
 * one at a time. Each request path is looked up first as a resource through WebResourceLoader and
 * then in the handler table filled by AddHandler. Handlers receive the query parameters and answer
 * through a callback, and the coroutine yields each frame until they do. Replies are
 * gzip-compressed and written asynchronously. Any failing listener or write call goes through
 * RestartOnException, which tears the server down and starts a new listening coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.IO;
using ICSharpCode.SharpZipLib.GZip;
using UnityEngine;
using JsonFx.Json;

public class WebService : MonoBehaviour
{
    /// <summary>
    /// If ResponseData is set it is sent and RedirectUrl is ignored; if both are null, the response
    /// is closed with no body.
    /// </summary>
    public class RequestHandlerResponse
    {
        public string ResponseData = null;
        public string RedirectUrl = null;
    }

    /// <summary>
    /// The handler may call onResponse at once or on a later frame, but it must call it: the server
    /// waits for it and serves nothing else meanwhile.
    /// </summary>
    public delegate void RequestHandlerDelegate(Dictionary<string, string> parameters, Action<RequestHandlerResponse> onResponse);

    private const string HOST = "http://*:8080/";
    
    private HttpListener listener;
    /// <summary>
    /// Kept in a field so RestartOnException can close the response that is in flight when a
    /// failure happens.
    /// </summary>
    private HttpListenerResponse response;
    private readonly Dictionary<string, RequestHandlerDelegate> requestHandlers = new Dictionary<string, RequestHandlerDelegate>();
    private WebResourceLoader resourceLoader;
    
    private void Awake()
    {
        resourceLoader = gameObject.AddComponent<WebResourceLoader>();
        StartCoroutine(ListenAndProcess());
    }

    public void AddHandler(string request, RequestHandlerDelegate handler)
    {
        // Keys are lowercased to match the lowercased request path; a second registration under
        // the same name in any casing is logged and dropped, and the first handler stays.
        request = request.ToLower();

        if (requestHandlers.ContainsKey(request))
        {
            Debug.LogError(string.Format("There is a handler already registered for request '{0}'", request));
            return;
        }
        
        requestHandlers[request] = handler;
    }

    IEnumerator ListenAndProcess()
    {
        bool success = false;
        bool handled = false;

        // On failure RestartOnException has already started a replacement coroutine, so this one
        // only exits; the same pattern follows every guarded call below.
        success = RestartOnException(() => {
            listener = new HttpListener();
            listener.Prefixes.Add(HOST);
            listener.Start();
        });
        if (!success) yield break;

        Debug.Log("Web server listening on " + HOST);
        
        while (true)
        {
            handled = false;
            IAsyncResult result = null;
            success = RestartOnException(() => {
                // There is no completion callback; the loop polls IsCompleted once per frame,
                // which keeps all handling on the main thread.
                result = listener.BeginGetContext(null, null);
            });
            if (!success) yield break;
            while (!result.IsCompleted)
            {
                yield return null;
            }

            HttpListenerContext context = null;
            success = RestartOnException(() => {
                context = listener.EndGetContext(result);
            });
            if (!success) yield break;

            HttpListenerRequest request = context.Request;
            response = context.Response;

            // For example, "/Status/" becomes "status"; the query string is not part of
            // AbsolutePath.
            string requestUrl = context.Request.Url.AbsolutePath.Trim('/').ToLower();

            RequestHandlerDelegate handler = null;
            // A resource with the same name as a handler always wins.
            byte[] resource = resourceLoader.Load(requestUrl);
            byte[] payload = null;
            if (resource != null)
            {
                payload = resource;
                handled = true;
            }
            else if (requestHandlers.TryGetValue(requestUrl, out handler))
            {     
                RequestHandlerResponse handlerResponse = null;

                // Grab parameters
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                for (int i = 0; i < request.QueryString.Count; i++)
                {
                    // Values without a name, such as a bare "?flag", have a null key and are
                    // skipped; repeated keys come from the collection as one comma-joined entry,
                    // so Add does not see duplicates.
                    if (request.QueryString.GetKey(i) != null)
                    {
                        parameters.Add(request.QueryString.GetKey(i), request.QueryString.Get(i));
                    }
                }

                // Invoke handle
                try
                {
                    // The callback only records the reply; a handler that throws instead gets the
                    // exception text sent back as the body.
                    handler(parameters, resp =>
                    {
                        handled = true;
                        handlerResponse = resp;
                    });
                }
                catch (Exception e)
                {
                    Debug.LogWarning(e);
                    
                    payload = GetBytes("ERROR: Exception thrown:" + e);
                    handled = true;
                }
                // Waits frame by frame for an asynchronous handler to answer.
                while (!handled)
                {
                    yield return null;
                }

                if (handlerResponse != null)
                {
                    if (handlerResponse.ResponseData != null)
                    {
                        payload = GetBytes(handlerResponse.ResponseData);
                    }
                    else if (handlerResponse.RedirectUrl != null)
                    {
                        // A redirect leaves payload null, so no body is written and the response
                        // is only closed.
                        response.Redirect(handlerResponse.RedirectUrl);
                    }
                }
            }

            if (!handled)
            {
                // Reached only when neither a resource nor a handler matched the path.
                payload = GetBytes("ERROR: Unknown request");
            }
            
            if (payload != null)
            {
                // Do compression
                byte[] compressedPayload = null;
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // The gzip stream must be disposed before ToArray so its trailer is in the
                    // buffer; ToArray still works on the closed MemoryStream.
                    using (GZipOutputStream compressedStream = new GZipOutputStream(memoryStream))
                    {
                        compressedStream.Write(payload, 0, payload.Length);
                        compressedStream.Flush();
                    }
                    compressedPayload = memoryStream.ToArray();
                }
                
                // Send response
                IAsyncResult writeTask = null;
                // The header has to be added before the first body write, when headers are sent.
                response.AddHeader("Content-Encoding", "gzip");
                success = RestartOnException(() => {
                    writeTask = response.OutputStream.BeginWrite(compressedPayload, 0, compressedPayload.Length, null, null);
                });
                if (!success) yield break;
                while (!writeTask.IsCompleted)
                {
                    yield return null;
                }
                success = RestartOnException(() => {
                    response.OutputStream.EndWrite(writeTask);
                });
                if (!success) yield break;
            }
            
            // Closing sends the headers even when there is no body, as for redirects.
            response.Close();
        }
    }

    /// <summary>
    /// Runs the action and returns true if it succeeded. On an exception it closes the current
    /// response, stops the listener, stops every coroutine on this component (including the
    /// caller), starts ListenAndProcess again and returns false, so the caller must stop.
    /// </summary>
    private bool RestartOnException(System.Action action)
    {
        bool success = false;
        try
        {
            action();
            success = true;
        }
        catch (Exception e)
        {
            Debug.LogWarning(string.Format("An error occurred in the web server. Restarting... ({0})", e));
                
            if (response != null)
            {
                response.Close();
                response = null;
            }

            if (listener != null)
            {
                listener.Stop();
            }

            StopAllCoroutines();
            StartCoroutine(ListenAndProcess());
        }
        return success;
    }

    private byte[] GetBytes(string str)
    {
        // All text payloads are UTF-8 encoded.
        return System.Text.Encoding.UTF8.GetBytes(str);
    }
}
