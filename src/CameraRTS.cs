/*
 * Pans an RTS-style view by moving the target object, driven both by EasyTouch drags and swipes
 * and by the Horizontal and Vertical input axes. Drag and swipe events share one handler. It hides
 * the system cursor, shows the targetMouse image and moves target against the gesture delta, and
 * the end events restore the cursor. Each Update, after keyboard panning, pulls target back toward
 * map bounds derived from mapGenerator.width and the main camera's orthographic size. Awake must
 * find objects tagged "generator" and "manager" before any handler runs.
 */
using HedgehogTeam.EasyTouch;
using UnityEngine;
using UnityEngine.UI;

public class CameraRTS : MonoBehaviour
{
    public GameObject targetMouse;

    public float speed;
    public GameObject target;
    public bool isSwipping;

    [SerializeField] private int cameraOrthoValue;

    private MapGenerator mapGenerator;
    private GameManager gameManager;


    private void Awake()
    {
        mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
    }
    void OnEnable()
    {
        // Subscription repeats on every enable. Removing freshly built delegates in OnDestroy
        // still works because C# delegate equality compares target and method.
        EasyTouch.On_Swipe += new EasyTouch.SwipeHandler(On_Swipe);
        EasyTouch.On_Drag += new EasyTouch.DragHandler(On_Drag);
        EasyTouch.On_DragEnd += new EasyTouch.DragEndHandler(On_DragEnd);
        EasyTouch.On_SwipeEnd += new EasyTouch.SwipeEndHandler(On_SwipeEnd);
    }
    void OnDestroy()
    {
        EasyTouch.On_Swipe -= new EasyTouch.SwipeHandler(On_Swipe);
        EasyTouch.On_Drag -= new EasyTouch.DragHandler(On_Drag);
        EasyTouch.On_DragEnd -= new EasyTouch.DragEndHandler(On_DragEnd);
        EasyTouch.On_SwipeEnd -= new EasyTouch.SwipeEndHandler(On_SwipeEnd);
    }

    void On_Drag(Gesture gesture)
    {
        // A drag is handled exactly like a swipe, so both gestures pan the view the same way.
        On_Swipe(gesture);
    }

    void On_DragEnd(Gesture gesture)
    {
        isSwipping = false;
        targetMouse.SetActive(false);
        Cursor.visible = true;
    }

    void On_SwipeEnd(Gesture gesture)
    {
        isSwipping = false;
        targetMouse.SetActive(false);
        Cursor.visible = true;
    }

    void On_Swipe(Gesture gesture)
    {
        targetMouse.GetComponent<Image>().sprite = gameManager.targetMouseSprites[4];
        targetMouse.GetComponent<Image>().color = new Color(1f, 1f, 1f);
        targetMouse.SetActive(true);
        Cursor.visible = false;
        // Deltas are negated so the view moves opposite the finger, and they are scaled by speed
        // and frame time.
        target.transform.Translate(-gesture.deltaPosition.x * speed * Time.deltaTime, -gesture.deltaPosition.y * speed * Time.deltaTime, 0);
        isSwipping = true;
    }
    void Update()
    {
        // Keyboard panning and the bounds pull both pause while a name is being edited or the code
        // input field is shown, so typed keys do not move the view.
        if (!gameManager.GetIsEditingName() && !gameManager.InputCodeField.activeSelf)
        {
            target.transform.Translate(Input.GetAxis("Horizontal") * speed * 8 * Time.deltaTime, Input.GetAxis("Vertical") * speed * 8 * Time.deltaTime, 0);

            // The trigger edge sits at width*75, inset by (orthographicSize - cameraOrthoValue),
            // but the pull aims at width*70, further inside. Example: width 10, orthographic size
            // 500, cameraOrthoValue 400 give an inset of 100, a trigger below -650 and an aim of
            // -600, so x = -700 moves to -650 in one frame.
            if (target.transform.position.x < -(mapGenerator.width * 75) + (Camera.main.orthographicSize - cameraOrthoValue))
            {
                target.transform.position = new Vector3(Mathf.Lerp(target.transform.position.x, -(mapGenerator.width * 70) + (Camera.main.orthographicSize - cameraOrthoValue), 0.5f), target.transform.position.y, 0f);
            }

            if (target.transform.position.x > mapGenerator.width * 75 - (Camera.main.orthographicSize - cameraOrthoValue))
            {
                target.transform.position = new Vector3(Mathf.Lerp(target.transform.position.x, mapGenerator.width * 70 - (Camera.main.orthographicSize - cameraOrthoValue), 0.5f), target.transform.position.y, 0f);
            }

            // The vertical bounds also scale with mapGenerator.width, using 66 for both trigger
            // and aim, so each frame halves the overshoot.
            if (target.transform.position.y < -(mapGenerator.width * 66) + (Camera.main.orthographicSize - cameraOrthoValue))
            {
                target.transform.position = new Vector3(target.transform.position.x, Mathf.Lerp(target.transform.position.y, -(mapGenerator.width * 66) + (Camera.main.orthographicSize - cameraOrthoValue), 0.5f), 0f);
            }

            if (target.transform.position.y > mapGenerator.width * 66 - (Camera.main.orthographicSize - cameraOrthoValue))
            {
                target.transform.position = new Vector3(target.transform.position.x, Mathf.Lerp(target.transform.position.y, mapGenerator.width * 66 - (Camera.main.orthographicSize - cameraOrthoValue), 0.5f), 0f);
            }
        }
    }

}
