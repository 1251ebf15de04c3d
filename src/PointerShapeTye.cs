/// <summary>
/// Shapes a pointer can take: circle, square, hand, reversed hand or circle particle.
/// </summary>
public enum PointerShapeTye
{
   CIRCLE , SQUARE , HAND , HAND_REVERSE, CIRCLE_PARTICLE
}
