using UnityEngine;

namespace usequencer
{
/// <summary>
/// Moves a deploy occupier with the finger while it is dragged, and puts it down on the cell under
/// it when the drag ends: on a cell it may take, it stays there; elsewhere it goes back to where
/// the drag began. Added to the occupier's object for one drag and removed after it.
/// </summary>
public abstract class DeployDraggingObject : MonoBehaviour
{
	public DeployMgr mgr;

	public Vector3 dragHitPoint;

	public float moveTolerance;

	public DistanceUnit distanceUnit;

	private DeployGridPosition m_startOrigin;

	private Vector3 m_grabOffset;

	private Vector2 m_startScreenPos;

	private bool m_moved;

	private Vector3 m_position;

	protected abstract IDeployOccupier Occupier { get; }

	protected DeployAreaArmy Area
	{
		get { return mgr.armyDeployArea; }
	}

	/// <summary>
	/// The occupier keeps the point it was grabbed at under the finger.
	/// </summary>
	public void Init()
	{
		m_startOrigin = Occupier.OccupyOrigin;
		m_position = Area != null ? Area.GridToWorld(m_startOrigin) : dragHitPoint;
		m_grabOffset = m_position - dragHitPoint;
	}

	public void OnDragBegin(Vector2 position, Vector2 startPosition)
	{
		m_startScreenPos = startPosition;
		m_moved = false;
		Occupier.IsHighlighted = true;
		Move(position);
	}

	/// <summary>
	/// The drag gesture, sent on to the object it started on.
	/// </summary>
	void OnDrag(DragGesture gesture)
	{
		if (gesture.State == GestureRecognitionState.Ended)
		{
			Drop();
		}
		else if (gesture.State == GestureRecognitionState.InProgress)
		{
			Move(gesture.Position);
		}
	}

	/// <summary>
	/// Puts the occupier back where the drag began.
	/// </summary>
	public void Cancel()
	{
		if (Area != null)
		{
			Area.Occupy(Occupier, m_startOrigin);
		}
		Finish();
	}

	/// <summary>
	/// Moves within the move tolerance of the start do not count, so a shaky tap does not drag.
	/// </summary>
	private void Move(Vector2 screenPosition)
	{
		if (!m_moved && (screenPosition - m_startScreenPos).magnitude < moveTolerance)
		{
			return;
		}
		m_moved = true;
		Vector3 hitPoint = Vector3.zero;
		if (Area == null || !mgr.GetHitPoint(screenPosition, ref hitPoint))
		{
			return;
		}
		m_position = hitPoint + m_grabOffset;
		Occupier.OccupierWorldPosition = m_position;
		DeployGridPosition cell;
		Occupier.IsPositionValid = Area.WorldToGrid(m_position, out cell, false) && CanPlace(cell);
	}

	private void Drop()
	{
		DeployGridPosition cell = null;
		bool onGrid = Area != null && Area.WorldToGrid(m_position, out cell, false);
		if (onGrid && CanPlace(cell))
		{
			Place(cell, m_startOrigin);
		}
		else if (Area != null)
		{
			Area.Occupy(Occupier, m_startOrigin);
		}
		Occupier.IsPositionValid = true;
		// The deploy previews aim anew from the new layout.
		TargetMgr.Instance.RunDeployTargeting();
		mgr.UpdateDeployAbilityTargetIndicators(Occupier, Occupier.OccupyOrigin, true);
		Occupier.PlayDropFXs();
		mgr.TriggerArmyReleased();
		Finish();
	}

	protected virtual bool CanPlace(DeployGridPosition cell)
	{
		return Area.CanOccupy(Occupier, cell, Occupier.OccupyOffsets);
	}

	protected virtual void Place(DeployGridPosition cell, DeployGridPosition startOrigin)
	{
		Area.Occupy(Occupier, cell);
	}

	private void Finish()
	{
		Occupier.IsHighlighted = false;
		Destroy(this);
	}
}
}
