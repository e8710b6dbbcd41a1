/*
 * Callback signatures for message-box answers, ad data and per-slot ad images, nearest or selected
 * objects with their index, login and friend loading, purchases, yes/no dialogs and profile
 * pictures.
 */
using UnityEngine;

public delegate void AVMsgBoxHandler(AVMsgBoxResponse response);
public delegate void EventAdData();
public delegate void EventAdImage(string slotId);
public delegate void EventNearestObject(Transform trans, int index);
public delegate void EventObjectSelected(Transform trans, int index);
public delegate void FacebookFriendHandler();
public delegate void FacebookLoginHandler();
public delegate void InAppBoughtFunction();
public delegate void Interaction();
public delegate void ProfilePictureDownloaded();
public delegate void PurchaseFailedHandler(AVInAppID id);
public delegate void YesNoDialogFunction(bool yes);
