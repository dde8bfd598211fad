// Stand-in for UnityEngine.AI.NavMeshAgent: a record of where the agent is sent; no path is walked.
namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public Vector3 destination;
        public bool isStopped;

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            return true;
        }
    }
}
