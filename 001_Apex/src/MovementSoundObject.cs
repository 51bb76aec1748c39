using UnityEngine;
using System;

// Movement sound object is used to respond to the movement sound events
// of the Unit. It will play a random variation of the sound named by the event,
// The randomness logic is provided by the Sound Manager.
public class MovementSoundObject : SoundObject
{
	// Reference to interface so we can grab onto the Events
	public IArmySoundEvents armySounds;
	
	
	// Clients shouldn't call this directly, however, the purpose
    // here is to allow someone using their current sound object
    // to still get the movement sound events.
	// The underlying logic is that, if the object is not
	// found to exist, then we will create then Sound Object Component
    // add it to the instance
	public static void Initialize(GameObject obj)
	{
		// Adds the component at most once per object; a null object is ignored.
		if (obj == null)
		{
			return;
		}
		
		if (obj.GetComponent<MovementSoundObject>() != null)
		{
			return;
		}
		
		MovementSoundObject movementSoundObj = obj.AddComponent<MovementSoundObject>();
	}
	
	protected override void Start ()
	{
		// sourceType must be set before base.Start, which reads it.
		sourceType = "Movement";
		// This needs to run first because we need to propagate the sourceType variable to the parent classes
		base.Start();
		// An army sound source set in the inspector takes priority over one found on the same
		// object.
		if(armySounds == null)
		{
			// If we don't already have an army soundEvents, try to grab the one on the object
			// This can happen if we manually added this component
			Component component = GetComponent(typeof(IArmySoundEvents));
            // GetComponent by interface type returns a Component, so it is cast back to
            // IArmySoundEvents.
            if (component != null)
			{
                IArmySoundEvents armySoundEvents = component as IArmySoundEvents;
                if (armySoundEvents  != null)
				{
					armySounds = armySoundEvents;
				}
			}
		}
		
		// Registration happens in Start and is undone in OnDestroy, so the handler is subscribed
		// exactly once while alive.
		RegisterToUnit();
	}
	
	protected override void OnDestroy ()
	{
		base.OnDestroy();
		// Without unsubscribing, the army sound events would keep calling PlayMovement on a
		// destroyed component.
		UnregisterToUnit();
	}
	
    private void RegisterToUnit()
	{
		if(armySounds == null)
		{
            // If we don't have anything to register to, then just return
			return;
		}

		// Register to the movement event
        armySounds.onMovementSound += PlayMovement;
	}
	
    private void UnregisterToUnit()
	{
		if(armySounds == null)
		{
			return;
		}
		
        // Unregister from the movement event
		armySounds.onMovementSound -= PlayMovement;
	}

    private void PlayMovement(string sound)
	{
		// The result is not used; a failed play only leads to the warning that PlayRandom logs.
		bool played = PlayRandom(sound, false);
	}
}
