/*
 * Caches the UILabel on the same GameObject in Awake, so Show can set its text, font size and
 * colour; Hide deactivates the object.
 */
using UnityEngine;

public class ActionTextEffect : MonoBehaviour
{
  private UILabel label;

  void Awake()
  {
    label = GetComponent<UILabel>();
  }

  public void Show(string text, int size, Color color)
  {
    label.text = text;
    label.fontSize = size;
    label.color = color;
  }

  public void Hide()
  {
    NGUITools.SetActive(gameObject, false);
  }
}
