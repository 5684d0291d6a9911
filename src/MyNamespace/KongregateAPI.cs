/*
Connecting to Kongregate's API

This is the API to use if you want to submit statistics to
Kongregate. Statistics can drive achievements, the game
leaderboards, and other "meta-game" things.

You can download the API specification here:
http://www.kongregate.com/developer_center/docs/client_api/overview

For examples, check out the sample games here:
http://www.kongregate.com/games/KongregateDev/flash-api-demo
http://www.kongregate.com/games/KongregateDev/api-demo
*/
using UnityEngine;
using System;

namespace MyNamespace
{
	public class KongregateAPI : MonoBehaviour
	{
		void Start()
		{
			// Kept across scene loads so the page can still find this object by name when its
			// callback arrives.
			GameObject.DontDestroyOnLoad(gameObject);
			Connect();
		}
		
		// Connects to the Kongregate API.
		//
		// The first line holds together the basic idea in this script. We're executing native
		// JavaScript to connect to the Kongregate API if the API has already been loaded, as
		// we'll ensure with our index.html/CSharpTemplate-withKongregate.html files.
		//
		// We call the OnKongregateAPILoaded function once the Kongregate API comes online.
		// OnKongregateAPILoaded retrieves the relevant user info.
		public void Connect()
		{
			if(!Connected)
			{
				// Runs JavaScript in the hosting web page; the API is only started if the page has
				// loaded kongregateUnitySupport, which then calls OnKongregateAPILoaded on this
				// object by name.
				Application.ExternalEval
				(
					"if(typeof(kongregateUnitySupport) != 'undefined') {" +
						"kongregateUnitySupport.initAPI('"+gameObject.name+"', 'OnKongregateAPILoaded');" +
					"}"
				);
			}
			else
			{
				Debug.LogWarning("You are attempting to connect to Kongregate's API multiple times. You only need to connect once.");
			}
		}

		// Connected indicates whether we've attempted and successfully connected to the
		// Kongregate API. If you attempt to submit statistics and Connected is false, your statistics
		// submissions WILL NOT WORK.
		#region Connected property
		public static bool Connected { get; private set; }
		#endregion

		// UserId returns the current user's Kongregate user ID. This should match the value returned
		// by kongregate.services.getUserId() in JavaScript or whatever ID you get on our servers.
		#region UserId property
		public static int UserId { get; private set; }
		#endregion

		// Username returns the current user's Kongregate username. This should match the value
		// returned by kongregate.services.getUsername in JavaScript.
		#region Username property
		public static string Username { get; private set; }
		#endregion

		// GameAuthToken a secure hash specific to each game, user, and user session. It can be
		// instantly authenticated without a round-trip to Kongregate through the server validation
		// API. This is preferred over using username or user id in most cases as it is more
		// secure and returns a full KongregateUser object instead of just a username string.
		#region GameAuthToken property
		public static string GameAuthToken { get; private set; }
		#endregion

		// Submits a statistic-value pair, or creates a statistic if it doesn't yet exist.
		//
		// We recommend caching the value of a statistic for at least thirty seconds to not overload
		// the servers.
		public static void Submit(string statisticName, int value)
		{
			if(Connected)
			{
				// Submitting before the connection callback only logs a warning, so early
				// statistics are dropped, not queued.
				Application.ExternalCall("kongregate.stats.submit", statisticName, value);
			}
			else
			{
				Debug.LogWarning("You are attempting to submit a statistic without being connected to Kongregate's API. Connect first, then submit.");
			}
		}

		// This is called by the JavaScript if the Kongregate API has connected. It parses the user
		// info from the JavaScript.
		private void OnKongregateAPILoaded(String userInfoString)
		{
			// Connected is set before parsing, so it is true even if the user string is malformed.
			KongregateAPI.Connected = true;
			
			// sets the game's user info from a string interpreted as:
			// userId|username|gameAuthToken
			// right now, it is delimited by pipes, but what it's delimited by can be adjusted
			// across both Unity and the JavaScript.
			string[] userInfoParsed = userInfoString.Split('|');
			KongregateAPI.UserId = Convert.ToInt32(userInfoParsed[0]);
			KongregateAPI.Username = userInfoParsed[1];
			KongregateAPI.GameAuthToken = userInfoParsed[2];
		}
	}
}
