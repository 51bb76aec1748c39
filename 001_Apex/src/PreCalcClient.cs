/*
 * Tracks requests whose replies come back as pre-calc responses. RequestServer adds the message
 * type name to a pending string collection and forwards the request, and HandlePreCalcRsp removes
 * a matching entry when a reply names it. Init must run before either method, since the collection
 * is created only there.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using net.velmevel.proto;
using System.Collections.Specialized;

public class PreCalcClient {
	private static StringCollection	sendSet;
	public static void Init()
	{
		sendSet = new StringCollection ();
	}
   
    public static void RequestServer(MessageId type, MessageBody body)
    {
        // Duplicate names are kept, so two requests of the same type need two responses. The log
        // pads "!" with stars, so three pending requests give "**!".
        int guid = sendSet.Add(type.ToString());
        Debug.Log("Add Guid request" + sendSet.Count +"_"+"Preserve query result "+ "!".PadLeft(sendSet.Count,'*'));
        ONetworkClient.Instance.RequestServer(type, body);
    }

    public static void HandlePreCalcRsp(MsgPreCalcResponse rsp)
    {
		// Remove drops only the first equal entry; an id that isn't pending only logs a warning.
		if (sendSet.Contains (rsp.id)) {
			sendSet.Remove (rsp.id);
			Debug.Log ("GetGuid response" + sendSet.Count + "_" + "Preserve query result " + "!".PadLeft(sendSet.Count,'*'));
		} else {
			Debug.LogWarning ("Guid not in response set" + rsp.id);
		}
    }
}
