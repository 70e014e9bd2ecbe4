/*
 * Registers the device for push messages through Prime31's GoogleCloudMessaging at Start and
 * listens to its events while enabled. A successful registration passes the id to SetDeviceToken.
 * That method sends it to cServerController along with the release version, UserFbId, platform and
 * previous token, unless it equals the stored OldUserDeviceToken. All other events are only
 * logged.
 */
using UnityEngine;
using Prime31;
using System;
using UnityEngine.SceneManagement;

public class GCMManager : MonoBehaviour
{
	void Start()
	{
        // Runs on every Start; the outcome arrives later through registrationSucceededEvent or
        // registrationFailedEvent.
        GoogleCloudMessaging.register( "YOUR_GCM_SENDER_ID" );
	}
	
	void SetDeviceToken(string deviceToken)
	{
		// An unchanged token skips the server call, so registering again on later starts reports
		// only a token that has changed.
		if(cMasterPrefs.Instance.OldUserDeviceToken.Equals(deviceToken))
		{
			return;
		}
		else
		{
			//Call Internal API to send tocken
			Singleton<cServerController>.Instance.SetDeviceTokenToServer(deviceToken,gSimulation.releaseVersion,cMasterPrefs.Instance.UserFbId,gSimulation.platform.ToString(),cMasterPrefs.Instance.OldUserDeviceToken);
		}
	}

	#region GCM

	/// <summary>
	/// Handlers are added here and removed in OnDisable, so toggling the component never leaves
	/// duplicate subscriptions.
	/// </summary>
	void OnEnable()
	{
		GoogleCloudMessagingManager.notificationReceivedEvent += notificationReceivedEvent;
		GoogleCloudMessagingManager.registrationSucceededEvent += registrationSucceededEvent;
		GoogleCloudMessagingManager.unregistrationFailedEvent += unregistrationFailedEvent;
		GoogleCloudMessagingManager.registrationFailedEvent += registrationFailedEvent;
		GoogleCloudMessagingManager.unregistrationSucceededEvent += unregistrationSucceededEvent;
	}

	void OnDisable()
	{
		// Remove all the event handlers
		GoogleCloudMessagingManager.notificationReceivedEvent -= notificationReceivedEvent;
		GoogleCloudMessagingManager.registrationSucceededEvent -= registrationSucceededEvent;
		GoogleCloudMessagingManager.unregistrationFailedEvent -= unregistrationFailedEvent;
		GoogleCloudMessagingManager.registrationFailedEvent -= registrationFailedEvent;
		GoogleCloudMessagingManager.unregistrationSucceededEvent -= unregistrationSucceededEvent;
	}


	private void notificationReceivedEvent( System.Collections.Generic.Dictionary<string,object> dict )
	{
		Debug.Log("notificationReceivedEvent");
		Prime31.Utils.logObject( dict );
	}


	private void registrationSucceededEvent( string registrationId )
	{
		Debug.Log( "registrationSucceededEvent: " + registrationId );
		Prime31.Utils.logObject( registrationId );

		SetDeviceToken(registrationId);

	}


	private void unregistrationFailedEvent( string error )
	{
		Debug.Log( "unregistrationFailedEvent: " + error );
	}


	private void registrationFailedEvent( string error )
	{
		Debug.Log( "registrationFailedEvent: " + error );
	}


	private void unregistrationSucceededEvent()
	{
		Debug.Log( "UnregistrationSucceededEvent" );
	}

	#endregion
}
