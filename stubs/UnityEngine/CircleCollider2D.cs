// Stand-in for Unity's CircleCollider2D: touching when the centres are no further apart than
// the two radii.
namespace UnityEngine
{
    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        internal override bool Touches(Collider2D other)
        {
            Vector3 d = transform.position - other.transform.position;
            float reach = radius + ((other as CircleCollider2D)?.radius ?? 0);
            return d.x * d.x + d.y * d.y <= reach * reach;
        }
    }
}
