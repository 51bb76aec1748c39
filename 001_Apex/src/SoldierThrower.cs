/*
 * Runs one throw of defeated soldiers at a time for an army. Throw checks the death type with
 * ShouldThrow, places and turns a reused helper GameObject at the throw point, picks a Launch,
 * Sweep or Scatter mode and calls ThrowReachedSoldiers() once. Each Update then moves the throw point along
 * the flattened direction by speed times the combat delta time. It calls ThrowReachedSoldiers() again on
 * each step until the point passes the requested distance, and then IsDone turns true.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using net.velmevel.proto;
 
public partial class SoldierThrower {

	public SoldierThrower(Army parent)
	{
		m_army = parent;
		// Field initializers run before this body, so the helper object already exists when it is
		// parented under CombatMgr.Root.
		m_throwObject.transform.parent = CombatMgr.Root;
	}

	public void Throw(int numToThrow, AbilityDeathType deathType, Vector3 throwPoint, Vector3 forward, float speed, float distance)
	{
		if(ShouldThrow(deathType))
		{
			m_throwObject.transform.position = throwPoint;
			// LookRotation cannot face a zero vector, so a zero forward only logs a warning and
			// keeps the helper's previous rotation.
			if(forward!=Vector3.zero)
				m_throwObject.transform.rotation=Quaternion.LookRotation(forward);
			else
				Debug.LogWarning(j.StringTable.Get(52607));

			m_numToThrow = numToThrow;
			m_numThrown = 0;
			m_deathType = deathType;
			m_throwPoint = throwPoint;
			m_startPoint = throwPoint;
			m_direction = forward;
			// The y component is dropped before normalizing, so a forward of (3,4,0) moves the
			// point along (1,0,0).
			m_direction.y = 0;
			m_direction.Normalize();
			m_speed = speed;
			m_sqrDistance = distance*distance;			// Squared distance since we measure in SqrMags
			m_done = false;

			switch(m_deathType)
			{
			case AbilityDeathType.AD_ThrowForward:
				m_mode = ThrowMode.Launch;
				m_launchVector = Vector3.up + m_direction * 0.5f;
				ThrowReachedSoldiers();
				break;
			case AbilityDeathType.AD_ThrowLeft:
				Vector3 p1, p2;
				FindSideEnds(forward, m_throwObject.transform, out p1, out p2);
				m_throwPoint = p2;
				m_startPoint = p2;
				// Rotating forward (0,0,1) by -90 degrees about up gives (-1,0,0), so left throws
				// sweep left from the second point FindSideEnds returns. Right throws start from
				// the first point and rotate by +90.
				m_direction = Quaternion.AngleAxis(-90, Vector3.up) * forward;
				m_mode = ThrowMode.Sweep;
				m_speed *= 1;
				m_launchVector = Vector3.up + m_direction * 0.8f;
				ThrowReachedSoldiers();
				break;
			case AbilityDeathType.AD_ThrowRight:
				Vector3 p3, p4;
				FindSideEnds(forward, m_throwObject.transform, out p3, out p4);
				m_throwPoint = p3;
				m_startPoint = p3;
				m_direction = Quaternion.AngleAxis(90, Vector3.up) * forward;
				m_mode = ThrowMode.Sweep;
				m_speed *= 1;
				m_launchVector = Vector3.up + m_direction * 0.8f;
				ThrowReachedSoldiers();
				break;
			case AbilityDeathType.AD_ThrowRadius:
				m_mode = ThrowMode.Scatter;
				ThrowReachedSoldiers();
				break;
			case AbilityDeathType.AD_ThrowUp:
				m_mode = ThrowMode.Launch;
				m_launchVector = Vector3.up;
				ThrowReachedSoldiers();
				break;
			default:
				break;
			}
		}
		else
			m_done = true;
	}
	public void Update()
	{
		if(!m_done)
		{
			m_throwPoint += m_direction * m_speed * CombatTimebase.Instance.DeltaTime;
			// With speed 10 and delta 0.1 the point moves 1 unit per update. For distance 5 the
			// limit is 25, so at 5 units ThrowReachedSoldiers() still runs, and the sixth update (36) ends
			// the throw.
			if(Vector3.SqrMagnitude(m_throwPoint-m_startPoint) > m_sqrDistance)
				m_done = true;
			else
				ThrowReachedSoldiers();
		}
	}

	// Throws the army's living soldiers that the throw point has reached, up to the number asked
	// for: a Launch or Sweep throw takes those it has passed along its direction and throws them
	// by the launch vector, a Scatter throw takes those within the distance travelled and throws
	// them up and away from the start point.
	private void ThrowReachedSoldiers()
	{
		m_soldiers.Clear();
		foreach (Soldier soldier in m_army.ICO_Soldiers)
		{
			if (soldier != null && !soldier.IsDead && soldier.gameObject.activeSelf)
				m_soldiers.Add(soldier);
		}
		Vector3 travelled = m_throwPoint - m_startPoint;
		foreach (Soldier soldier in m_soldiers)
		{
			if (m_numThrown >= m_numToThrow)
				break;
			Vector3 offset = soldier.transform.position - m_startPoint;
			offset.y = 0;
			Vector3 launch = m_launchVector;
			if (m_mode == ThrowMode.Scatter)
			{
				if (offset.sqrMagnitude > travelled.sqrMagnitude)
					continue;
				launch = Vector3.up + offset.normalized;
			}
			else if (Vector3.Dot(offset, m_direction) > Vector3.Dot(travelled, m_direction))
				continue;
			soldier.Throw(launch + RandomVariance(), m_speed);
			m_numThrown++;
		}
	}

	// The two ends of the army's living soldiers across forward, seen from the helper at the throw
	// point: the first is the leftmost, the second the rightmost; with no soldier both are the
	// helper's position.
	private void FindSideEnds(Vector3 forward, Transform helper, out Vector3 left, out Vector3 right)
	{
		left = helper.position;
		right = helper.position;
		Vector3 side = Quaternion.AngleAxis(90, Vector3.up) * forward;
		side.y = 0;
		side.Normalize();
		float min = 0, max = 0;
		foreach (Soldier soldier in m_army.ICO_Soldiers)
		{
			if (soldier == null || soldier.IsDead)
				continue;
			Vector3 offset = soldier.transform.position - helper.position;
			float across = Vector3.Dot(offset, side);
			if (across < min) { min = across; left = helper.position + side * across; }
			if (across > max) { max = across; right = helper.position + side * across; }
		}
	}

	// Is the thrower done?  
	public bool IsDone() { return m_done; }

	// This is a left/right test.  since we're 2D this determines if the points are left or right of each other..
	private bool IsLeft(Vector3 lhs, Vector3 rhs)
	{
		lhs.y = 0;
		rhs.y = 0;
		// IsLeft((0,0,1),(1,0,0)) gets a cross product y of 1 and returns true; parallel vectors
		// give 0 and also return true.
		if( Vector3.Cross(lhs, rhs).y < 0 )
			return false;
		return true;
	}

	// Generate random variance for throws
	private Vector3 RandomVariance()
	{
		float variance = 0.3f;
		return new Vector3(	UnityEngine.Random.Range( -variance, variance ), 
							UnityEngine.Random.Range( -variance, variance ), 
							UnityEngine.Random.Range( -variance, variance ) );
	}

	// Get where the current throw will be coming from right now..
	public Vector3 GetThrowPoint()
	{
		return m_throwPoint;
	}

	/// <summary>
	/// Only these five types pass, so any other type makes Throw mark itself done at once and never
	/// reach its switch.
	/// </summary>
	public static bool ShouldThrow(AbilityDeathType deathType)
	{
		bool retval = false;
		switch(deathType)
		{
				case AbilityDeathType.AD_ThrowRadius:
				case AbilityDeathType.AD_ThrowForward:
				case AbilityDeathType.AD_ThrowLeft:
				case AbilityDeathType.AD_ThrowRight:
				case AbilityDeathType.AD_ThrowUp:
					retval = true;
					break;
				default:
					retval = false;
					break;
		}
		return retval;
	}

	private Army m_army;
	private GameObject m_throwObject = new GameObject(j.StringTable.Get(52714));
	private Vector3 m_startPoint = Vector3.zero;
	private Vector3 m_throwPoint = Vector3.zero;
	private Vector3 m_direction = Vector3.zero;
	private Vector3 m_launchVector = Vector3.zero;
	private List<Soldier> m_soldiers = new List<Soldier>();
	private enum ThrowMode { None, Sweep, Scatter, Launch };
	private ThrowMode m_mode;
	private int m_numToThrow;
	private int m_numThrown;
	private bool m_done;
	private float m_speed; // Speed
	private float m_sqrDistance;		// Squared distance from start to end of throw
	private AbilityDeathType m_deathType;
}
