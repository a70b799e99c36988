// Stand-in for the Unity engine: uGUI (RectTransform, Canvas, Graphic, Text, Image, Slider, Button, CanvasScaler)
// and the EventSystems handler interfaces; a test hands a click or drag in by calling the handler, as the EventSystem would.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class RectTransform : Transform
	{
		public Rect rect { get; internal set; }
	}

	public class Canvas : Behaviour { }

	public static partial class Host
	{
		public static void SetRect(RectTransform t, float width, float height) { t.rect = new Rect(-width / 2f, -height / 2f, width, height); }
	}
}

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color { get; set; } = Color.white;
		public RectTransform rectTransform { get { return transform as RectTransform; } }
		public void SetMaterialDirty() { }
	}

	public class Text : Graphic
	{
		public string text { get; set; } = "";
	}

	public class Image : Graphic
	{
		public Sprite sprite { get; set; }
	}

	public class Slider : Behaviour
	{
		public class SliderEvent
		{
			readonly List<Action<float>> listeners = new List<Action<float>>();
			public void AddListener(Action<float> call) { listeners.Add(call); }
			internal void Invoke(float value) { foreach (Action<float> call in listeners.ToArray()) call(value); }
		}

		float current;
		public SliderEvent onValueChanged { get; set; } = new SliderEvent();
		public float value
		{
			get { return current; }
			set { if (current == value) return; current = value; onValueChanged.Invoke(value); }
		}
	}

	public class Button : Behaviour { }

	public class CanvasScaler : Behaviour { }
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
		public Vector2 position { get; set; }
		public Vector2 delta { get; set; }
	}

	public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
	public interface IPointerClickHandler { void OnPointerClick(PointerEventData eventData); }
	public interface IBeginDragHandler { void OnBeginDrag(PointerEventData eventData); }
	public interface IDragHandler { void OnDrag(PointerEventData eventData); }
	public interface IEndDragHandler { void OnEndDrag(PointerEventData eventData); }
}

// src imports these namespaces and uses nothing from them; a namespace is only visible to src when it holds a type.
namespace UnityEngine.SceneManagement { internal static class Imported { } }
namespace UnityEngine.Networking { internal static class Imported { } }
