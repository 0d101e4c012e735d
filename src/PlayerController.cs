/*
 * Drives the auto-running player: it moves forward on a CharacterController and lets a held button
 * charge a jump. JumpDown and JumpUp set flags that FixedUpdate consumes. Update shows the current
 * charge on a slider. Touching an Enemy or Finish trigger ends the run and spawns particles. After
 * one second a coroutine shows the game-over or complete panel; completion also writes the unlock
 * key that LevelsMenu reads. Coins add to the saved Money count.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;


public class PlayerController : MonoBehaviour
{
	public float speed = 6.0F;
	/// <summary>
	/// Starting value only; after the first jump FixedUpdate resets it to 4, the base that charging
	/// starts from.
	/// </summary>
	public float jumpSpeed = 1.0F;
	public float gravity = 20.0F;
	private Vector3 moveDirection = Vector3.zero;
	public Transform deadParticle;
	public Transform finishParticle;
	public Transform pointParticle;
	public Slider slider;
	public GameObject gameOver;
	public GameObject complete;
	public GameObject[] dogs;
	/// <summary>
	/// Set on the first Enemy or Finish contact and never cleared, so later contacts of either kind
	/// are ignored.
	/// </summary>
	[HideInInspector]public bool isDead;
	public AudioClip jumpAudio;
	bool jumpDown;
	bool jumpUp;
	AudioSource audio;


	void Start()
	{
		// Hides indexes 0 to 11, so dogs needs at least twelve entries. If the saved Dog string
		// matches none of Dog1 to Dog12, all dogs stay hidden.
		for (int i = 0; i <= 11; i++)
		{
			dogs[i].SetActive(false);
		}

		if (PlayerPrefs.GetString("Dog") == "Dog1")
		{
			dogs[0].SetActive(true);
		}

		else if (PlayerPrefs.GetString("Dog") == "Dog2")
		{
			dogs[1].SetActive(true);
		}

		else if (PlayerPrefs.GetString("Dog") == "Dog3")
		{
			dogs[2].SetActive(true);
		}

		else if (PlayerPrefs.GetString("Dog") == "Dog4")
		{
			dogs[3].SetActive(true);
		}

		else if (PlayerPrefs.GetString("Dog") == "Dog5")
		{
			dogs[4].SetActive(true);
		}

		else if (PlayerPrefs.GetString("Dog") == "Dog6")
		{
			dogs[5].SetActive(true);
		}

		else if (PlayerPrefs.GetString("Dog") == "Dog7")
		{
			dogs[6].SetActive(true);
		}

		else if (PlayerPrefs.GetString("Dog") == "Dog8")
		{
			dogs[7].SetActive(true);
		}

		else if (PlayerPrefs.GetString("Dog") == "Dog9")
		{
			dogs[8].SetActive(true);
		}

		else if (PlayerPrefs.GetString("Dog") == "Dog10")
		{
			dogs[9].SetActive(true);
		}

		else if (PlayerPrefs.GetString("Dog") == "Dog11")
		{
			dogs[10].SetActive(true);
		}

		else if (PlayerPrefs.GetString("Dog") == "Dog12")
		{
			dogs[11].SetActive(true);
		}

		audio = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioSource>();
	}

	void Update()
	{
		// Maps a charge of 4 to 0 and 8 to 1; the starting 1.0 maps to -0.75.
		slider.value = (jumpSpeed - 4) / 4;
	}

	void FixedUpdate()
	{
		CharacterController controller = GetComponent<CharacterController>();

		// Forward velocity is rebuilt only on the ground. In the air, moveDirection keeps its last
		// horizontal part while gravity keeps lowering y.
		if (controller.isGrounded)
		{
			moveDirection = new Vector3(0, 0, 1);
			moveDirection = transform.TransformDirection(moveDirection);
			moveDirection *= speed;

			if (jumpDown && controller.isGrounded && jumpSpeed <= 8)
			{
				// Adds 0.15 per physics step while the button is held. Starting from 4 the check
				// passes for 27 steps, so the charge tops out at 8.05.
				jumpSpeed = jumpSpeed + 0.15f;
			}

			// jumpUp stays set until the controller is grounded, so releasing in the air makes the
			// player jump on landing.
			if (jumpUp && controller.isGrounded)
			{
				jumpUp = false;
				moveDirection.y = jumpSpeed;
				jumpSpeed = 4.0f;
			}
		}

		moveDirection.y -= gravity * Time.deltaTime;
		controller.Move(moveDirection * Time.deltaTime);
	}

	public void JumpDown()
	{
		jumpDown = true;
	}

	public void JumpUp()
	{
		jumpUp = true;
		jumpDown = false;
		audio.PlayOneShot(jumpAudio, 1.0f);
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Enemy" && !isDead)
		{
			isDead = true;
			// The object is destroyed after 1.2 seconds, later than the coroutine's one-second
			// wait, so the panel appears before the object and its coroutine are removed.
			Destroy(gameObject, 1.2f);
			Instantiate(deadParticle, transform.position, Quaternion.identity);
			int deadCount = PlayerPrefs.GetInt("DeadCount");
			deadCount++;
			PlayerPrefs.SetInt("DeadCount", deadCount);

			// DeadCount is saved across sessions, so ReklamScript.InsterstitialGoster runs on
			// every third death overall, for example deaths 3, 6 and 9.
			if (deadCount % 3 == 0)
			{
				ReklamScript.InsterstitialGoster();
			}

			StartCoroutine(waitASecond("GameOver"));
		}

		else if (col.gameObject.tag == "Finish" && !isDead)
		{
			isDead = true;
			Destroy(gameObject, 1.2f);
			Instantiate(finishParticle, transform.position, Quaternion.identity);
			StartCoroutine(waitASecond("Complete"));
		}

		else if (col.gameObject.tag == "PointOne")
		{
			// This branch has no isDead check, so coins are still counted after the run has ended.
			Destroy(col.gameObject);
			Instantiate(pointParticle, transform.position, Quaternion.identity);
			int Money = PlayerPrefs.GetInt("Money");
			Money++;
			PlayerPrefs.SetInt("Money", Money);
		}
	}

	IEnumerator waitASecond(string eventName)
	{
		yield return new WaitForSeconds(1);

		if (eventName == "GameOver")
		{
			gameOver.SetActive(true);
		}

		else if (eventName == "Complete")
		{
			complete.SetActive(true);

			// A scene named LevelN sets LevelN+1 to 1; Level16 writes Level17, which LevelsMenu
			// does not read.
			if (SceneManager.GetActiveScene().name == "Level1")
			{
				PlayerPrefs.SetInt("Level2", 1);
			}

			else if (SceneManager.GetActiveScene().name == "Level2")
			{
				PlayerPrefs.SetInt("Level3", 1);
			}

			else if (SceneManager.GetActiveScene().name == "Level3")
			{
				PlayerPrefs.SetInt("Level4", 1);
			}

			else if (SceneManager.GetActiveScene().name == "Level4")
			{
				PlayerPrefs.SetInt("Level5", 1);
			}

			else if (SceneManager.GetActiveScene().name == "Level5")
			{
				PlayerPrefs.SetInt("Level6", 1);
			}

			else if (SceneManager.GetActiveScene().name == "Level6")
			{
				PlayerPrefs.SetInt("Level7", 1);
			}

			else if (SceneManager.GetActiveScene().name == "Level7")
			{
				PlayerPrefs.SetInt("Level8", 1);
			}

			else if (SceneManager.GetActiveScene().name == "Level8")
			{
				PlayerPrefs.SetInt("Level9", 1);
			}

			else if (SceneManager.GetActiveScene().name == "Level9")
			{
				PlayerPrefs.SetInt("Level10", 1);
			}

			else if (SceneManager.GetActiveScene().name == "Level10")
			{
				PlayerPrefs.SetInt("Level11", 1);
			}

			else if (SceneManager.GetActiveScene().name == "Level11")
			{
				PlayerPrefs.SetInt("Level12", 1);
			}

			else if (SceneManager.GetActiveScene().name == "Level12")
			{
				PlayerPrefs.SetInt("Level13", 1);
			}

			else if (SceneManager.GetActiveScene().name == "Level13")
			{
				PlayerPrefs.SetInt("Level14", 1);
			}

			else if (SceneManager.GetActiveScene().name == "Level14")
			{
				PlayerPrefs.SetInt("Level15", 1);
			}

			else if (SceneManager.GetActiveScene().name == "Level15")
			{
				PlayerPrefs.SetInt("Level16", 1);
			}

			else if (SceneManager.GetActiveScene().name == "Level16")
			{
				PlayerPrefs.SetInt("Level17", 1);
			}
		}
	}
}
