/*
 * Keeps one persistent Facebook helper that starts the SDK on Start, logs in with read or publish
 * permissions, and wraps sharing, invites, app requests, scores, friend lists and profile
 * pictures. A login that ends with publish permission starts a follow-up chain: it seeds the
 * stored level, posts it as a score, loads friends into FBFriendList and creates the life object
 * whose id lands in the static objectid. The ask-life and send-life requests send that objectid,
 * so they rely on GetObjectId's callback having run. Incoming requests are parsed into FBLifeList,
 * and share and invite rewards are added straight to PlayerPrefs counters.
 */
using UnityEngine;
using System.Collections;
using System;
using Facebook.Unity;
using System.Collections.Generic;
using Facebook.MiniJSON;

public class MyFB : MonoBehaviour {
	/// <summary>
	/// Set by the first instance to wake; any later copy destroys its own GameObject in Awake.
	/// </summary>
	public static MyFB instance;
	public string FBAppID = "YOUR_FACEBOOK_APP_ID";
	public string GameName ="Pop Mania - Match 3 Game";
	/// <summary>
	/// Filter for FBInvite's AppRequest; the ask and send variants without explicit ids use
	/// app_users instead.
	/// </summary>
	List<object> app_non_users  =  new List<object>{"app_non_users"};
	List<object> app_users  =  new List<object>{"app_users"};
	/// <summary>
	/// Static, so every instance sees the same value; it stays empty until GetObjectId's POST
	/// succeeds, and the life requests send whatever it holds.
	/// </summary>
	static string objectid = string.Empty;
	public string id;
	public List<Life> FBLifeList = new List<Life>();
	public List<Friends> FBFriendList = new List<Friends>();

	void Awake()
	{
		// Keeps a single helper across scene loads: a duplicate arriving with a new scene removes
		// itself.
		if (instance != null) {
			Destroy (gameObject);
		} else {
			DontDestroyOnLoad (this.gameObject);
			instance =this;
		}
	}
	void Start () {
		FBInit ();
	
	}
	void FBInit()
	{
		FB.Init (OnInitComplete,OnHideUnity);
	}
	void OnInitComplete ()
	{
		Debug.Log ("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);

	}

	void OnHideUnity (bool isGameShown)
	{

		Debug.Log ("Is game showing? " + isGameShown);

	}
	public  void FBLogin()
	{
		// Returns early when already logged in, so a second call starts no new login.
		if (FB.IsLoggedIn)
			return;

		var permissions = new List<string>(){"email"};
		FB.LogInWithReadPermissions (permissions, LoginSuccess);

	}
	public void FBLogOut()
	{
		if (FB.IsLoggedIn) {
			FB.LogOut ();
		}
	}

	public void FBLoginWithPublish()
	{
		// Skips only when logged in and already holding publish_actions; a read-only session still
		// goes through the publish login.
		if (isFBLoggedIn () && isPublishPermission())
						return;
		
		var permissions = new List<string>(){"publish_actions"};
		FB.LogInWithPublishPermissions (permissions, LoginSuccess);
	
	}

	void LoginSuccess (ILoginResult fbResult)
	{
		// On error nothing below runs: id keeps its old value and no follow-up requests are sent.
		if (fbResult.Error != null) {
						Debug.Log ("Something failed when connecting to Facebook " + fbResult.Error);
						return;
				}
				if (AccessToken.CurrentAccessToken != null) {
						id = AccessToken.CurrentAccessToken.UserId;
						
				}
				Debug.Log ("LOgin Sucess");
				// Only a session with publish_actions runs the follow-up chain; a read-only login
				// just records the user id.
				if(isPublishPermission())
				{
		    // GetInt returns 0 for a missing key, so a first-time player's level is stored as 1
		    // before it is posted.
		    if(PlayerPrefs.GetInt("MyLevel")==0)
				{
					PlayerPrefs.SetInt("MyLevel",1);

				}
					// These three calls are asynchronous and not ordered against each other;
					// objectid is only filled once GetObjectId's callback succeeds.
					FBPostLevel(PlayerPrefs.GetInt("MyLevel"));
					FBGetFriends();
					GetObjectId();

				}
	
  }
	public bool isPublishPermission()
	{
		// The granted permissions are joined into one comma-separated string and searched for
		// publish_actions; isFBLoggedIn is checked first by short-circuit.
		if (isFBLoggedIn () && AccessToken.CurrentAccessToken.Permissions.ToCommaSeparateList ().Contains ("publish_actions")) {
			Debug.Log ("publish permission granted");
			return true;
		} else {
			return false;
				}

	}
	public bool isFBLoggedIn()
	{
		if (FB.IsLoggedIn) {
						return true;
				} else {
			return false;
				}
	}
	public void FBShare(string url,string picturelink,string name,string Caption,string Descrption)
	{
		// new Uri throws on a relative or malformed url, before any share starts; the same holds
		// for picturelink.
		Uri link = new Uri (url);
		FB.FeedShare(
			string.Empty,link,
			name,
			Caption,
			Descrption,
			new Uri(picturelink),
			string.Empty,
			FBFeedShareResult);
	}
	void FBFeedShareResult(IShareResult result) {
		if (result.Error != null || result.Cancelled) {
			Debug.Log("Error on Sharing "+result.Error);
		} else {
			// Errors and cancels reward nothing; otherwise it is +1 "home" while issharepoppytime,
			// else +100 coins.
			if(LevelCompDiagHomeButtonClick.issharepoppytime)
			{
				PlayerPrefs.SetInt("home",PlayerPrefs.GetInt("home")+1);
			}else {
			PlayerPrefs.SetInt("coin",PlayerPrefs.GetInt("coin")+100);
		}}
	}
	/// <summary>
	/// Posts to the feed given by id and only logs errors; unlike the other overload it grants no
	/// reward.
	/// </summary>
	public void FBShare(string url,string picturelink,string name,string Caption,string Descrption,string id)
	{
		
		FacebookDelegate<IShareResult> callback = delegate (IShareResult result) {
			if (result.Error != null) {
				Debug.Log("Error on Sharing "+result.Error);
			}
		};
		FB.FeedShare(
			id,new Uri(url),
			name,
			Caption,
			Descrption,
			new Uri(picturelink),
			string.Empty,
			callback);
	}
	public void FBInvite(string message,string Title)
	{
		// A completed, uncancelled invite adds 100 coins, for example 250 becomes 350.
		FB.AppRequest(
			message,
			null,
			app_non_users,
			null,
			null,
			string.Empty,
			Title,
			result => {
			if (result.Error != null || result.Cancelled) {
				Debug.Log("Error on Sharing "+result.Error);
			} else {
				PlayerPrefs.SetInt("coin",PlayerPrefs.GetInt("coin")+100);
			}
		});
	}

	void GetObjectId()
	{
		// Without publish permission nothing is posted and objectid keeps its earlier value.
		if (isFBLoggedIn () && isPublishPermission()) {
			var og = new Dictionary<string, string>();
			
			og["og:title"] = "Life";
			og["og:type"] = GameName+":life";
			og["fb:app_id"] = FBAppID;
			
			var param = new Dictionary<string, string>();
			// The Open Graph properties are sent as one JSON string under the object parameter.
			param["object"] = Json.Serialize(og);
			
			FB.API ("/me/objects/"+GameName+":life", HttpMethod.POST, r => {
				
				if(r.Error==null)
				{string c = r.RawResult;
					// Takes the 16 characters starting at index 7 of the raw response text as the
					// object id.
					c = c.Substring (7,16);
					objectid = c;
					
				}
				else
				{
					Debug.Log("error in id creation");
				}
				
				
			}, param);
		}
	}
	public void FBAskLife(string text,string Title)
	{

		if (isPublishPermission()) {
			// objectid is the one GetObjectId made at the publish login; at most 50 recipients,
			// and results are ignored.
			FB.AppRequest (
				text, 
				OGActionType.ASKFOR,
				objectid,
				app_users, 
				null,
				50,
				string.Empty,
				Title,
				result => {
			});
		}


	}
	/// <summary>
	/// Same request as above, but sent to the given recipient ids with no filter and no 50 cap.
	/// </summary>
	public void FBAskLife(List<string> id,string text,string Title)
	{
		
		if (isPublishPermission()) {
			FB.AppRequest (
				text, 
				OGActionType.ASKFOR,
				objectid,
				id, 
				string.Empty,
				Title,
				result => {
			});
		}
		
		
	}
	public void FBSendLife(string text,string Title)
	{

		if (isPublishPermission()) {
			FB.AppRequest (
				text, 
				OGActionType.SEND,
				objectid,
				app_users, 
				null,
				50,
				string.Empty,
				Title,
				result => {
			});
		}
		
		
	}
	public void FBSendLife (List<string> id, string requestid, string text, string Title)
	{
		if (isPublishPermission()) {
			FB.AppRequest (
				text, 
				OGActionType.SEND,
				objectid,
				id, 
				string.Empty,
				Title,
				result => {
			});
		}
	}

	public void FBCheckNotification()
	{
		// Each returned request is appended to FBLifeList in RequestResultCallback, and this call
		// does not clear the list first.
		FB.API ("/me/apprequests?fields=id,from,object,action_type", HttpMethod.GET, RequestResultCallback, null);
	
	}
	//deserialise the result data 
	void RequestResultCallback (IGraphResult result)
	{
		Dictionary<string,object> data = new Dictionary<string, object>();
		List<object> rdata = new List<object>();
		
		// An empty response leaves FBLifeList unchanged.
		if (!String.IsNullOrEmpty (result.RawResult)) {
			data = Json.Deserialize (result.RawResult) as Dictionary<string, object>;

			rdata = data ["data"] as List<object>;
			if(rdata!= null && rdata.Count>0)
			{
			foreach(object s in rdata)
			{
				
				Dictionary<string,object> apprequest = s as Dictionary<string, object>;
				// Each entry gives the request id, action type and sender id and name; the request
				// id goes into Life.Objectid.
				string requestid = apprequest["id"] as string;
				string type = apprequest["action_type"] as string;
				Dictionary<string,object> senderdata = apprequest["from"]as Dictionary<string, object>;
				string sid = senderdata["id"] as string;
				string sname = senderdata["name"] as string;
				
				
				FBLifeList.Add(new Life(sid,sname,type,requestid));
				
				
			}
		
		}
		}
	}
	// delete all the request
	public void FBDeleteResult()
	{
		// Lists pending requests, then DeleteResultCallback issues one DELETE per request id.
		FB.API ("/me/apprequests", HttpMethod.GET, DeleteResultCallback, null);

		
	}

	public  void FBDeleteResult(string id)
	{
		// Deletes one Graph object by id and ignores the result.
		FB.API ("/"+id, HttpMethod.DELETE, r=>{}, null);
	}
	void DeleteResultCallback (IGraphResult result)
	{
		Dictionary<string,object> data = new Dictionary<string, object>();
		List<object> rdata = new List<object>();
		
		if (!String.IsNullOrEmpty (result.RawResult)) {
			data = Json.Deserialize (result.RawResult) as Dictionary<string, object>;
			rdata = data ["data"] as List<object>;
			if(rdata!= null && rdata.Count>0)
			{
			foreach(object s in rdata)
			{
				
				Dictionary<string,object> apprequest = s as Dictionary<string, object>;
				string requestid = apprequest["id"] as string;

				FBDeleteResult(requestid);
			}
			
		}
	}
	}
	/// <summary>
	/// Coroutine: run it with StartCoroutine, and the texture is assigned only after the download
	/// has yielded.
	/// </summary>
	public  IEnumerator FBGetPicture(string facebookId,UITexture tex)

	{
		WWW www = new WWW("http://graph.facebook.com/" + facebookId + "/picture?width=210&height=210");
	
		
		yield return www; 
	
		// LoadImageIntoTexture replaces the texture's size, so 25x25 is only the initial
		// allocation.
		Texture2D picture = new Texture2D(25, 25);

		www.LoadImageIntoTexture(picture); 
	tex.mainTexture = picture;
	
		
	}
	public  IEnumerator FBGetPicture(string facebookId,SpriteRenderer sp)
	
	{
		WWW www = new WWW("http://graph.facebook.com/" + facebookId + "/picture?width=210&height=210");
		
		
		yield return www; 
		
		Texture2D picture = new Texture2D(2, 2);
		
		www.LoadImageIntoTexture(picture); 
		Rect rec = new Rect(0, 0, picture.width,  picture.height);
		// Pivot at the bottom-left corner with 0.25 pixels per unit, so a 210-pixel image spans
		// 840 world units.
		sp.sprite = Sprite.Create (picture, rec, new Vector2 (0, 0), 0.25f);
		Debug.Log ("fb pic");
		
	
		
	}
	// get the list of facebook friends also api to get highscore 
	public void FBGetFriends()
	{
		FB.API ("/me/friends?fields=id,name,scores", HttpMethod.GET, FriendCallBack, null);
		
		
	}
	void FriendCallBack (IGraphResult result)
	{
		// Cleared first, so an error or a missing data field leaves the list empty.
		FBFriendList.Clear ();
		
		Debug.Log (result.RawResult);
		JSONObject json = new JSONObject(result.RawResult);
		if (result.Error != null || json.GetField("data") == null)
			return;
		
		for(int fcount =0;fcount<json.GetField("data").Count;fcount++)
		{
			string name;
			string id ;
			name = json["data"][fcount]["name"].str;
			id = json["data"][fcount]["id"].str ;
			print(name + id);
			// With scores, the first score entry becomes the friend's level; without them, level
			// defaults to 1.
			if( json["data"][fcount]["scores"]!=null)
			{
				JSONObject score = json["data"][fcount]["scores"]["data"][0]["score"];
				print(score.ToString());
				
				// The score node's text is parsed as an int, so a node printing 12 gives level 12.
				FBFriendList.Add(new Friends(id,name,int.Parse(score.ToString())));
			}else
			{
				FBFriendList.Add(new Friends(id,name,1));
			}
		}
	}
		//api to set highscore 
	public void FBPostLevel(int level)
	{
		Debug.Log ("posting score");

		// The score is sent as a string form field, so level 5 posts score=5.
		var scoredata = new Dictionary<string, string> (){ { "score", level.ToString () } };
		FB.API ("/me/scores", HttpMethod.POST, result => {
			if (result.Error == null) {
				Debug.Log ("Score Posted ");

			} else {
				Debug.Log("Error");
			}
		}, scoredata);
	}
}
