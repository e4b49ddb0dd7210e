/*
 * Returns the patrol point an agent should head for, given the agent's position, and moves to the
 * next point once the agent gets within the trigger distance. The patrol type decides what happens
 * after the last point. Gizmos draw the route in the editor.
 */
using UnityEngine;

public partial class PatrolPath : MonoBehaviour {
    public float patrolPointTriggerDist = 25f;
    public Transform[] patrolPoints;
    public PatrolType patrolType;
    [HideInInspector]
    public int currentPatrolIndex = 0;
    /// <summary>
    /// Step added to the index each time a point is reached; only PingPong flips it to -1.
    /// </summary>
    private int direction = 1;

    public Vector3 GetTargetPosition(Vector3 currentPosition) {
        // Compares squared distances to skip a square root; with the default of 25, a point counts
        // as reached inside 625 squared units.
        float sqrDist = Vector3.SqrMagnitude(currentPosition - patrolPoints[currentPatrolIndex].position);
        if (sqrDist < patrolPointTriggerDist * patrolPointTriggerDist) {
            if (patrolType == PatrolType.Destination) {//has a destination, stop there
                currentPatrolIndex += direction;
                if (currentPatrolIndex >= patrolPoints.Length) {
                    // Steps back to the last index, so the agent keeps getting the final point.
                    currentPatrolIndex -= direction;
                    return patrolPoints[currentPatrolIndex].position;
                }
            } else if (patrolType == PatrolType.Looping) {//start over again
                currentPatrolIndex += direction;
                if (currentPatrolIndex >= patrolPoints.Length) {
                    currentPatrolIndex = 0;
                }
            } else if (patrolType == PatrolType.PingPong) {//goes backwards
                currentPatrolIndex += direction;
                // Past either end, the direction flips and the index steps back: with 3 points,
                // index 3 becomes 2, and the next reached point moves it to 1.
                if (currentPatrolIndex >= patrolPoints.Length || currentPatrolIndex < 0) {
                    direction *= -1;
                    currentPatrolIndex += direction;
                }
            }
        }
        return patrolPoints[currentPatrolIndex].position;
    }

    private void OnDrawGizmos() {
        for (int i = 0; i < patrolPoints.Length; i++) {
            Gizmos.color = Color.yellow;
            Gizmos.DrawSphere(patrolPoints[i].position, 25f);
            if (i + 1 < patrolPoints.Length) {
                Gizmos.DrawLine(patrolPoints[i].position, patrolPoints[i + 1].position);
            }

        }
    }
    private void OnDrawGizmosSelected() {
        Gizmos.color = Color.cyan;
        // Marks the route's first point with a larger sphere while the object is selected.
        Gizmos.DrawSphere(patrolPoints[0].position, 35f);
    }
}
