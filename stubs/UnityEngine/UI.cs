// Stand-in for Unity's UI packages (UnityEngine.UI, UnityEngine.EventSystems, TextMeshPro): plain
// components holding the values the game sets and reads. Nothing is drawn and no pointer exists.
using System.Linq;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public bool raycastTarget = true;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class Slider : Behaviour
    {
        /// <summary>
        /// A plain field here; in Unity setting value clamps it to the slider's range and raises
        /// onValueChanged.
        /// </summary>
        public float value;
    }

    public class Dropdown : Behaviour
    {
        /// <summary>
        /// A plain field here; in Unity setting value clamps it to the options and raises
        /// onValueChanged.
        /// </summary>
        public int value;
    }

    public class InputField : Behaviour
    {
        /// <summary>
        /// A plain field here; in Unity setting text raises onValueChanged.
        /// </summary>
        public string text = "";
    }

    public class ScrollRect : Behaviour
    {
        public float verticalNormalizedPosition = 1f;
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
    public interface IDropHandler : IEventSystemHandler { void OnDrop(PointerEventData eventData); }

    public class PointerEventData
    {
        public enum InputButton { Left, Right, Middle }

        public InputButton button;
        // The object whose drag handler took the drag under way.
        public GameObject pointerDrag;

        /// <summary>
        /// The event system passed in is ignored here; Unity's event data keeps it.
        /// </summary>
        public PointerEventData(EventSystem eventSystem) { }
    }

    // The scene's event system; with no pointer, nothing is under it.
    public class EventSystem : MonoBehaviour
    {
        public GameObject currentSelectedGameObject;

        public static EventSystem current =>
            Engine.Registered<MonoBehaviour>().OfType<EventSystem>().FirstOrDefault(e => e.isActiveAndEnabled);

        /// <summary>
        /// Always false here; in Unity this reports whether the pointer is over a UI object.
        /// </summary>
        public bool IsPointerOverGameObject() => false;
    }
}

namespace TMPro
{
    public class TMP_Text : UnityEngine.UI.Graphic
    {
        public string text = "";
    }

    public class TextMeshPro : TMP_Text { }
}
