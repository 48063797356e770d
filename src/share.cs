/*
 * Opens share pages in the browser through Application.OpenURL. The button's object name picks the
 * service, and any name other than the first two falls through to the last one.
 */
using UnityEngine;

public class share : MonoBehaviour
{
    private const string FACEBOOK_APP_ID = "YOUR_FACEBOOK_APP_ID";
    private const string FACEBOOK_URL = "https://www.facebook.com/";
    private const string TWITTER_ADDRESS = "http://twitter.com/intent/tweet";
    private const string INSTARGRAM_URL = "http://instagram.com";
    private string obname;
    private byte[] captureScreenShot;
    public static void ShareToFacebook()
    {
        Application.OpenURL(FACEBOOK_URL + "?app_id=" + FACEBOOK_APP_ID);
    }
    public static void ShareToTwitter(string textToDisplay, string language)
    {
        // Both values are URL-escaped; the button passes an empty text, so only the language
        // reaches the tweet page.
        Application.OpenURL(TWITTER_ADDRESS + "?text=" + WWW.EscapeURL(textToDisplay) + "&lang=" + WWW.EscapeURL(language));
    }
    public static void ShareToInstargram()
    {
        Application.OpenURL(INSTARGRAM_URL);
    }
	// Use this for initialization
	void Start () {
	    obname = transform.name;
	}
    void OnMouseUp()
    {
        if(obname == "1_facebook")
        {
            ShareToFacebook();
        }else if (obname == "2_twitter")
        {
            ShareToTwitter(string.Empty, "kor");
        }else
        {
            ShareToInstargram();
        }
    }
}
