// Stand-in for the HUD Text add-on's UIFollowTarget: keeps a UI object over a 3D target, seen through the game camera.
using UnityEngine;

public class UIFollowTarget : MonoBehaviour
{
    public Transform target;
    public Camera gameCamera;
    public Camera uiCamera;

    void LateUpdate()
    {
        if (target == null || gameCamera == null) return;
        if (uiCamera == null) uiCamera = NGUITools.FindCameraForLayer(gameObject.layer);
        if (uiCamera == null) return;
        Vector3 p = uiCamera.ViewportToWorldPoint(gameCamera.WorldToViewportPoint(target.position));
        p.z = transform.position.z;
        transform.position = p;
    }
}
