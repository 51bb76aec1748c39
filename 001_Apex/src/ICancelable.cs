/*
 * One method, CancelIt, for anything that can be cancelled.
 */
using UnityEngine;

public interface ICancelable
{
	void CancelIt();
}
