// Stand-in for the analytics plug-in (not the plug-in): Grid only holds one.
public class GoogleAnalyticsV4 : UnityEngine.MonoBehaviour
{
}
