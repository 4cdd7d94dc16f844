// Stand-in for the Unity engine's 2D physics (UnityEngine): not Unity's code. Only what the
// scripts see: colliders, bodies and the contacts that the host makes when a dragged object
// is moved onto another.
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public enum RigidbodyConstraints2D
    {
        None,
        FreezeAll
    }

    public class Rigidbody2D : Component
    {
        public float gravityScale;
        public RigidbodyConstraints2D constraints = RigidbodyConstraints2D.FreezeAll;
    }

    public struct ContactPoint2D
    {
        public Vector2 point;
    }

    public class Collision2D
    {
        public GameObject gameObject;
        public Transform transform;
        public ContactPoint2D[] contacts;
    }

    public static class Physics2D
    {
        /// <summary>The dragged object touches the target: both sides' scripts get OnCollisionEnter2D
        /// when each side has an enabled collider on an active object (the dragged side counts its
        /// children's colliders, as a body does). Returns whether they touched.</summary>
        public static bool Contact(GameObject dragged, GameObject target)
        {
            if (!HasColliderInTree(dragged) || !HasCollider(target))
            {
                return false;
            }
            Send(dragged, target, "OnCollisionEnter2D");
            return true;
        }

        /// <summary>They no longer touch: both sides get OnCollisionExit2D.</summary>
        public static void EndContact(GameObject dragged, GameObject target)
        {
            Send(dragged, target, "OnCollisionExit2D");
        }

        static void Send(GameObject dragged, GameObject target, string message)
        {
            Vector2 point = target.transform.position;
            Engine.SendMessage(dragged, message, new Collision2D { gameObject = target, transform = target.transform, contacts = new[] { new ContactPoint2D { point = point } } });
            Engine.SendMessage(target, message, new Collision2D { gameObject = dragged, transform = dragged.transform, contacts = new[] { new ContactPoint2D { point = point } } });
        }

        static bool HasCollider(GameObject go)
        {
            Collider2D collider = go.GetComponent<Collider2D>();
            return collider != null && collider.isActiveAndEnabled;
        }

        static bool HasColliderInTree(GameObject go)
        {
            return HasCollider(go) || go.transform.children.Any(child => HasColliderInTree(child.gameObject));
        }
    }
}
