using UnityEngine;

public class player : MonoBehaviour
{
    public float moveSpeed;                     //This variable controls the speed at which our player moves horizontally
    public float speedMultiplier;               //This variable controls by what ratio the game speed increases
    public float speedIncreaseMilestone;        //This variable controls at what distance after the previous milestones the game moves faster
    private float speedMilestoneCount;
    public float jumpForce;
    private Rigidbody2D myRigidBody;
    public GameManager theGameManager;
    public bool grounded;
    public LayerMask whatIsGround;
    private float moveSpeedStore;               //This variable serves as temporary storage for our original movespeed so that we can change the speed of the game without losing our original value for that variable
    private float speedMilestoneCountStore;     //This variable serves as temporary storage for our original speedMilestoneCount so that we can change the speed of the game without losing our original value for that variable
    private float speedIncreaseMilestoneStore;  //This variable serves as temporary storage for our original speedIncreaseMilestone so that we can change the speed of the game without losing our original value for that variable
    private Animator myAnimator;

    public Transform GroundCheck;
    public float groundCheckRadius;
	public AudioSource jumpAUDIO;
	public AudioSource DEATHaudio;

    // Use this for initialization
    void Start()
    {

		// Remove our banner ads if they are active
		StartApp.StartAppWrapper.removeBanner
		(
			StartApp.StartAppWrapper.BannerPosition.BOTTOM
		);

		StartApp.StartAppWrapper.removeBanner
		(
			StartApp.StartAppWrapper.BannerPosition.TOP
		);


		myRigidBody = GetComponent<Rigidbody2D>();   //This refers to our ridgidbody component that we'll use for physics
        myAnimator = GetComponent<Animator>();  //This "wires" up the animation you've created in the animator window
        // The first speed-up comes at x = speedIncreaseMilestone. With speed 10, multiplier 1.5
        // and milestone 100, passing x 100 gives speed 15 and the next milestone at 200; passing
        // 200 gives speed 22.5 and the next at 350.
        speedMilestoneCount = speedIncreaseMilestone;
        // The stores must be taken after speedMilestoneCount is set, because a collision copies
        // them back to reset the run.
        moveSpeedStore = moveSpeed;
        speedMilestoneCountStore = speedMilestoneCount;
        speedIncreaseMilestoneStore = speedIncreaseMilestone;
    }

    // Update is called once per frame
    void Update()
    {
        grounded = Physics2D.OverlapCircle(GroundCheck.position, groundCheckRadius, whatIsGround);   //This method checks the layer your infinite floors are on and uses the Grouncheck's position to "draw" an invisible circle
        //The code below measures whether the players position on the x-axis has gone over the set speedIncreaseMilestone, if so moveSpeed value gets multiplied by the speedMultiplier variable.
        if (transform.position.x > speedMilestoneCount)
        {
            // The count advances by the old distance before that distance is scaled, and only one
            // milestone can pass per frame.
            speedMilestoneCount += speedIncreaseMilestone;

            speedIncreaseMilestone = speedIncreaseMilestone * speedMultiplier;  //The distance to the next milestone grows by the same ratio as the move speed
            moveSpeed = moveSpeed * speedMultiplier;
        }

        // Overwriting x every frame stops collisions or friction from slowing the run.
        myRigidBody.velocity = new Vector2(moveSpeed, myRigidBody.velocity.y); //A new two dimensional Vector sets the horizontal velocity to moveSpeed while keeping the current vertical velocity. As it's in the Update funcion it will update in real time 
        myAnimator.SetFloat("speed", myRigidBody.velocity.x);   //The speed float is within the animator,  found in the animation tab. Myanimator assigns the move lateral speed velocity. This will cause a switch to the run animation
        myAnimator.SetBool("grounded", grounded);               //This is another function again using the variable within animator and baking the values to our script. Similar to above the value for the units are the floor layers

        int touchCount = Input.touchCount;        //Stores number of touches

        if (touchCount > 0)  //Checks for atleast one touch
        {
            for (int i = 0; i < touchCount; i++)
            {

                Touch touch = Input.GetTouch(i);       //Checks for screen touch    


                // A tapCount of 2 or more is ignored, so a double tap gives no second jump. The
                // grounded check stops jumps in mid-air.
                if (touch.phase == TouchPhase.Began && touch.tapCount < 2 && grounded)    //Jumps only on a new single tap while the player is grounded
                {

                    // This replaces the vertical velocity rather than adding to it, so every jump
                    // starts at the same upward speed.
                    myRigidBody.velocity = new Vector2(myRigidBody.velocity.x, jumpForce);      //Increases y axial velocity so player goes on Y axial upwards
										jumpAUDIO.Play();

                }

            }




        }




    }

    void OnCollisionEnter2D(Collision2D other)   //This function controls what happens when player's rigid body colides with the body of another element
    {
        if (other.gameObject.tag == "killbox")  //When the player's rigidbody collides with an object tagged "killbox" we set off the following functions.
        {

            theGameManager.RestartGame();                    //Resets the game so that the map is back to it's original state and the player can keep running
            // These values are kept only in this script, so they are reset here as well as
            // restarting the game.
            moveSpeed = moveSpeedStore;
            speedMilestoneCount = speedMilestoneCountStore;
            speedIncreaseMilestone = speedIncreaseMilestoneStore;   //All the above restores the original speed values for the new run
			DEATHaudio.Play();

		}


    }
}
