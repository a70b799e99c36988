/*
 * Turns drags on a UI element into a steering value. Each drag event measures the pointer's angle
 * around the element's starting position and adds the change to Angle, clamped to ±MaxAngle; the
 * element rotates to match and the axis named by StringTable.GetString98() gets -(Angle /
 * MaxAngle), from -1 to 1. After release, Update eases Angle back to zero and keeps the axis in
 * step.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityStandardAssets.CrossPlatformInput;
using App.Text;


public class Direksiyon : MonoBehaviour,IBeginDragHandler,IDragHandler,IEndDragHandler
{
    RectTransform mRect;
    public float                MaxAngle=400f;
    public float                Angle=0f;
    Vector2                mInitialTouch;
    CanvasScaler                mParentScaler;
    bool                        mIsTouching=false;
    Vector2                mPT;
   float                       mPreAngle;
   



    void Start()
    {

        // A stored 0, which is also what a missing key returns, hides the control; Start still
        // runs on, so mRect is set.
        if ((PlayerPrefs.GetInt(StringTable.GetString97())) == 0)
        {

            if (transform.parent.name.Equals(StringTable.GetString97()))
            {
                transform.parent.gameObject.SetActive(false);
     
            }
            else
            {
                gameObject.SetActive(false);
            }

        }
     

        mRect = gameObject.GetComponent<RectTransform>();
        mInitialTouch = new Vector2(transform.position.x,transform.position.y);

    }

    void Update()
    {
        if(!mIsTouching)
        {
            // return the wheel to its centre position
            var preAngle = Angle;
            // Each frame closes about 5 × deltaTime of the gap, so at 60 fps an Angle of 100
            // becomes about 91.7.
            Angle = Mathf.Lerp(Angle , 0f , Time.deltaTime * 5f);
            if(preAngle != Angle)
            {
                mRect.eulerAngles = new Vector3(0f, 0f , Angle);

                CrossPlatformInputManager.SetAxis(StringTable.GetString98(), -(Angle / MaxAngle));
            }
        }
    }
    #region IBeginDragHandler, IDragHandler, IEndDragHandler



        public  void OnBeginDrag(PointerEventData eventData)
    {
        mIsTouching = true;
        mPreAngle = Mathf.Atan2(eventData.position.y  - mInitialTouch.y, eventData.position.x - mInitialTouch.x) *Mathf.Rad2Deg; // take the first angle
        mPT = eventData.position;
    }

    public void OnDrag(PointerEventData eventData)
    {
        
        mIsTouching = true;
        // Atan2 returns -180 to 180, so moving past the left side jumps by nearly 360; the
        // 150-degree check below drops that step.
        float angle = Mathf.Atan2(eventData.position.y - mInitialTouch.y, eventData.position.x - mInitialTouch.x) *Mathf.Rad2Deg;   //take the angle of the current position 
      

        // angle changes of 150 degrees or more are ignored
        if (Mathf.Abs(angle - mPreAngle) < 150)
            Angle += (angle - mPreAngle);

        if (Angle > MaxAngle) // clamp to the maximum angle

        {
            Angle = MaxAngle;
          
        }
        else if (Angle < -MaxAngle)
        {
            Angle = -MaxAngle;
           
        }


        // Stored even when the step was dropped, so the next change is measured from the wrapped
        // angle.
        mPreAngle = angle;

        mRect.eulerAngles = new Vector3(0f, 0f, Angle);
        mPT = eventData.position;
        CrossPlatformInputManager.SetAxis(StringTable.GetString98(), -(Angle / MaxAngle)); // sets the  value of ship axis according to  rotating value in UI
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        mIsTouching = false;
    }

    #endregion
}
