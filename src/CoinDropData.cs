/*
 * Holds a coin drop's amount and position, with the target set one forward vector beyond that
 * position.
 */
using UnityEngine;

public class CoinDropData
{
    public int amount;
    public Vector3 pos;
    public Vector3 target;

    public CoinDropData(int amount, Vector3 pos, Vector3 forward)
    {
        this.amount = amount;
        this.pos = pos;
        this.target = pos + forward;
    }
}
