/*
 * Starts a Flurry session when this object starts, logs an event every 300 frames and ends the
 * session when the object is destroyed.
 */
using UnityEngine;

public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
    public MonoPInvokeCallbackAttribute(System.Type type)
    { }
}

public class main : MonoBehaviour
{
	private string FLURRY_API		= "YOUR_FLURRY_API_KEY";
    public main()
    {

    }
    
    void Start()
    {
    FlurryAgent.Instance.onStartSession(FLURRY_API);

    }
    
    void Update()
    {
        // At 60 frames per second, that is every five seconds.
        if (Time.frameCount % 300 == 0)
        {
            FlurryAgent.Instance.logEvent("test update");
        }
    }
    void OnDestroy()
    {
        FlurryAgent.Instance.onEndSession();
    }
}
