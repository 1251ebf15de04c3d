/*
 * A view that turns its transform to face the given target point.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class CoinView : View
{
    private float delayMove;

    public void SetValue(Vector3 target, int amount)
    {
        var tr = this.transform;
        tr.LookAt(target);
    }
}
