/*
 * Sets the world rotation and the particle start lifetime of a given object from a fixed table
 * keyed by a grid cell, with rows and columns each running 0 to 7. The single public method
 * AnimPos holds the whole table as eight if/else-if chains, one per row, and keeps no state
 * between calls, so callers can invoke it in any order and as often as needed. The Start and
 * Update hooks are empty and do nothing each frame.
 */
using UnityEngine;

/// <summary>
/// this Script is Used to Animate Balloon position values
/// </summary>
public class PoppyTimeAnimation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Looks up the cell (Row, Col) and writes two values onto gm: its world-space rotation, built
	/// with Quaternion.Euler from three angles in degrees, and the startLifetime of its
	/// ParticleSystem. A branch matches only when Row and Col are both in 0..7; any other pair,
	/// such as (8, 0) or (-1, 3), leaves gm untouched and raises no error. gm must carry a
	/// ParticleSystem, because GetComponent would otherwise return null and the lifetime write
	/// would throw after the rotation had already changed.
	/// </summary>
	public void AnimPos(int Row,int Col,GameObject gm){
		// Each row has its own chain, and Row is fixed for the call, so at most one branch in the
		// whole method runs, even though every later chain is still tested.
		if (Row == 0 && Col == 0) {
			// Assigning transform.rotation sets the absolute world orientation, replacing any
			// rotation inherited from a parent rather than adding to it.
			gm.transform.rotation=Quaternion.Euler(74f, -114f, -114f);
			// The lifetime is in seconds; the cell (0, 0) gives particles 0.18 s, the shortest
			// value in the table, shared only with (0, 1).
			gm.GetComponent<ParticleSystem>().startLifetime = 0.18f;
		} else if(Row == 0 && Col == 1) {
			gm.transform.rotation=Quaternion.Euler(80f, 135f, 133f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.18f;
		}else if(Row == 0 && Col == 2) {
			gm.transform.rotation=Quaternion.Euler(59f,102f, 102f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.2f;
		}else if(Row == 0 && Col == 3) {
			gm.transform.rotation=Quaternion.Euler(43f, 97f, 98f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.22f;
		}else if(Row == 0 && Col == 4) {
			gm.transform.rotation=Quaternion.Euler(34f, 79f, 33f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.29f;
		}else if(Row == 0 && Col == 5) {
			gm.transform.rotation=Quaternion.Euler(25f, 70f, 27f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.35f;
		}else if(Row == 0 && Col == 6) {
			gm.transform.rotation=Quaternion.Euler(22f, 65f, 24f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.44f;
		}else if(Row == 0 && Col == 7) {
			gm.transform.rotation=Quaternion.Euler(17f, 63f, 23f);
			// Row 0 lifetimes climb from 0.18 at Col 0 to 0.44 at Col 6, and Col 7 goes back to
			// 0.2, so no formula reproduces the table and each cell must be edited on its own.
			gm.GetComponent<ParticleSystem>().startLifetime = 0.2f;
		}
		// Row 1 example: AnimPos(1, 3, gm) matches this chain's fourth branch and sets Euler
		// angles (47, 50, 1) with a lifetime of 0.32 s.
		if (Row == 1 && Col == 0) {
			gm.transform.rotation=Quaternion.Euler(62f, -21f, -81f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.25f;
		} else if(Row == 1 && Col == 1) {
			gm.transform.rotation=Quaternion.Euler(63f, 13f, -43f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.27f;
		}else if(Row == 1 && Col == 2) {
			gm.transform.rotation=Quaternion.Euler(56f,38f, -13f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.29f;
		}else if(Row == 1 && Col == 3) {
			gm.transform.rotation=Quaternion.Euler(47f, 50f,1f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.32f;
		}else if(Row == 1 && Col == 4) {
			gm.transform.rotation=Quaternion.Euler(38f, 56f, 9f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.38f;
		}else if(Row == 1 && Col == 5) {
			gm.transform.rotation=Quaternion.Euler(32f, 59f, 14f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.42f;
		}else if(Row == 1 && Col == 6) {
			gm.transform.rotation=Quaternion.Euler(28f, 60f, 17f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.49f;
		}else if(Row == 1 && Col == 7) {
			gm.transform.rotation=Quaternion.Euler(24f, 59f, 16f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.57f;
		}
		// Row 2 lifetimes rise steadily with the column, from 0.35 at Col 0 to 0.6 at Col 7, while
		// the first Euler angle falls from 61 to 29.
		if (Row == 2 && Col == 0) {
			gm.transform.rotation=Quaternion.Euler(61f, -16f, -78f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.35f;
		} else if(Row == 2 && Col == 1) {
			gm.transform.rotation=Quaternion.Euler(62f, 7f, -51f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.35f;
		}else if(Row == 2 && Col == 2) {
			gm.transform.rotation=Quaternion.Euler(58f,29f, -25f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.37f;
		}else if(Row == 2 && Col == 3) {
			gm.transform.rotation=Quaternion.Euler(51f, 41f,-10f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.39f;
		}else if(Row == 2 && Col == 4) {
			gm.transform.rotation=Quaternion.Euler(44f, 49f, 0f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.44f;
		}else if(Row == 2 && Col == 5) {
			gm.transform.rotation=Quaternion.Euler(38f, 54f, 6f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.5f;
		}else if(Row == 2 && Col == 6) {
			gm.transform.rotation=Quaternion.Euler(33f, 56f, 10f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.55f;
		}else if(Row == 2 && Col == 7) {
			gm.transform.rotation=Quaternion.Euler(29f, 57f, 13f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.6f;
		}
		// In Row 3, Col 0 and Col 1 share a lifetime of 0.43, so only the rotation tells those two
		// cells apart.
		if (Row == 3 && Col == 0) {
			gm.transform.rotation=Quaternion.Euler(61f,-12f, -73f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.43f;
		} else if(Row == 3 && Col == 1) {
			gm.transform.rotation=Quaternion.Euler(62f, 8f, -49f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.43f;
		}else if(Row == 3 && Col == 2) {
			gm.transform.rotation=Quaternion.Euler(59f,25f, -30f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.44f;
		}else if(Row == 3 && Col == 3) {
			gm.transform.rotation=Quaternion.Euler(54f, 37f,-16f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.47f;
		}else if(Row == 3 && Col == 4) {
			gm.transform.rotation=Quaternion.Euler(49f, 45f,-6f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.5f;
		}else if(Row == 3 && Col == 5) {
			gm.transform.rotation=Quaternion.Euler(43f, 50f, 1f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.55f;
		}else if(Row == 3 && Col == 6) {
			gm.transform.rotation=Quaternion.Euler(37f, 52f, 1f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.62f;
		}else if(Row == 3 && Col == 7) {
			gm.transform.rotation=Quaternion.Euler(33f, 52f, 5f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.67f;
		}
		// In Row 4 the third Euler angle climbs from -73 at Col 0 to -2 at Col 6 and Col 7.
		if (Row == 4 && Col == 0) {
			gm.transform.rotation=Quaternion.Euler(59f,-9f, -73f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.52f;
		} else if(Row == 4 && Col == 1) {
			gm.transform.rotation=Quaternion.Euler(59f, 6f, -55f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.52f;
		}else if(Row == 4 && Col == 2) {
			gm.transform.rotation=Quaternion.Euler(57f,19f, -39f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.54f;
		}else if(Row == 4 && Col == 3) {
			gm.transform.rotation=Quaternion.Euler(53f, 30f,-25f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.56f;
		}else if(Row == 4 && Col == 4) {
			gm.transform.rotation=Quaternion.Euler(49f, 38f,-16f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.59f;
		}else if(Row == 4 && Col == 5) {
			gm.transform.rotation=Quaternion.Euler(45f, 44f,-8f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.63f;
		}else if(Row == 4 && Col == 6) {
			gm.transform.rotation=Quaternion.Euler(40f, 48f,-2f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.68f;
		}else if(Row == 4 && Col == 7) {
			gm.transform.rotation=Quaternion.Euler(36f, 48f,-2f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.67f;
		}
		// Row 5 starts at a lifetime of 0.61 for Col 0, then Col 1 drops to 0.54 before the values
		// rise again to 0.7 at Col 7.
		if (Row == 5 && Col == 0) {
			gm.transform.rotation=Quaternion.Euler(58f,-8f, -74f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.61f;
		} else if(Row == 5 && Col == 1) {
			gm.transform.rotation=Quaternion.Euler(75f, 10f, -57f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.54f;
		}else if(Row == 5 && Col == 2) {
			gm.transform.rotation=Quaternion.Euler(72f,33f, -33f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.55f;
		}else if(Row == 5 && Col == 3) {
			gm.transform.rotation=Quaternion.Euler(67f, 48f,-17f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.57f;
		}else if(Row == 5 && Col == 4) {
			gm.transform.rotation=Quaternion.Euler(61f, 57f,-7f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.59f;
		}else if(Row == 5 && Col == 5) {
			gm.transform.rotation=Quaternion.Euler(56f, 62f,-1f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.62f;
		}else if(Row == 5 && Col == 6) {
			gm.transform.rotation=Quaternion.Euler(51f, 65f, 2f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.66f;
		}else if(Row == 5 && Col == 7) {
			gm.transform.rotation=Quaternion.Euler(47f, 68f, 5f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.7f;
		}
		// Row 6 keeps 0.61 for its first three columns and then rises to 0.75 at Col 7.
		if (Row == 6 && Col == 0) {
			gm.transform.rotation=Quaternion.Euler(74f,-16f, -85f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.61f;
		} else if(Row == 6 && Col == 1) {
			gm.transform.rotation=Quaternion.Euler(79f, 16f, -51f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.61f;
		}else if(Row == 6 && Col == 2) {
			gm.transform.rotation=Quaternion.Euler(76f,44f, -23f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.61f;
		}else if(Row == 6 && Col == 3) {
			gm.transform.rotation=Quaternion.Euler(71f, 57f,-9f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.62f;
		}else if(Row == 6 && Col == 4) {
			gm.transform.rotation=Quaternion.Euler(66f, 65f,-1f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.65f;
		}else if(Row == 6 && Col == 5) {
			gm.transform.rotation=Quaternion.Euler(61f, 69f, 3f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.68f;
		}else if(Row == 6 && Col == 6) {
			gm.transform.rotation=Quaternion.Euler(55f, 72f, 7f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.71f;
		}else if(Row == 6 && Col == 7) {
			gm.transform.rotation=Quaternion.Euler(51f, 74f, 8f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.75f;
		}
		// Row 7 uses second angles near 180 degrees, such as -164 at Col 0 and 173 at Col 1, and
		// third angles down to -176; Quaternion.Euler accepts any degree value, so these need no
		// wrapping into a smaller range.
		if (Row == 7 && Col == 0) {
			gm.transform.rotation=Quaternion.Euler(74f,-164f, -77f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.7f;
		} else if(Row == 7 && Col == 1) {
			gm.transform.rotation=Quaternion.Euler(75f, 173f, -100f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.61f;
		}else if(Row == 7 && Col == 2) {
			gm.transform.rotation=Quaternion.Euler(81f,114f, -159f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.67f;
		}else if(Row == 7 && Col == 3) {
			gm.transform.rotation=Quaternion.Euler(75f, 106f,-167f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.68f;
		}else if(Row == 7 && Col == 4) {
			gm.transform.rotation=Quaternion.Euler(70f, 102f,-172f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.7f;
		}else if(Row == 7 && Col == 5) {
			gm.transform.rotation=Quaternion.Euler(64f, 99f, -174f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.73f;
		}else if(Row == 7 && Col == 6) {
			gm.transform.rotation=Quaternion.Euler(59f, 98f, -175f);
			gm.GetComponent<ParticleSystem>().startLifetime = 0.77f;
		}else if(Row == 7 && Col == 7) {
			gm.transform.rotation=Quaternion.Euler(56f, 98f, -176f);
			// The cell (7, 7) gives the longest lifetime in the table, 0.8 s.
			gm.GetComponent<ParticleSystem>().startLifetime = 0.8f;
		}
	}
}
