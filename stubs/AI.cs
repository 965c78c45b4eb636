// Stand-in for Unity's navigation agent (UnityEngine.AI): no navmesh; each frame the agent moves straight
// toward its destination and stops within stoppingDistance.
using System;

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public float speed, stoppingDistance;
        public Vector3 velocity;
        Vector3? destination;

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            return true;
        }

        internal override void Tick(float deltaTime)
        {
            if (destination == null || deltaTime == 0) return;
            var offset = destination.Value - transform.position;
            float distance = offset.magnitude;
            if (distance <= stoppingDistance)
            {
                velocity = default;
                return;
            }
            velocity = offset.normalized * speed;
            transform.position += offset.normalized * Math.Min(speed * deltaTime, distance);
        }
    }
}
