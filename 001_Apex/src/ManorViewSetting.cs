/*
 * Holds editable camera settings for a manor view: field of view, ranges and current values for
 * rotation, distance and speed, a boundary rect with its angle, and a center point. Awake
 * publishes the component to the Behavior Designer global variables, and in the editor the
 * boundary is drawn as a rotated red outline at the center's height.
 */
using UnityEngine;

public class ManorViewSetting : MonoBehaviour {
 
     public float FOV = 60;
     public float boundayAngle = 45;
     public Rect manorBoundary = new Rect(-35, -65, 60, 50);
 
     public float MIN_ROTATION_X = 20;
     public float MAX_ROTATION_X = 40;
     public float MIN_CAMERA_DISTANCE = 60.0f;
     public float MAX_CAMERA_DISTANCE = 100.0f;
     public float MIN_ROTATION_Y = 150;
     public float MAX_ROTATION_Y = 170;
     public float MIN_CAMERA_SPEED = 20;
     public float MAX_CAMERA_SPEED = 50;
 
     public float cameraDistance = 80;
     public float cameraRotationY = 160;
     public float cameraRotationX = 30;
     public float cameraSpeed = 30;
 
     public Vector3 manorCenter = new Vector3(-12, -3.5f, -17.6f);
 
     void Awake()
     {
         // Registered under "ManorViewSettingValue" during Awake, so it is in place before Start
         // runs on objects loaded with it.
         BehaviorDesigner.Runtime.GlobalVariables.Instance.SetVariableValue("ManorViewSettingValue", this);
     }
 
     void Start () {
 
     }
     
     void Update () {
         
     }
 
     void OnDrawGizmos()
     {
         Gizmos.color = Color.red;
         // Each rect corner (rect x/y as world x/z) is rotated about the rect center by
         // boundayAngle before drawing. This uses the same formula as
         // CameraDampVector3.RotatePoint.
         Vector2 rotPos = RotatePoint(manorBoundary.x, manorBoundary.y, true);
         Vector3 first = new Vector3(rotPos.x, manorCenter.y, rotPos.y);
 
         rotPos = RotatePoint(manorBoundary.x + manorBoundary.width, manorBoundary.y, true);
         Vector3 second = new Vector3(rotPos.x, manorCenter.y, rotPos.y);
 
         rotPos = RotatePoint(manorBoundary.x + manorBoundary.width, manorBoundary.y + manorBoundary.height, true);
         Vector3 third = new Vector3(rotPos.x, manorCenter.y, rotPos.y);
 
         rotPos = RotatePoint(manorBoundary.x, manorBoundary.y + manorBoundary.height, true);
         Vector3 fourth = new Vector3(rotPos.x, manorCenter.y, rotPos.y);
 
         Gizmos.DrawLine(first, second);
         Gizmos.DrawLine(second, third);
         Gizmos.DrawLine(third, fourth);
         Gizmos.DrawLine(fourth, first);
         Gizmos.DrawSphere(manorCenter, 2);
     }
 
     /// <summary>
     /// True rotates by boundayAngle about the rect center and false undoes it; only true is used
     /// here.
     /// </summary>
     private Vector2 RotatePoint(float sourceX, float sourceY, bool clockWise)
     {
         Vector2 newVetor = new Vector2(manorBoundary.center.x, manorBoundary.center.y);
         sourceX -= manorBoundary.center.x;
         sourceY -= manorBoundary.center.y;
         float angle = boundayAngle * Mathf.Deg2Rad;
 
 
         if (clockWise)
         {
             newVetor.x += (Mathf.Cos(angle) * sourceX - Mathf.Sin(angle) * sourceY);
             newVetor.y += (Mathf.Sin(angle) * sourceX + Mathf.Cos(angle) * sourceY);
         }
         else
         {
             newVetor.x += Mathf.Cos(angle) * sourceX + Mathf.Sin(angle) * sourceY;
             newVetor.y += -Mathf.Sin(angle) * sourceX + Mathf.Cos(angle) * sourceY;
         } 
 
        return newVetor;
     }
 }
