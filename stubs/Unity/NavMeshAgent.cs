// Stands in for UnityEngine.AI.NavMeshAgent: no navigation mesh. SetDestination makes the agent walk
// straight toward the point at speed every frame (turning to face it) until it is within
// stoppingDistance; Stop/Resume (and isStopped) hold and release it.
using UnityEngine;

namespace UnityEngine.AI
{
	public sealed class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f, stoppingDistance;
		public bool isStopped;
		Vector3 m_Destination;
		bool hasPath;

		public Vector3 destination { get { return hasPath ? m_Destination : transform.position; } set { SetDestination(value); } }

		public bool SetDestination(Vector3 target)
		{
			m_Destination = target;
			hasPath = true;
			return true;
		}

		public void Stop() { isStopped = true; }
		public void Resume() { isStopped = false; }
		void Update()
		{
			if (!hasPath || isStopped)
				return;
			Vector3 d = m_Destination - transform.position;
			float dist = Vector3.Distance(m_Destination, transform.position);
			if (dist <= stoppingDistance || dist < 1e-4f)
				return;
			float step = speed * Time.deltaTime;
			if (step >= dist - stoppingDistance)
				step = dist - stoppingDistance;
			Vector3 dir = d * (1f / dist);
			transform.position = transform.position + dir * step;
			Vector3 flat = new Vector3(dir.x, 0f, dir.z);
			if (flat.x * flat.x + flat.z * flat.z > 1e-8f)
				transform.rotation = Quaternion.LookRotation(flat, Vector3.up);
		}
	}
}
