// Stand-in for the NGUI widget kit: buttons, toggles, text inputs, progress bars and sliders
using System.Collections.Generic;
using UnityEngine;

// Tints its target on hover and press; the tint is visual only.
public class UIButtonColor : MonoBehaviour { }

public class UIButton : UIButtonColor
{
    public List<EventDelegate> onClick = new List<EventDelegate>();
    bool mEnabled = true;

    // A disabled button takes no clicks (NGUI turns its collider off).
    public bool isEnabled { get { return enabled && mEnabled; } set { mEnabled = value; } }

    void OnClick() { if (isEnabled) EventDelegate.Execute(onClick); }
}

public class UIToggle : MonoBehaviour
{
    // Toggles sharing a non-zero group are exclusive: turning one on turns the others off.
    public int group;
    public bool startsActive;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    bool mIsActive, mStarted;

    public bool value
    {
        get { return mStarted ? mIsActive : startsActive; }
        set
        {
            if (!mStarted) startsActive = value;
            else if (group == 0 || value) Set(value);
        }
    }

    void Start()
    {
        if (mStarted) return;
        mStarted = true;
        mIsActive = !startsActive;
        Set(startsActive);
    }

    void OnClick() { if (enabled) value = !value; }

    void Set(bool state)
    {
        if (mIsActive == state) return;
        if (state && group != 0)
            foreach (UIToggle t in FindObjectsOfType<UIToggle>()) if (t != this && t.group == group && t.mIsActive) t.Set(false);
        mIsActive = state;
        EventDelegate.Execute(onChange);
    }

    public static UIToggle GetActiveToggle(int group)
    {
        foreach (UIToggle t in FindObjectsOfType<UIToggle>()) if (t.group == group && t.value) return t;
        return null;
    }
}

// Shows the listed objects while the toggle beside it is on, and hides them when it is off.
public class UIToggledObjects : MonoBehaviour
{
    public List<GameObject> activate = new List<GameObject>();

    void Awake()
    {
        UIToggle toggle = GetComponent<UIToggle>();
        if (toggle != null) toggle.onChange.Add(new EventDelegate(() => { foreach (GameObject go in activate) NGUITools.SetActive(go, toggle.value); }));
    }
}

public class UIInput : MonoBehaviour
{
    public UILabel label;
    public int characterLimit;
    // When set, a number typed in is kept between x and y.
    public Vector2 arrayLimit;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    [SerializeField] string mValue = "";

    public string value
    {
        get { return mValue; }
        set
        {
            string v = value ?? "";
            if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
            if (arrayLimit != Vector2.zero && int.TryParse(v, out int n))
                v = Mathf.Clamp(n, (int)arrayLimit.x, (int)arrayLimit.y).ToString();
            if (v == mValue) return;
            mValue = v;
            if (label != null) label.text = v;
            EventDelegate.Execute(onChange);
        }
    }

    public string text { get { return value; } set { this.value = value; } }

    // What pressing Enter in the field does.
    public void Submit() { EventDelegate.Execute(onSubmit); }
}

public class UIProgressBar : MonoBehaviour
{
    [SerializeField] protected UIWidget mFG;
    [SerializeField] protected float mValue = 1f;

    public UIWidget foregroundWidget { get { return mFG; } set { mFG = value; } }

    public float value
    {
        get { return mValue; }
        set { mValue = Mathf.Clamp01(value); OnChangeValue(mValue); }
    }

    // Redraws the bar for a new value; the foreground's fill is visual only.
    protected virtual void OnChangeValue(float value) { }
}

public class UISlider : UIProgressBar { }

public class UIScrollBar : UISlider { }
