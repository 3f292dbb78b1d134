/*
 * Posts a form to a URL with Unity's WWW and reports the outcome through the injected event
 * dispatcher. When the request completes, a non-empty error dispatches EMAIL_FAILED with the error
 * text; otherwise EMAIL_SUCCESS is dispatched with the response body.
 */
using UnityEngine;
using System.Collections;
using System;	// Uri!!!


using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using strange.extensions.dispatcher;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.context.api;
namespace kastconfigurator
{
public class EmailBestelLijstService : IEmailBestelLijstService
{
	[Inject(ContextKeys.CONTEXT_VIEW)]
	public GameObject contextView {get;set;}

 	[Inject]
 	public IEventDispatcher dispatcher {get;set;}
    
        
	public EmailBestelLijstService()
	{}
	
	
	public void Request(string url, WWWForm form)
	{
		WWW request = new WWW(Uri.EscapeUriString(url), form);
		
		// The service is not a MonoBehaviour, so it borrows a coroutine host from the injected
		// context view; if that component is missing, r is null and StartCoroutine throws.
		MonoBehaviour r = contextView.GetComponent<KastConfiguratorProjectRoot>();
		r.StartCoroutine(WaitForRequest(request));
	}


	#region PRIVATE API

	private IEnumerator WaitForRequest(WWW www)
	{
		yield return www;
		
		if(!string.IsNullOrEmpty(www.error))
		{
			Debug.Log("WWW Error: " + www.error);
			Debug.Log("WWW headers: " + www.responseHeaders);
			Debug.Log("WWW text: " + www.text);
			dispatcher.Dispatch("EMAIL_FAILED", www.error);
		}
		else
		{
			Debug.Log("WWW Ok!: " + www.text);
			dispatcher.Dispatch("EMAIL_SUCCESS", www.text);
		}
    }
    #endregion PRIVATE API
}
}
