/*
 * Empty UILabel subclass, listed in the NGUI component menu.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("NGUI/UI/NGUI Label Localization")]
public class UILabelLocalization : UILabel
{
   
}
