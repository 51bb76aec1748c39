/*
 * Disposable FX instance that can show, hide, play, pause, recycle or kill itself, optionally
 * after a delay.
 */
using System;
using UnityEngine;
public interface IFXInstance:IDisposable
{
    int Id { get; }
    GameObject GameObject { get; }
    FXConfig Config { get; set; }
    void Hide();
    void Show(float delay=0);
    void KillSelf(float delay=0);
	bool IsLoop {get;}
	void Play();
    bool Recycle();
	void OnPause();
	void OnUnpause();
}
