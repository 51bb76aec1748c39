/*
 * Owner of an FX animation control that raises a cancel event.
 */
using System;
using UnityEngine;
public interface IFXAnimControlOwner
{
    event Action IAC_cancel;
}
