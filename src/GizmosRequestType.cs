/// <summary>
/// Gizmo shapes that can be requested: a sphere at 0 or a line at 1.
/// </summary>
public enum GizmosRequestType
{
    Sphere = 0,
    Line,
}
