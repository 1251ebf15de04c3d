/*
 * Animates a shader color on the material of the first SkinnedMeshRenderer under this object. Each
 * tween update blends from toward to, stores the result in value and writes it to the material,
 * while Begin configures a tween and the context-menu commands copy between value and the
 * endpoints.
 */
using UnityEngine;

public class TweenMaterialColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;
    public string property;

    private Color _mValue;
    private SkinnedMeshRenderer skin;

    private void Awake()
    {
        skin = GetComponentInChildren<SkinnedMeshRenderer>();
    }

    private void OnDisable()
    {
        enabled = false;
    }

    public Color value
    {
        get
        {
            return _mValue;
        }
        set
        {
            _mValue = value;
        }
    }

    /// <summary>
    /// Tween's update function.
    /// </summary>
    protected override void OnUpdate(float factor, bool isFinished)
    {
        // Color.Lerp clamps factor to 0..1, so halfway from white to black gives (0.5, 0.5, 0.5,
        // 1).
        value = Color.Lerp(from, to, factor);
        skin.material.SetColor (property, _mValue);
    }
	
	
	 /// <summary>
	 /// Begin the tweening process.
    /// </summary>

    static public TweenMaterialColor Begin (GameObject go, string property, float duration, Color from, Color to)
    {
        TweenMaterialColor com = UITweener.Begin<TweenMaterialColor>(go, duration);
        com.from = from;
        com.to = to;
        com.duration = duration;
        com.property = property;

        // A zero or negative duration jumps straight to the end color and stops the tween.
        if (duration <= 0f)
        {
            com.Sample(1f, true);
            com.enabled = false;
        }
        return com;
    }

    [ContextMenu("Set 'From' to current value")]
    public override void SetStartToCurrentValue() { 
		from = this.value; }
    [ContextMenu("Set 'To' to current value")]
    public override void SetEndToCurrentValue() { 
		to = this.value; }

    [ContextMenu("Assume value of 'From'")]
    private void SetCurrentValueToStart() { 
		// Only the stored value changes here, and the material keeps its color until the next
		// update writes it.
		this.value = from; }

    [ContextMenu("Assume value of 'To'")]
    private void SetCurrentValueToEnd() { 
		this.value = to; }
}
