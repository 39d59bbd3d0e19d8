// Stands in for EasyTouch (HedgehogTeam.EasyTouch): no touch device here, so the events exist
// for subscribers and never fire.
namespace HedgehogTeam.EasyTouch
{
    public class BaseFinger
    {
        public UnityEngine.Vector2 deltaPosition;
    }

    public class Gesture : BaseFinger { }

    public class EasyTouch
    {
        public delegate void SwipeHandler(Gesture gesture);
        public delegate void DragHandler(Gesture gesture);
        public delegate void DragEndHandler(Gesture gesture);
        public delegate void SwipeEndHandler(Gesture gesture);

#pragma warning disable CS0067 // never raised: there is no touch input
        public static event SwipeHandler On_Swipe;
        public static event DragHandler On_Drag;
        public static event DragEndHandler On_DragEnd;
        public static event SwipeEndHandler On_SwipeEnd;
#pragma warning restore CS0067
    }
}
