/*
 * Abstract base for a Canvas component whose subclasses map points and apply a material; editor
 * Reset and OnValidate mark every child Graphic's material dirty so it is rebuilt.
 */
using UnityEngine;
using UnityEngine.UI;
[RequireComponent( typeof( Canvas ) )]
public abstract class CanvasMapping : MonoBehaviour
{
	protected Canvas TargetCanvas;

	protected virtual void Awake()
	{
		this.TargetCanvas = GetComponent<Canvas>();
	}

	protected virtual void Reset()
	{
		RefreshGraphics();
	}

	protected virtual void OnValidate()
	{
		RefreshGraphics();
	}

	protected void RefreshGraphics()
	{
		var graphics = GetComponentsInChildren<Graphic>();

		foreach ( var g in graphics )
		{
			g.SetMaterialDirty();
		}
	}

	/// <summary>
	/// Returns false when no mapping exists.
	/// </summary>
	public abstract bool TryMapPoint( Vector2 input, out Vector2 output );

	public abstract void ApplyMaterial( Material material );
}
