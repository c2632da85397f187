/*
 * Turns touch input into camera movement. One finger pans along x and tilts the pitch, while two
 * fingers pinch a zoom value between 0 and 1. Each gesture is measured against the touch positions
 * and camera state saved when a touch begins. RefreshCamera then clamps these values and eases the
 * transforms toward them every frame. KameraKilit zeroes the zoom and freezes both the gesture
 * mode and rotation updates until KameraKilitAc is called.
 */
using UnityEngine;

public class KameraScript : MonoBehaviour {
    
    public Camera camMain;
    public Transform camTransform;
    public Transform zoomTransform;
    
    private bool kilit;
    
    public Transform myTransform;
    
    private bool yaklasma;
    private bool gezinme;
    
    private Vector3 currentPosition;
    private Vector3 oldPosition;
    
    private Vector3 currentRotation;
    private Vector3 oldRotation;
    
    private float currentZoom;
    private float oldZoom;
    
    private float minView = 25.0f;
    private float maxView = 60.0f;
    
    private float firstDistance;
    
    private Vector2[] oldMousePos = new Vector2[2];
    
    private float screenRate;
    
    private const float viewSize = 16.0f;
    private const float viewMargin = 10.0f;
    private const float animSpeed = 50.0f;
    
    void Start () {
        myTransform = transform;
        
        currentPosition = myTransform.position;
        currentRotation = myTransform.eulerAngles;
        
        screenRate = (float)Screen.width / Screen.height;
        
        // maxView depends on the screen's aspect ratio; on a 16:9 screen (ratio about 1.78) it is
        // 25 + 50/1.78, about 53.
        maxView = minView + animSpeed / screenRate;
    }
    
    void Update () {
        bool[] pressed = new bool[2];
        bool[] down = new bool[2];
        bool[] up = new bool[2];
        Vector2[] touch = new Vector2[2];
        
        // Only the first two touches are read, and a Stationary or Canceled phase leaves all three
        // of that touch's flags false.
        if (Input.touchCount > 0) {
            pressed[0] = Input.GetTouch(0).phase == TouchPhase.Moved;
            down[0] = Input.GetTouch(0).phase == TouchPhase.Began;
            up[0] = Input.GetTouch(0).phase == TouchPhase.Ended;
            
            touch[0] = Input.GetTouch(0).position;
        }
        
        if (Input.touchCount > 1) {
            pressed[1] = Input.GetTouch(1).phase == TouchPhase.Moved;
            down[1] = Input.GetTouch(1).phase == TouchPhase.Began;
            up[1] = Input.GetTouch(1).phase == TouchPhase.Ended;
            touch[1] = Input.GetTouch(1).position;
        }
        
        // While locked, the gesture mode stays whatever it was when the lock began.
        if (!kilit) {
            if (Input.touchCount > 1) {
                yaklasma = true;
                gezinme = false;
            } else if (Input.touchCount > 0) {
                yaklasma = false;
                gezinme = true;
            } else {
                yaklasma = false;
                gezinme = false;
            }
        }
        
        // A new finger resets the baseline, so later moves are measured from these saved values
        // rather than from the previous frame. Adding a second finger therefore restarts the pinch
        // from the current zoom.
        if (down[0] || down[1]) {
            oldMousePos[0] = touch[0];
            oldMousePos[1] = touch[1];
            
            oldPosition = currentPosition;
            oldRotation = currentRotation;
            oldZoom = currentZoom;
            
            if (yaklasma) {
                firstDistance = Vector3.Distance(camMain.ScreenToViewportPoint(touch[0]),
                                                 camMain.ScreenToViewportPoint(touch[1]));
            }
        }
        
        if (pressed[0] || pressed[1]) {
            if (gezinme) {
                // The drag from the start point is converted to viewport units. For example, for a
                // full-screen camera, dragging left by a quarter of the screen gives gap.x 0.25
                // and moves x by 0.25*16*zoom, so at zoom 0 panning has no effect. A vertical drag
                // of a tenth of the screen tilts the camera by 6 degrees.
                Vector3 gap = camMain.ScreenToViewportPoint(oldMousePos[0] - touch[0]);
                
                currentPosition.x = oldPosition.x + (gap.x * viewSize * currentZoom);
                currentRotation.x = oldRotation.x + (gap.y * 60.0f);
            }
            
            if (yaklasma) {
                // Zoom follows the change in finger spread in viewport units. Spreading from 0.2
                // to 0.5 adds 0.3 to the starting zoom, before the clamp in RefreshCamera.
                currentZoom = oldZoom + ((Vector3.Distance(
                	camMain.ScreenToViewportPoint(touch[0]), 
					camMain.ScreenToViewportPoint(touch[1]))
					- firstDistance));
            }
        }
        
        RefreshCamera ();
    }
    
    private void RefreshCamera () {
        // Zoom is clamped first because the position limits below scale with it.
        currentZoom = Mathf.Clamp(currentZoom, 0.0f, 1.0f);
        
        // Refresh Camera Zoom			
        zoomTransform.localPosition = Vector3.Lerp (zoomTransform.localPosition, 
                                                    new Vector3(0, 0, currentZoom*9), 
                                                    Time.deltaTime * animSpeed);
        
        // The x range is centred on viewMargin and widens with zoom: at zoom 0.5, x stays within 6
        // to 14, and at zoom 0 it is pinned to 10. Height drops from 2 at zoom 0 to 0.8 at zoom 1.
        currentPosition.x = Mathf.Clamp(currentPosition.x, - (currentZoom * 8) + viewMargin, ((currentZoom * 8) + viewMargin));
        currentPosition.y = 2 - (currentZoom * 1.2f);
        
        // Refresh Camera Position
        myTransform.position = Vector3.Lerp(myTransform.position, currentPosition, Time.deltaTime * animSpeed);
        
        if (!kilit) {
            // Pitch is held between 20 and 80 degrees and is not applied at all while locked.
            currentRotation.x = Mathf.Clamp(currentRotation.x, 20.0f, 80.0f);
            
            // Refresh Camera Rotation
            myTransform.eulerAngles = Vector3.Lerp(myTransform.eulerAngles, currentRotation, Time.deltaTime * animSpeed);
        }
    }
    
    public void KameraKilit () {
        // Zeroing the zoom also pins x to viewMargin on the next RefreshCamera.
        currentZoom = 0;
        kilit = true;
    }
    
    public void KameraKilitAc () {
        kilit = false;
    }
}
