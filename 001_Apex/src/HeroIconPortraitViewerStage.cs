/*
 * Portrait stage that, on the first load of a hero, moves its camera vertically to the height of
 * the model's head bone.
 */
#define DISABLE_DLL
using UnityEngine;

public class HeroIconPortraitViewerStage : StandaloneHeroViewerStage
{
    protected override void OnHeroReady( bool alreadyLoaded )
    {
        base.OnHeroReady( alreadyLoaded );

        if ( m_model == null )
            return;

        // A model that was already loaded keeps the camera height set earlier.
        if ( alreadyLoaded == true )
            return;

        var head = m_model.transform.Find( "catalog_parent/Bip001/Bip001 Pelvis$/Bip001 Spine/Bip001 Spine1$/Bip001 Spine2/Bip001 Neck$/Bip001 Head$" );
        if ( head != null )
        {
            var pos = camera.transform.localPosition;
            pos.y = root.InverseTransformVector( head.position ).y;
            camera.transform.localPosition = pos;
        }        
    }
}
