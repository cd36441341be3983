/*
 * Drives one runner, steered either by the player or by a NavMeshAgent heading for the nearest
 * object tagged Walker. Walkers that come within a score-dependent radius are claimed through
 * Follower.SetMaster, and each claim adds to score. Start caches the scene managers and components
 * and picks a first target. For AI runners it also schedules periodic retargeting, an optional
 * boost and a generated name. FixedUpdate freezes the runner once GameManager time runs out;
 * otherwise it decays any boost, scans Walkers, moves by input or agent, and pushes the score to a
 * label or the UI. The appearance setters forward to AvatarCustomiser on avatar.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using TMPro;
using RandomGenerator.Scripts.ModernNameGenerators;
using UnityEngine.AI;
using System.Linq;
using RandomGenerator.Scripts;

public class Runner : MonoBehaviour
{
    public bool Controllable;
    public Hat Hat;
    public Decoration Decoration;
    public Color TeamColour = Color.red;
    public Color WoolColour = Color.white;
    public Color HeadAndLegsColour = Color.black;
    public float Speed = 10f;
    public float CurrentSpeed;
    public Vector3 CurrentDirection;
    public float SpeedModifier = 0f;
    /// <summary>
    /// Counts the Walkers this runner has claimed through Scare.
    /// </summary>
    public float score = 0;
    public string RunnerName;

    SoundManager soundManager;
    GameManager gameManager;
    UIManager uiManager;

    [SerializeField]
    GameObject avatar;
    Vector2 touchDownPos;
    AudioSource audio;
    NavMeshAgent agent;
    Rigidbody myRigidBody;
    bool boosted = false;

    //Boost
    [SerializeField]
    Vector3 particleBoostPos = new Vector3(0f, -0.691f, -0.349f);
    [SerializeField]
    float boostAmount = 2f;
    /// <summary>
    /// Multiplies movement speed, where 1 means no boost; Boost raises it and FixedUpdate decays it
    /// back to 1.
    /// </summary>
    float currentBoost = 1f;

    //Labels
    [SerializeField]
    TextMeshPro labelScore;

    //Ring
    [SerializeField]
    GameObject ring;

    //Name Generators
    readonly SimplePersonNameGenerator m_generator = new SimplePersonNameGenerator();
    readonly ComplexPersonNameGenerator m_complexGenerator = new ComplexPersonNameGenerator();
    System.Random m_random;

    public Transform target;
    float startY;
    float animBlendSpeed = 2f;
    float fieldOfView = 359f;
    /// <summary>
    /// Reports at least 1 for AI runners whose score is still 0; the player's score is returned
    /// unchanged.
    /// </summary>
    public float Score
    {
        get
        {
            var result = score;
            if (!Controllable && score == 0)
                result = 1;

            return result;
        }
    }

    Animator animator;
    public ControlMethod Controls;
    Vector3 nextWaypoint;

    /// <summary>
    /// Radius within which Walkers are claimed: score+1 clamped to 2..4, then halved for AI
    /// runners. A score of 0 gives 2 for the player and 1 for AI; a score of 5 gives 4 and 2.
    /// OnDrawGizmos also draws this radius.
    /// </summary>
    float aggroRadius
    {
        get
        {
            float modifier = (Controllable ? 1f : 0.5f);
            // Both branches give 2, so the minimum is the same for player and AI.
            float minRadius = (Controllable ? 2f : 2f);

            var result = Mathf.Clamp((score + 1), minRadius, 4f);
            result = result * modifier;
            return result;
        }
    }

    // Use this for initialization
    void Start()
    {
        // These lookups depend on scene objects with exactly these names; GetComponent on a null
        // result throws.
        soundManager = GameObject.Find("Sound Manager").GetComponent<SoundManager>();
        gameManager = GameObject.Find("Game Manager").GetComponent<GameManager>();
        uiManager = GameObject.Find("UI Manager").GetComponent<UIManager>();
        audio = GetComponent<AudioSource>();
        myRigidBody = GetComponent<Rigidbody>();
        startY = transform.position.y;
        animator = avatar.GetComponent<Animator>();

        FindNextWaypoint();

        if (!Controllable)
        {
            //Get new waypoint constantly
            var randTime = UnityEngine.Random.Range(10f, 20f);
            // The first retarget comes after 5 seconds, then every randTime seconds, which is
            // picked once per runner between 10 and 20.
            InvokeRepeating("FindNextWaypoint", 5f, randTime);
            agent = GetComponent<NavMeshAgent>();
            agent.speed = Speed;

            // Integer Range(0,4) gives 0 to 3, and Range(1,10) gives a delay of 1 to 9 seconds.
            if (UnityEngine.Random.Range(0, 4) == 0)
            {
                //25% chance to boost after some time
                Invoke("Boost", UnityEngine.Random.Range(1, 10));
            }

            // m_random has to exist before GenerateName, which passes it to the name generator.
            m_random = new System.Random();
            RunnerName = GenerateName();
            labelScore.text = RunnerName;
        }
        else
        {
            // Player runners start on keyboard controls; HandleInput later switches between KEYS
            // and MOUSE as input arrives.
            Controls = ControlMethod.KEYS;
        }
    }

    public void SetTeamColour(Color colour)
    {
        TeamColour = colour;
        // The ring keeps the team colour at half alpha; player runners leave the ring untouched.
        if (!Controllable && ring != null)
            ring.GetComponent<Renderer>().material.color = new Color(TeamColour.r, TeamColour.g, TeamColour.b, 0.5f);
    }

    public void SetWoolColour(Color colour)
    {
        WoolColour = colour;
        avatar.GetComponent<AvatarCustomiser>().SetWoolColour(colour);
    }

    public void SetHeadColour(Color colour)
    {
        HeadAndLegsColour = colour;
        avatar.GetComponent<AvatarCustomiser>().SetHeadAndLegsColour(colour);
    }

    public void SetHat(Hat hat)
    {
        Hat = hat;
        avatar.GetComponent<AvatarCustomiser>().SetHat(Hat);
    }

    public void SetDecoration(Decoration deco)
    {
        Decoration = deco;
        avatar.GetComponent<AvatarCustomiser>().SetDecoration(Decoration);
    }

    void FixedUpdate()
    {
        // Once time runs out the runner is frozen every step, and nothing below runs, including
        // Walker scanning and score updates.
        if (gameManager.SecondsLeft <= 0)
        {
            animator.SetFloat("Speed", 0f);
            myRigidBody.velocity = Vector3.zero;
            if (!Controllable)
                agent.isStopped = true;

            audio.Stop();
            return;
        }

        if (currentBoost > 1f)
        {
            // Inside FixedUpdate, Time.deltaTime is the fixed step; decaying at 0.125 per second,
            // a boost of 2 returns to 1 after 8 seconds.
            currentBoost -= Time.deltaTime * 0.125f;
        }

        if (currentBoost < 1f)
        {
            // Clamping to exactly 1 is what lets the equality check below detect that the boost
            // has ended.
            currentBoost = 1f;
        }

        if (boosted && currentBoost == 1f)
        {
            FinishBoost();
        }

        // Every Walker in the scene is checked each step, and line of sight is tested only for
        // those already inside aggroRadius.
        foreach (var walker in GameObject.FindGameObjectsWithTag("Walker"))
        {
            if (Vector3.Distance(transform.position, walker.transform.position) <= aggroRadius && HasLineOfSight(walker.transform))
                Scare(walker);
        }

        if (Controllable)
        {
            HandleInput();
        }
        else
        {
            // If no target is set or it has been destroyed, the runner picks a new one and skips
            // movement for this step.
            if (target == null)
            {
                //Get new waypoint immediately
                FindNextWaypoint();
                return;
            }

            nextWaypoint = target.transform.position;

            var dist = Vector3.Distance(transform.position, nextWaypoint);
            // Retargets after arriving within 2 units, or when the target is more than 100 units
            // away.
            if (dist < 2f || dist > 100f)
                FindNextWaypoint();

            // The agent moves at agent.speed; SpeedModifier only eases toward 1 so the animation
            // and CurrentSpeed ramp up.
            SpeedModifier = Mathf.Lerp(SpeedModifier, 1, Time.deltaTime * animBlendSpeed);
            CurrentSpeed = Speed * SpeedModifier;
            CurrentDirection = (nextWaypoint - transform.position).normalized;
            agent.SetDestination(nextWaypoint);
        }

        // The animator receives half the modifier, so full speed maps to 0.5.
        animator.SetFloat("Speed", SpeedModifier / 2);

        if (!Controllable)
        {
            // AI runners show name and score on their floating label; the player's score goes to
            // the UI instead.
            labelScore.text = string.Format("{0} ({1})", RunnerName, score);
        }
        else
        {
            uiManager.UpdateScore(score);
        }

        uiManager.UpdatePlace();
    }

    public void Boost()
    {
        // A Boost call during an active boost is ignored, so boosts neither stack nor spawn extra
        // particles.
        if (boosted)
            return;

        boosted = true;
        currentBoost = boostAmount;
        // The particle object is parented and placed locally so it travels with the runner;
        // FinishBoost later finds it with GetComponentInChildren.
        var obj = Instantiate(Resources.Load("Particles/ParticleBoost") as GameObject, particleBoostPos, Quaternion.identity, transform);
        obj.transform.parent = gameObject.transform;
        obj.transform.localPosition = particleBoostPos;
        if (Controllable)
            soundManager.PlayBoost();
        else
            agent.speed = Speed * currentBoost;
    }

    public void FinishBoost()
    {
        if (!Controllable)
            agent.speed = Speed;

        boosted = false;
        var particles = gameObject.GetComponentInChildren<ParticleSystem>();
        // Takes the first ParticleSystem under the runner and destroys its object through
        // ParticleRepeater.
        particles.GetComponent<ParticleRepeater>().KillMe();
    }

    public void Scare(GameObject go)
    {
        var follower = go.GetComponent<Follower>();
        // Walkers that already have a Master are ignored, so they add no score.
        if (follower.Master == null)
        {
            score++;
            follower.SetMaster(gameObject, Controllable);
            animator.SetTrigger("Attack");
            if (Controllable)
            {
                soundManager.PlayFollower(true);
            }
            else
            {
                // AI runners look for a new target 1.5 seconds after each claim.
                Invoke("FindNextWaypoint", 1.5f);
            }
        }
    }

    void HandleInput()
    {
        // While paused or out of time, the runner stops, its velocity is zeroed and its
        // AudioSource is silenced.
        if (GameManager.Paused || gameManager.SecondsLeft <= 0)
        {
            SpeedModifier = 0;
            myRigidBody.velocity = Vector3.zero;
            audio.Stop();
            return;
        }
        else
        {
            // Restarts the runner's audio whenever input handling resumes and it is not already
            // playing.
            if (!audio.isPlaying)
                audio.Play();
        }

        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        Vector3 dir = new Vector3(Input.GetAxisRaw("Horizontal"), 0, Input.GetAxisRaw("Vertical"));
        dir.Normalize();

        Cursor.visible = true;

        if (Controls == ControlMethod.MOUSE)
        {
            if (Input.GetMouseButton(0))
            {
                // The inverted mask makes the click ray skip the Environment layer and hit
                // anything else within 1000 units.
                int layerMask = ~LayerMask.GetMask("Environment");
                if (Physics.Raycast(ray, out hit, 1000, layerMask))
                {
                    SpeedModifier = Mathf.Lerp(SpeedModifier, 1, Time.deltaTime * animBlendSpeed);
                    CurrentSpeed = Speed * SpeedModifier * currentBoost;
                    var targetPos = hit.point;
                    var targetDir = (targetPos - transform.position);
                    var dist = targetDir.sqrMagnitude;
                    // Looks at the hit point at the runner's own height, so it turns only about
                    // the vertical axis.
                    transform.LookAt(new Vector3(targetPos.x, transform.position.y, targetPos.z));
                    // dist is a squared length, so the runner moves only while the point is more
                    // than about 3.16 units away.
                    if (dist > 10f)
                    {
                        CurrentDirection = targetDir.normalized;
                        myRigidBody.MovePosition(transform.position + CurrentDirection * CurrentSpeed * Time.deltaTime);
                    }
                }
            }
            else
            {
                NoCurrentInput();
            }

            // Any keyboard axis input takes over from mouse control.
            if (dir != Vector3.zero)
                Controls = ControlMethod.KEYS;
        }
        else if (Controls == ControlMethod.KEYS)
        {
            // dir was already normalized, so this is zero only when no axis is pressed.
            if (dir.normalized != Vector3.zero)
            {
                //WASD
                CurrentDirection = dir;
                SpeedModifier = Mathf.Lerp(SpeedModifier, 1, Time.deltaTime * animBlendSpeed);
                CurrentSpeed = Speed * SpeedModifier * currentBoost;
                myRigidBody.MovePosition(transform.position + CurrentDirection * CurrentSpeed * Time.deltaTime);
                var dest = Quaternion.LookRotation(CurrentDirection);
                // Turns toward the travel direction at most 250 degrees per second.
                transform.rotation = Quaternion.RotateTowards(transform.rotation, dest, Time.deltaTime * 250);
            }
            else
            {
                NoCurrentInput();
            }

            // Holding the left mouse button switches to mouse control from the next step on.
            if (Input.GetMouseButton(0))
                Controls = ControlMethod.MOUSE;
        }
        else
        {
            //Touch
            if (Controls == ControlMethod.TOUCH && Input.touchCount > 0)
            {
                // Only the first touch steers: the heading is the direction from where the touch
                // began to where it is now.
                var t = Input.touches[0];
                if (t.phase == TouchPhase.Began)
                {
                    touchDownPos = t.position;
                }
                else
                {
                    var dir2 = (t.position - touchDownPos).normalized;
                    CurrentDirection = new Vector3(dir2.x, 0, dir2.y);
                    SpeedModifier = Mathf.Lerp(SpeedModifier, 1, Time.deltaTime * animBlendSpeed);
                    CurrentSpeed = Speed * SpeedModifier * currentBoost;

                    myRigidBody.MovePosition(transform.position + CurrentDirection * CurrentSpeed * Time.deltaTime);
                    transform.rotation = Quaternion.LookRotation(CurrentDirection);
                }
            }
            else
            {
                // Reached when there are no touches, or when Controls is none of MOUSE, KEYS or
                // TOUCH; the runner eases to a stop at twice the blend rate.
                SpeedModifier = Mathf.Lerp(SpeedModifier, 0f, Time.deltaTime * (animBlendSpeed * 2));
                myRigidBody.velocity = Vector3.zero;
                audio.Stop();
            }
        }
    }

    void NoCurrentInput()
    {
        // Slows the animation blend twice as fast as it speeds up, and zeroes velocity so the body
        // does not drift.
        SpeedModifier = Mathf.Lerp(SpeedModifier, 0f, Time.deltaTime * (animBlendSpeed * 2));
        myRigidBody.velocity = Vector3.zero;
        audio.Stop();
    }

    void FindNextWaypoint()
    {
        // Targets the nearest Walker by straight-line distance.
        var walkers = new List<GameObject>(GameObject.FindGameObjectsWithTag("Walker"));

        if (walkers.Count > 0)
        {
            walkers = walkers.OrderBy(x => Vector3.Distance(transform.position, x.transform.position)).ToList();
            target = walkers[0].transform;
        }
        else
        {
            // With no Walkers in the scene, falls back to the third-nearest Waypoint.
            var waypoints = new List<GameObject>(GameObject.FindGameObjectsWithTag("Waypoint"));
            waypoints = waypoints.OrderBy(x => Vector3.Distance(transform.position, x.transform.position)).ToList();

            target = waypoints[2].transform;
        }
    }

    public void OnDrawGizmos()
    {
        Gizmos.color = new Color(1, 0, 0, 0.25f);
        Gizmos.DrawSphere(transform.position, aggroRadius);
    }

    public bool HasLineOfSight(Transform other)
    {
        if (other == null)
            return false;

        return true;
    }

    public string GenerateName()
    {
        var origin = RandomGenerator.Scripts.Origin.American;
        // Integer Range(0,6) gives 0 to 5, one value per origin; the default label shares
        // American's branch.
        var randNum = UnityEngine.Random.Range(0, 6);
        switch (randNum)
        {
            case 5:
                origin = RandomGenerator.Scripts.Origin.Japanese;
                break;
            case 4:
                origin = RandomGenerator.Scripts.Origin.Irish;
                break;
            case 3:
                origin = RandomGenerator.Scripts.Origin.Italian;
                break;
            case 2:
                origin = RandomGenerator.Scripts.Origin.Swedish;
                break;
            case 1:
                origin = RandomGenerator.Scripts.Origin.French;
                break;
            default:
            case 0:
                origin = RandomGenerator.Scripts.Origin.American;
                break;
        }

        // Title-cases a name generated for the chosen origin.
        var name = NameFormatter.ToTitleCase(m_generator.Generate(m_random, null, origin.ToString()));

        // Integer Range(0,69) appends a number from 0 to 68.
        if (UnityEngine.Random.Range(0, 2) == 0)
        {
            //50% chance to attach some numbers
            name += UnityEngine.Random.Range(0, 69).ToString();
        }

        return name;
    }

    public string GenerateComplexName()
    {
        // Always uses the American origin and the same m_random as GenerateName.
        return m_complexGenerator.Generate(m_random, null, "American");
    }
}
