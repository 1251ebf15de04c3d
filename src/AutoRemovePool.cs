// Put on a part of a pooled model: the path of the pool it goes back to.
using UnityEngine;

public class AutoRemovePool : MonoBehaviour
{
	public string poolPath;

	public void SetPoolPath(string path)
	{
		poolPath = path;
	}
}
