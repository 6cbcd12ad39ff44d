// Stand-in for Unity's UI, events and TextMesh Pro (not Unity's code): only the members the game calls.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void Invoke() { foreach (var call in listeners.ToArray()) call(); }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
        public void Invoke(T0 arg0) { foreach (var call in listeners.ToArray()) call(arg0); }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
        public float fillAmount = 1f;
    }

    public class Button : Behaviour
    {
        public readonly UnityEvent onClick = new UnityEvent();
    }

    public class ScrollRect : Behaviour
    {
        public readonly UnityEvent<Vector2> onValueChanged = new UnityEvent<Vector2>();
    }

    public class GridLayoutGroup : Behaviour
    {
        public Vector2 spacing;
        public Vector2 cellSize;
        public RectOffset padding = new RectOffset(0, 0, 0, 0);
    }

    public class HorizontalLayoutGroup : Behaviour
    {
        public float spacing;
        public RectOffset padding = new RectOffset(0, 0, 0, 0);
    }

    public class VerticalLayoutGroup : Behaviour
    {
        public float spacing;
        public RectOffset padding = new RectOffset(0, 0, 0, 0);
    }

    public class LayoutElement : Behaviour
    {
        public float minWidth;
        public float minHeight;
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Behaviour
    {
        public string text;
        public UnityEngine.Color color = UnityEngine.Color.white;
    }
}
