/*
 * Takes a url and a Unity WWWForm through Request, and exposes an IEventDispatcher.
 */
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace kastconfigurator
{
	public interface IEmailBestelLijstService
	{
		IEventDispatcher dispatcher { get; }

		void Request(string url, WWWForm form);
	}
}
