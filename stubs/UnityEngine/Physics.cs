// Stand-in for Unity's 2D physics, written for this project: upright boxes, no mass.
namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        readonly HashSet<Collider2D> touching = new();

        public void AddForce(Vector2 force) => velocity += force * Time.deltaTime;

        // Moves the body, then meets each box that its own box begins to overlap.
        internal void Step(List<BoxCollider2D> boxes)
        {
            var t = transform;
            t.position += velocity * Time.deltaTime;
            var own = gameObject.GetComponent<BoxCollider2D>();
            if (own == null) return;
            foreach (var other in boxes.Where(b => b != own))
            {
                var d = t.position - other.transform.position;
                float ox = (own.size.x + other.size.x) / 2 - MathF.Abs(d.x), oy = (own.size.y + other.size.y) / 2 - MathF.Abs(d.y);
                if (ox <= 0 || oy <= 0)
                {
                    touching.Remove(other);
                    continue;
                }
                if (!touching.Add(other)) continue;
                if (own.isTrigger || other.isTrigger)
                {
                    gameObject.SendMessage("OnTriggerEnter2D", other);
                    other.gameObject.SendMessage("OnTriggerEnter2D", own);
                    continue;
                }
                // Bounce off the side it overlaps least, and out of the box.
                if (ox < oy)
                {
                    // Every solid contact reverses the velocity component in full, unlike Unity,
                    // whose default 2D physics material has no bounciness.
                    velocity.x = -velocity.x;
                    t.position.x += MathF.CopySign(ox, d.x);
                }
                else
                {
                    velocity.y = -velocity.y;
                    t.position.y += MathF.CopySign(oy, d.y);
                }
                gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = other.gameObject });
                other.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = gameObject });
            }
        }
    }

    public class Collider2D : Component
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size;
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }
}
