/*
 * Update calls Idle each frame, which moves the lemming through its CharacterController. A run,
 * started from outside by Run, takes priority over a random walk started by Walk. With neither,
 * SimpleMove gets only an upward vector whose y part it ignores, so only gravity acts. Idle also
 * counts frames and, at a random 50..99 limit, rolls whether to talk or start a new walk.
 */
using UnityEngine;
using System.Collections;

class Lemming : MonoBehaviour
{


    public enum StatusEnum
    {
        Talk,
        Walk,
        Stare,
        Freeze
    };
    private int _id;
    private Color _color;
    private StatusEnum _status;
    private int _timeInStatus;
    private int _finishTimeinstatus;
    private ArrayList _sentances;
    int turn;
    bool _turning = false;
    bool _moving = false;
    float _angle;
    float _distance;
    bool _running = false;
    int _angleR;
    bool _turningR = false;
    float _distanceR;
    Animation _animationObj = new Animation ();
    float _speed = 3;
    float _rotateSpeed = 3.0F;

    public Lemming()
    {
        _status = StatusEnum.Freeze;
        _timeInStatus = 0;
        _id = 0;
        InitalizeFinishTimeinstatus();
    }

    void Walk()
    {
        // Angle is the remaining turn in degrees, -180..179; distance counts frames, 10..29, not
        // world units.
        _angle = LavelManagersrc._randomNumber.Next(-180,180);
        _distance = LavelManagersrc._randomNumber.Next(10,30);
        _moving = true;
    }

    public void Run()
    {
        // A run lasts 20..39 frames, and clearing _moving drops any walk in progress.
        _distanceR  = LavelManagersrc._randomNumber.Next(20,40);
        _running = true;
        _moving = false ;
      }

    void Stare()
    {
    }
    void Talk()
    {
        this.audio.Play ();
    }

    void InitalizeFinishTimeinstatus()
    {
        // Next excludes its upper bound, so the limit is 50..99 frames.
        _finishTimeinstatus = LavelManagersrc._randomNumber.Next(0, 50) + 50;
    }

    public void Idle()
    {
        CharacterController controller = (CharacterController) GetComponent(typeof(CharacterController));
        if (_running) {
            Vector3 forward = transform.TransformDirection (Vector3.forward);
            // SimpleMove takes a speed per second and applies gravity; running uses 20 and walking
            // uses 10.
            controller.SimpleMove (forward * 20);
            _distanceR--;
            if (_distanceR <=0)
                _running = false;
        }
        else if (_moving)
        {
            // Each frame turns 3 degrees toward zero; with _angle 10 it goes 7, 4, 1, -2, then
            // swings between 1 and -2 until the walk ends.
            if (_angle > 0)
            {
                _angle -= _rotateSpeed;
                transform.Rotate (0, _rotateSpeed, 0);
            }
            else
            {
                _angle += _rotateSpeed;
                transform.Rotate (0, -_rotateSpeed, 0);
            }
            Vector3 forward = transform.TransformDirection (Vector3.forward);
             controller.SimpleMove (forward*10);
             _distance--;
            if ( _distance <= 0)
                _moving = false ;
        }
        else
             controller.SimpleMove (Vector3.up);
        _timeInStatus++;
        if (_timeInStatus == _finishTimeinstatus)
        {
            _timeInStatus = 0;
            InitalizeFinishTimeinstatus();
            int nextMove = LavelManagersrc._randomNumber.Next(0,50);
            // nextMove is 0..49, so 49 talks (2%), 1..44 walks (88%), and 0 or 45..48 (10%) change
            // nothing.
            if (nextMove > 48 && nextMove <50)
            {
                Talk ();
                _status = StatusEnum.Walk;
            }
            else if (nextMove > 0 && nextMove <45)
            {
                Walk ();
                _status = StatusEnum.Walk;
            }
            
        }
    }
    void Start()
    {
    }
    void Update()
    {
         Idle();
    }

}
