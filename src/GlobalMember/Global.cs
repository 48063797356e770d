using UnityEngine;


namespace GlobalMember
{
    /// <summary>
    /// Static fields shared by every script: screen and popup states, page index and toggle flags.
    /// </summary>
    public class Global : MonoBehaviour
    {
        public static int gamestate;
        public static int balloonstate;
        public static int colornum;
        public static int viewnum;
        public static bool bsbool;
        public static bool esbool;
    }
}
